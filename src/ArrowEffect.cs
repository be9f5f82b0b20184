using UnityEngine;

public class ArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The arrow swings back and forth to z = -2 degrees at a steady speed, forever.
		iTween.RotateTo(gameObject,iTween.Hash("z",-2f,"loopType",iTween.LoopType.pingPong,"speed",5f,"easeType",iTween.EaseType.linear));
		
	}	
	// Update is called once per frame
	void Update () {
	
	}
}
