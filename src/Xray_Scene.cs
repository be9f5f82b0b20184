/*
 * X-ray step. Start hides the lights, the meter and the image, shows the selected character and
 * pulses Asset_Button. Pressing Asset_Button reveals the lights and the meter, and moves both the
 * pulse and the enabled state to On_Button. The On button plays the meter and character animations
 * with sound. endScan stops them 2.5 s later and slides Next in.
 */
using UnityEngine;
using System.Collections;

public class Xray_Scene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameObject.Find("plusParticles").particleSystem.renderer.sortingOrder=40;
		GameObject.Find("Green_lights").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("Onmetre").transform.localScale= new Vector3(0f,0f,0f); 
		GameObject.Find("Xray_image").transform.localScale= new Vector3(0f,0f,0f);
		// Scales to 1.1 and back every 0.5 s, looping until iTween.Stop in Asset_ButtonBtnAction
		// ends it.
		iTween.ScaleTo (GameObject.Find("Asset_Button"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		// Shows Character_N, where N is i_selectedcharacter as set on the selection screen (1 or
		// 2).
		GameObject.Find ("Character_" + GameManager.Instance.i_selectedcharacter).transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find("Asset_Button").GetComponent<tk2dButton>().enabled=true;
		// The On button is disabled, so the X-ray cannot start until Asset_Button is pressed.
		GameObject.Find("On_Button").GetComponent<tk2dButton>().enabled = false;
		
		AdsHandler.Instance.ShowLeadboltInterstitial();
		
		
		
		
		
		
	}
			// Update is called once per frame
			void Update () {
	
	}
	void Asset_ButtonBtnAction () {
		GameObject.Find("Green_lights").transform.localScale = new Vector3(1f,1f,1f);
		GameObject.Find("Onmetre").transform.localScale = new Vector3(1f,1f,1f); 
		GameObject.Find("Asset_Button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("On_Button").GetComponent<tk2dButton>().enabled=true;
		iTween.Stop((GameObject.Find("Asset_Button")));
		iTween.ScaleTo (GameObject.Find("On_Button"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	
	void On_ButtonBtnAction () {
		// The button is disabled first, so another press cannot start a second scan while endScan
		// is waiting. On_Button keeps pulsing until endScan stops its tweens.
		GameObject.Find("On_Button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Onmetre").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Audiosound").audio.Play();
		StartCoroutine (endScan());
		GameObject.Find ("Character_" + GameManager.Instance.i_selectedcharacter).GetComponent<tk2dSpriteAnimator>().Play ();
	}
	IEnumerator endScan(){
		
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("Audiosound").audio.Stop();
		GameObject.Find ("Character_" + GameManager.Instance.i_selectedcharacter).GetComponent<tk2dSpriteAnimator>().Stop ();
		iTween.Stop((GameObject.Find("On_Button")));
			iTween.MoveTo(GameObject.Find("Next_Button"),new Vector3(4.15f,2.8f),1f);
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}

	void Next_ButtonBtnAction () {
		// Build index 4 is the surgery scene, and 1 is the selection scene before this one.
		Application.LoadLevel(4);
	}
	
	void Previous_ButtonBtnAction () {
		Application.LoadLevel(1);
	}
}
