/*
 * Loops the object along one path. iTween moves it linearly to (finalx, finaly) over time seconds.
 * A coroutine waits the same time, snaps the object to (initialx, initialy) and calls moveLeft
 * again, so each later pass starts from the initial point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudEffect : MonoBehaviour
{
   public float finalx;
   public float finaly;
   public float initialx;
   public float initialy;
   public float time;
   void Start ()
   {
       moveLeft ();
   }

	void moveLeft ()
	{
		StartCoroutine (reposition ());
		iTween.MoveTo (gameObject, iTween.Hash ("x", finalx, "y", finaly, "time", time, "easeType", iTween.EaseType.linear));
	}

	IEnumerator reposition ()
	{
		yield return new WaitForSeconds (time);
		// Assigning a Vector2 sets z to 0.
		gameObject.transform.position = new Vector2 (initialx, initialy);
		moveLeft ();
	}

    void Update()
    {		
	}
}
