/*
 * Runs the surgery as a chain of tool stages. Start hides the later props by zeroing their scale
 * or alpha, and one second later it disables seven tool buttons. Each button handler disables its
 * button, stops its tweens and slides a draggable tool in. The public methods start coroutines
 * that wait a fixed time, then enable the next button, move trays and play the particle burst with
 * its sound. Buttons come back one stage at a time: Cutt enables Plucker_1button, PickerAnim
 * enables zoom, ZoomEnable enables the stone remover, GunBtnAction enables zoom out, and the wait
 * after the stitching animation enables the bandage button.
 */
using UnityEngine;
using System.Collections;


public class Surgery_Scene : MonoBehaviour {

	
	
	// Use this for initialization
	void Start () {
	
		GameObject.Find ("plusParticles").particleSystem.renderer.sortingOrder=40;
		iTween.MoveTo (GameObject.Find ("First_Aidbutton"), new Vector3 (-3.939778f, 2.6798f),1f);
		// Props are hidden with zero scale or full transparency instead of being deactivated.
		// GameObject.Find returns only active objects, and later steps look these props up again
		// by name.
		GameObject.Find("Stiching").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("Bone 12").transform.localScale=new Vector3(0f,0f,0f);
		
		GameObject.Find("line").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Bone").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("hand").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("boneinplucker").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find("hand_1").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("laser").transform.localScale = new Vector3(0f,0f,0f);
		GameObject.Find("Colour").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("wound").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("wound1").transform.localScale=new Vector3(0f,0f,0f);
		// Raises the gun's first child to sorting order 10, so it draws over renderers with a
		// lower order.
		GameObject.Find("Gun").transform.GetChild(0).renderer.sortingOrder =10;
		GameObject.Find("First_Aidbutton").AddComponent<ScaleBtnEffect>();
		// disableBtn waits one second, so the seven tool buttons stay enabled during that first
		// second only.
		StartCoroutine (disableBtn());
	}
			// Update is called once per frame
			void Update () {
	
	}

    /// <summary>
    /// Public entry point. Cuttermove waits ten seconds, moves the cutter off to x 5.9, enables and
    /// pulses Plucker_1button, and plays the particle burst with its sound.
    /// </summary>
    public void Cutt(){
				StartCoroutine (Cuttermove());
		}
	IEnumerator Cuttermove(){
		yield return new WaitForSeconds (10f);
		iTween.MoveTo (GameObject.Find ("Cutterpicker"), new Vector3 (5.897182f, 0.1389909f), 1f);
		GameObject.Find("Plucker_1button").AddComponent<ScaleBtnEffect>();
		GameObject.Find("Plucker_1button").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}

    public void BoneRemoved() {
		StartCoroutine (trays());
		}
	/// <summary>
	/// Three seconds after BoneRemoved is called, both trays slide in, and Plucker_3 and Plucker_4
	/// slide in with Drag components.
	/// </summary>
	IEnumerator trays(){
		
		yield return new WaitForSeconds (3f);
		iTween.MoveTo (GameObject.Find ("Tray_1"), new Vector3 (7.167698f, -2.73122f), 1f);
		iTween.MoveTo (GameObject.Find ("Tray_2"), new Vector3 (3.965277f, 0.9760082f), 1.5f);
		GameObject.Find("Plucker_3").AddComponent<Drag>();
		iTween.MoveTo (GameObject.Find("Plucker_3"), new Vector3 (7.167698f, -2.73122f), 1.5f);
		iTween.MoveTo (GameObject.Find("Plucker_4"), new Vector3 (4.131817f, -0.9532347f), 2f);
		GameObject.Find("Plucker_4").AddComponent<Drag>();
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
		
	}
    /// <summary>
    /// Two seconds later, the replacement "Bone 12", kept at zero scale since Start, appears and
    /// Tray_2 slides away.
    /// </summary>
    public void HealthyBonePicked() {
		StartCoroutine (trayAway ());
	}
	IEnumerator trayAway(){
		yield return new WaitForSeconds (2f);
		GameObject.Find("Bone 12").transform.localScale = new Vector3(1f,1f,1f);
		iTween.MoveTo (GameObject.Find ("Tray_2"), new Vector3 (6.613516f, 2.216223f), 1f);
		

		
	}
	
	/// <summary>
	/// Only these seven buttons are turned off. First_Aidbutton and Plucker_button stay enabled.
	/// </summary>
	IEnumerator disableBtn(){
		yield return new WaitForSeconds(1f);
		GameObject.Find("Cutter_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Plucker_1button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Zoom_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Stone_removerbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Stichiig_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Bandage_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Zoom_out").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Stop halts every iTween on First_Aidbutton, including the slide started in Start if it is
	/// still running. The four tool buttons then bounce into a column at x -3.96, with y going from
	/// 1.55 down to -1.4.
	/// </summary>
	void First_AidbuttonBtnAction () {
		GameObject.Find("First_Aidbutton").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find ("First_Aidbutton"));
		GameObject.Find("Plucker_button").AddComponent<ScaleBtnEffect>();
		iTween.MoveTo(GameObject.Find("Plucker_button"),iTween.Hash("x",-3.960256f,"y",1.547376f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("Cutter_button"),iTween.Hash("x",-3.960256f,"y",0.5f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("Plucker_1button"),iTween.Hash("x",-3.960256f,"y",-0.48f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("Zoom_button"),iTween.Hash("x",-3.960256f,"y",-1.4f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		
	}
	
	/// <summary>
	/// Shows the hand and brings plucker2 in with a Drag component. Nothing shown here enables this
	/// button again.
	/// </summary>
	void Plucker_buttonBtnAction () {
	
		iTween.Stop(GameObject.Find("Plucker_button"));
		GameObject.Find("Plucker_button").GetComponent<tk2dButton>().enabled = false;
		
		
		GameObject.Find("hand").transform.localScale = new Vector3(1f,1f,1f);
		iTween.MoveTo (GameObject.Find("plucker2"),new Vector3(-1.980051f, -0.1560977f),1f);
		GameObject.Find("plucker2").AddComponent<Drag>();
		Debug.Log ("presses");

	}
	/// <summary>
	/// Same pattern as the other tool buttons: disable the button, stop its tweens, slide the tool
	/// in and make the tool draggable.
	/// </summary>
	void Cutter_buttonBtnAction () {
		iTween.Stop(GameObject.Find("Cutter_button"));
		GameObject.Find("Cutter_button").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("Cutterpicker"), new Vector3 (-2.561747f, 1.378869f),1f);
		GameObject.Find("Cutterpicker").AddComponent<Drag>();

		
	}
	void Plucker_1buttonBtnAction () {
		iTween.Stop(GameObject.Find("Plucker_1button"));
		GameObject.Find("Plucker_1button").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("Picker"), new Vector3 (3.905543f, -2.278963f),1f);
		GameObject.Find("Picker").AddComponent<Drag>();

	}
    /// <summary>
    /// Five seconds after this is called, Openwound adds the pulse effect to the zoom button and
    /// enables it.
    /// </summary>
    public void PickerAnim() {
		StartCoroutine (Openwound());
	}
	IEnumerator Openwound(){
		yield return new WaitForSeconds (5f);
		GameObject.Find("Zoom_button").AddComponent<ScaleBtnEffect>();
		GameObject.Find("Zoom_button").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Zoom_instrument gets both Drag and ScaleBtnEffect.
	/// </summary>
	void Zoom_buttonBtnAction () {
		GameObject.Find("Zoom_button").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("Zoom_button"));
		Debug.Log ("Buttonpresed");
		iTween.MoveTo(GameObject.Find("Zoom_instrument"),iTween.Hash("x",4.083226f,"y",-1.991664f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
		GameObject.Find("Zoom_instrument").AddComponent<Drag>();
		GameObject.Find("Zoom_instrument").AddComponent<ScaleBtnEffect>();
	}
    public void ZoomEnable() {
		StartCoroutine (zoomin());
    }
	/// <summary>
	/// One second after ZoomEnable is called, the tool column is swapped. The stone remover,
	/// stitching, bandage and zoom-out buttons bounce in at x of about -3.7. The four first-stage
	/// buttons all move to the same point, (-4.12, 3.89). Only the stone remover is enabled here,
	/// and the others wait for their own stage.
	/// </summary>
	IEnumerator zoomin(){
		yield return new WaitForSeconds (1f);
		GameObject.Find("Stone_removerbutton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Zoom_button").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("Zoom_out"),iTween.Hash("x",-3.65f,"y",0.31f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Stone_removerbutton"),iTween.Hash("x",-3.71f,"y",1.32f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Stichiig_button"),iTween.Hash("x",-3.62f,"y",-0.68f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Bandage_button"),iTween.Hash("x",-3.68f,"y",-1.66f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Plucker_button"),iTween.Hash("x",-4.12f,"y",3.89f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Cutter_button"),iTween.Hash("x",-4.12f,"y",3.89f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Plucker_1button"),iTween.Hash("x",-4.12f,"y",3.89f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("Zoom_button"),iTween.Hash("x",-4.12f,"y",3.89f,"time",1.5f,"easeType",iTween.EaseType.easeOutBounce));
		GameObject.Find("Stone_removerbutton").AddComponent<ScaleBtnEffect>();
		
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}
	
	void Stone_removerbuttonBtnAction () {
		GameObject.Find("Stone_removerbutton").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("Stone_removerbutton"));
		iTween.MoveTo (GameObject.Find ("Gun"),new Vector3(2.919183f,-0.3912308f),1f);
		GameObject.Find("Gun").AddComponent<ScaleBtnEffect>();
		GameObject.Find("Gun").AddComponent<Drag>();

	}

    /// <summary>
    /// Zoom_out is enabled at once, but pulseZoomOut adds its ScaleBtnEffect only after a 7-second
    /// wait.
    /// </summary>
    void GunBtnAction() {
		iTween.Stop (GameObject.Find ("Gun"));
		StartCoroutine (pulseZoomOut());
		GameObject.Find("Zoom_out").GetComponent<tk2dButton>().enabled = true;
	
	}
	IEnumerator pulseZoomOut(){
		yield return new WaitForSeconds(7f);
		GameObject.Find("Zoom_out").AddComponent<ScaleBtnEffect>();
		
	}
	
	/// <summary>
	/// Shows the bone held in the plucker, hides the original Bone and sends the gun off to x 8.68.
	/// It then brings Tray_1 and a draggable Plucker_3 in.
	/// </summary>
	void Zoom_outBtnAction () {
		iTween.Stop(GameObject.Find("Zoom_out"));
		GameObject.Find("Zoom_out").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("boneinplucker").transform.localScale = new Vector3(1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Gun"),new Vector3(8.677252f,0.6545466f),1f);
		GameObject.Find ("Bone").transform.localScale=new Vector3(0f,0f,0f);
		iTween.MoveTo (GameObject.Find ("Tray_1"), new Vector3 (3.851681f, 2.32429f),1f);
		iTween.MoveTo (GameObject.Find ("Plucker_3"), new Vector3 (3.914608f, -2.212322f),1f);
		GameObject.Find("Plucker_3").AddComponent<Drag>();
		GameObject.Find("Plucker_3").AddComponent<ScaleBtnEffect>();
		
	}
	
	/// <summary>
	/// StartCoroutine runs delayanimation at once up to its first wait. One second later,
	/// delayanimation hides the wound, stitch and bone props and plays the stitching animation.
	/// </summary>
	void Stichiig_buttonBtnAction () {
		GameObject.Find ("Stichiig_button").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find("Stiching_instrument"),new Vector3 (1.083161f, -1.181541f),1f);
		StartCoroutine (delayanimation());
		GameObject.Find("Stiching").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find ("wound1").transform.localScale=new Vector3(0f,0f,0f);
		iTween.Stop(GameObject.Find("Stichiig_button"));
		
	}
    IEnumerator delayanimation() {
		yield return new WaitForSeconds(1f);
		GameObject.Find("Stiching").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find ("wound1").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find ("Bone 12").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find("boneinplucker").transform.localScale=new Vector3(0f,0f,0f);
		GameObject.Find ("Stiching_instrument").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Stichiig_button").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine(enable ());
	}
	/// <summary>
	/// The 16-second wait before the bandage button is enabled starts from when delayanimation
	/// plays the stitching animation.
	/// </summary>
	IEnumerator enable(){
		yield return new WaitForSeconds(16f);
		GameObject.Find("Bandage_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Bandage_button").AddComponent<ScaleBtnEffect>();
		
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}
	
	void Bandage_buttonBtnAction () {
		iTween.MoveTo (GameObject.Find ("bandage"), new Vector3 (4.159286f, -1.750649f),1f);
		GameObject.Find("Bandage_button").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("Bandage_button"));
		GameObject.Find("bandage").AddComponent<Drag>();
		
		
		
	}

    /// <summary>
    /// Last stage: the Next button slides in at once, and the particle burst follows two seconds
    /// later.
    /// </summary>
    public void stichingandbandage() {
		iTween.MoveTo(GameObject.Find("Next_Button"),new Vector3(4.08851f,2.845683f),1f);
		StartCoroutine (particles());

	}
	IEnumerator particles(){
		yield return new WaitForSeconds(2f);
		GameObject.Find ("plusParticles").particleSystem.Play ();
		GameObject.Find ("ParticlesSound").audio.Play ();
	}
	/// <summary>
	/// Xray_Scene reaches this scene through build index 4. These two handlers leave to index 3 and
	/// index 5.
	/// </summary>
	void Previous_ButtonBtnAction () {
		Application.LoadLevel(3);
	}
	
	void Next_ButtonBtnAction () {
	Application.LoadLevel(5);
	}
}
