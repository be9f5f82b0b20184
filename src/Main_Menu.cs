/*
 * Title menu. Start slides the play button in over 2 s, bounces the rate button into place over
 * 3.5 s and raises the plus particles to sorting order 50. The buttons load the next scene or open
 * store pages.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("Play_Button"), new Vector3(0.43f,-1.94f),2f);
		GameObject.Find("plusParticles").particleSystem.renderer.sortingOrder = 50;
		iTween.MoveTo(GameObject.Find("Rateus_button"),iTween.Hash("x",3.151636f,"y",-1.54063f,"time",3.5f,"easeType",iTween.EaseType.easeOutBounce));
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Build index 1 is the character selection scene, and its Previous button loads 0 to come back
	/// here.
	/// </summary>
	void Play_ButtonBtnAction () {
			Application.LoadLevel(1);         
	}
	
	void Rateus_buttonBtnAction () {
		Debug.Log("rateUs Button press");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zallazostudio.palm.surgery");
	}
	
	void More_ButtonBtnAction () {
		Debug.Log("More Button press");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZallaZo+Studios");
	}
}
