/*
 * Keeps one audio manager alive across scene loads; the background source is gated by
 * GameConstants.getSound and both effect sources by GameConstants.getMusic.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance = null;
    public AudioClip bgmusic,inGamebgmusic,throwingeffect,hiteffect,sixeffect,sixeffect2,sixeffect3,catcheffect,bowledeffect,bowledeffect2,throwEffect,foureffect,foureffect2,cheerleadersound;
    public AudioSource bg, effect, effect2;


    private void Awake()
    {
        // The first instance is kept as the shared one; later copies destroy their own GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    public void Start()
    {

        bg.clip = bgmusic;
        if (!bg.isPlaying&&GameConstants.getSound()!=0)
            bg.Play();
    }
    /// <summary>
    /// Sets the clip and volume unconditionally, but playback starts only when the passed source is
    /// one of the three fields, is idle and has a nonzero flag; the parameter hides the field bg,
    /// so this.bg names the field.
    /// </summary>
    public void playsound(AudioSource bg, AudioClip b, float v = 1)
    {
        bg.clip = b;
        bg.volume = v;
        if (this.bg == bg && !bg.isPlaying && GameConstants.getSound() != 0)
            bg.Play();
        if (effect == bg && !bg.isPlaying && GameConstants.getMusic() != 0)
            bg.Play();

        if (effect2 == bg && !bg.isPlaying && GameConstants.getMusic() != 0)
            bg.Play();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
