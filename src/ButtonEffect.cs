/*
 * Rocks the object forever. It tilts 5 degrees on z, then iTween swings it to -5 and back at a
 * linear speed of 45.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5f));
        iTween.RotateTo(gameObject, iTween.Hash(
                       "z", -5f,
                       "loopType", iTween.LoopType.pingPong,
                       "speed", 45f,
                       "easeType", iTween.EaseType.linear));        
    }
    void Update()
    {
    }



}
