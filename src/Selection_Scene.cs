/*
 * Character choice. Each character button stores its number in GameManager for the later
 * Character_N lookups and loads build index 2. Every button first re-initializes the interstitial
 * ad.
 */
using UnityEngine;

public class Selection_Scene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo (GameObject.Find ("Title"), new Vector3 (-0.1093463f, 2.354225f), 1f);
		AdsHandler.Instance.ShowAdmobInterstitial();
		


	}
	
	// Update is called once per frame
	void Update () {

	}

	void Character_1BtnAction () {
		AdsHandler.Instance.InitializeAdmobInterstitial();		
			GameManager.Instance.i_selectedcharacter = 1;
			Application.LoadLevel (2);      
		
	}
	
	void Character_2BtnAction () {
		AdsHandler.Instance.InitializeAdmobInterstitial();
		Application.LoadLevel (2);
		// Application.LoadLevel takes effect at the end of the frame, so this assignment still
		// happens before the next scene starts.
		GameManager.Instance.i_selectedcharacter = 2;
	}
	
	void Previous_ButtonBtnAction () {
		AdsHandler.Instance.InitializeAdmobInterstitial();
		Application.LoadLevel (0);
	}
}
