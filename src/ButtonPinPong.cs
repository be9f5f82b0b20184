/*
 * Pulses the object's scale toward 1 with an elastic ease, 0.5 s each way, looping back and forth.
 */
using UnityEngine;

public class ButtonPinPong : MonoBehaviour
{

	void Start ()
    {

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	
	}
	
}
