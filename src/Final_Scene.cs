/*
 * Closing scene. Start raises both health particle systems to sorting order 20, shows the
 * character numbered by GameManager.Instance.i_selectedcharacter, plays the effects and the sound,
 * and asks AdsHandler for an ad.
 */
using UnityEngine;

public class Final_Scene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.Find("Health_Particles").particleSystem.renderer.sortingOrder = 20;
		GameObject.Find("Health_Particles1").particleSystem.renderer.sortingOrder = 20;

		GameObject.Find ("Character_" + GameManager.Instance.i_selectedcharacter).transform.localScale = new Vector3 (1f, 1f, 1f);
		
		GameObject.Find("Health_Particles").particleSystem.Play();
		GameObject.Find("Health_Particles1").particleSystem.Play();
			GameObject.Find("Goodjobsound").audio.Play();
			AdsHandler.Instance.ShowChartboost();

	}

	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Build index 1 is character selection, so a replay starts with a new pick.
	/// </summary>
	void Replay_buttonBtnAction () {
		Application.LoadLevel(1);          
	}
	
	void Home_buttonBtnAction () {
		Application.LoadLevel(0);
	}
}
