/*
 * Shows a given message string in the attached UI Text element.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertPanel : MonoBehaviour {

	public Text myText;

	// Use this for initialization
	void Start () {
		
	}
	
	public void refresh (string t) {
		myText.text = t;
	}

	void Update () {
		
	}
}
