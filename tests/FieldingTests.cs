/*
 * xUnit checks of what happens around a shot rather than the shot itself: the camera switching and
 * resetting, the stumps breaking and standing again, the Music and Sound settings gating what is
 * played, and the frame-rate label. Each test drives the game through Play's session helpers and
 * reads the objects' state or the printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;
using P = Ball.BallThrowPower;

public class FieldingTests
{
	[Fact]
	public void the_camera_looks_after_the_shot_and_is_reset_for_the_next_ball()
	{
		Session s = quick(2, P.ZERO);
		GameObject cam = GameObject.Find("Main Camera");
		s.swipe(1000, 0);
		until(s, () => cam.GetComponent<CameraLookAt>().enabled);
		Assert.False(cam.GetComponent<CameraFollow>().enabled);
		until(s, () => ball.state == Ball.BallState.throww);
		Assert.False(cam.GetComponent<CameraLookAt>().enabled);
		// Before the next delivery, the camera returns to (0, 3, 14) and faces down the negative z
		// axis.
		Assert.True((new Vector3(0, 3, 14) - cam.transform.position).magnitude < 0.001f);
		Assert.True((new Vector3(0, 0, -1) - cam.transform.forward).magnitude < 0.001f);
	}

	[Fact]
	public void the_stumps_break_when_bowled_and_stand_again_for_the_next_ball()
	{
		Session s = quick(1, P.TWO);
		Stamp stamp = gm.StampScript;
		until(s, () => stamp.isOut);
		Assert.True(stamp.real.All(r => r.GetComponent<MeshRenderer>().enabled));
		Assert.True(stamp.fake.All(r => !r.GetComponent<MeshRenderer>().enabled));
		Assert.Equal("StumpAnim_02", stamp.animator.playing);
		until(s, () => stamp.animator.GetBool("reset"));
		Assert.True(stamp.fake.All(r => r.GetComponent<MeshRenderer>().enabled));
		// The stumps stand again only after the reset bool has been cleared.
		until(s, () => !stamp.isOut, 1f);
		Assert.False(stamp.animator.GetBool("reset"));
	}

	[Fact]
	public void the_sound_settings_gate_the_music_and_the_effects()
	{
		Session s = returning(2);
		Assert.Contains("sound: bgmusic", s.lines);
		PlayerPrefs.SetInt("Music", 0);
		s.Do("quick");
		// With Music at 0, the throw still happens but prints no throwing sound.
		Assert.DoesNotContain("sound: throwingeffect", after(s, () => s.Do("play")));
		Assert.Equal(Ball.BallState.throww, ball.state);
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Sound", 0);
		s.wait(61);
		SoundManager sm = SoundManager.instance;
		// With Music on and Sound off, the background clip prints nothing, while the hit effect
		// still plays at full volume.
		Assert.Empty(after(s, () => sm.playsound(sm.bg, sm.inGamebgmusic, 0.3f)));
		Assert.Contains("sound: hiteffect", after(s, () => sm.playsound(sm.effect, sm.hiteffect)));
		Assert.Equal(1f, sm.effect.volume);
	}

	[Fact]
	public void the_fps_label_shows_the_frame_rate()
	{
		Session s = returning(2);
		s.Do("quick");
		s.wait(0.6f);
		// The label reports the rate the session's frames actually run at, which differs from the
		// 60 the game sets as its target.
		Assert.Equal("FPS = 50.00", GameObject.Find("FPS").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(60, Application.targetFrameRate);
	}
}
