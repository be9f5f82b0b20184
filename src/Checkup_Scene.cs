using UnityEngine;
using System.Collections;

/// <summary>
/// Level 3: the thermometer, then the injection, then the tablets; Drag reports each step done.
/// </summary>
public class Checkup_Scene : MonoBehaviour {

	/// <summary>
	/// The thermometer is read in Rect: after the reading it goes, and the injection comes in.
	/// </summary>
	public void ThermometerRead () {
		StartCoroutine (injection());
	}
	IEnumerator injection(){
		yield return new WaitForSeconds (3f);
		iTween.MoveTo (GameObject.Find ("Thermometre_1"), new Vector3 (-9f, -2f), 1f);
		iTween.MoveTo (GameObject.Find ("Injection_1"), new Vector3 (4.5f, 0f), 1f);
		GameObject.Find("Injection_1").AddComponent<Drag>();
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}

	/// <summary>
	/// The injection is given in Circle: it goes, and the tablets come in.
	/// </summary>
	public void InjectionGiven () {
		StartCoroutine (tablets());
	}
	IEnumerator tablets(){
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("Injection_1"), new Vector3 (10f, -2f), 1f);
		iTween.MoveTo (GameObject.Find ("Tablets"), new Vector3 (3f, 1.5f), 1f);
		GameObject.Find("Tablets").AddComponent<Drag>();
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}

	/// <summary>
	/// The tablets are taken: Next comes in.
	/// </summary>
	public void Finish () {
		iTween.MoveTo (GameObject.Find ("Next_Button"), new Vector3 (4.08851f, 2.845683f), 1f);
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}

	void Next_ButtonBtnAction () {
		// Build index 4 is the surgery scene.
		Application.LoadLevel(4);
	}
}
