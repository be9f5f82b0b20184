/*
 * Drifts the object linearly to x 12.78 over 30 seconds, once, leaving y unchanged.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour
{
	void Start ()
    {
         iTween.MoveTo(gameObject, iTween.Hash(
                      "x", 12.78f,
                     "easeType", iTween.EaseType.linear,
                      "time", 30f));      
	}
	void Update ()
    {		
	}
}
