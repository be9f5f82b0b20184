/*
 * Blinks the tk2dSprite forever, hidden and then shown, each state lasting a random 0 to 1
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour
{
	void Start ()
    {
        StartCoroutine(blinkEffect());
	}
	void Update ()
    {	
	}
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
        yield return new WaitForSeconds(Random.Range(0f,1f));
        gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        yield return new WaitForSeconds(Random.Range(0f,1f));
        // The coroutine restarts itself, so the cycle runs until the object is disabled or
        // destroyed.
        StartCoroutine(blinkEffect());
    }
}
