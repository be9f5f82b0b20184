using UnityEngine;

/// <summary>
/// Pulses the button to press next; iTween.Stop on its object ends the pulse.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour
{
	void Start ()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
}
