/*
 * Makes an object draggable with the mouse and runs one scene step for certain tools, picked by
 * the object's name. A press records a grip offset and, for some names, starts a sound or
 * particles or tests where the Gun's child is. Each drag frame moves the object, then checks its
 * new position against a target's renderer bounds, found with GameObject.Find. A hit snaps or
 * animates the tool, swaps tk2d sprites, destroys this Drag and reports to the Checkup_Scene or
 * Surgery_Scene component. Release stops what the press started, and each handler then raises its
 * matching public event.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider. The
/// attribute adds a BoxCollider when this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Set when Plucker_3 or Plucker_4 takes a bone, and nothing here clears it. It gates both drop
    /// tests and stops Plucker_4 from picking from Tray_2 twice.
    /// </summary>
    private bool holdsBone;
    /// <summary>
    /// Static, so all Drag instances share it. It holds the world position of the object pressed
    /// most recently.
    /// </summary>
    public static Vector2 setPosOnUP;
    /// <summary>
    /// Only its z is read, as the depth given to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The gap between the object and the pointer's world point at press time. It keeps the object
    /// under the same grip while dragging.
    /// </summary>
    private Vector3 offset;

    void OnMouseDown()
    {
        // Only this line depends on the test. Outside scenes 4 and 6, the pressed object gets
        // sorting order 20 so it draws above lower orders.
        if(GameManager.Instance.i_SceneNo != 4 && GameManager.Instance.i_SceneNo != 6 )
        gameObject.transform.renderer.sortingOrder = 20;

        // Example: the object is at (2, 1) and the pointer's world point is (1.5, 1), so the
        // offset is (0.5, 0). Dragging the pointer to (3, 0) later puts the object at (3.5, 0),
        // and its z is kept.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
        // The shower sound and particles play while the button is held, and OnMouseUp stops them.
        if (transform.name == "Shower")
        {
           GameObject.Find("showerSound").audio.Play();
           GameObject.Find("showerparticle").particleSystem.Play();
        }
        if (transform.name == "Gun")
        {
            //laserin resette

            GameObject.Find("laser").transform.localScale = new Vector3(1, 1, 1);
            // The Gun's child is shown at full scale on each press and hidden again in OnMouseUp.
            // Its world position is then tested against four boxes whose y ranges do not overlap,
            // so at most one Bone child is affected per press. Example: a child at (1.5, 1.2)
            // falls only in the second box (x 0.65 to 2.57, y 0.99 to 1.41), so Bone's child 3
            // loses its sprite.
            GameObject.Find("Gun").transform.GetChild(0).transform.localScale = new Vector3(1, 1, 1);

            //first
            if (GameObject.Find("Gun").transform.GetChild(0).position.x > .48f && GameObject.Find("Gun").transform.GetChild(0).position.x < 2.57f
                && GameObject.Find("Gun").transform.GetChild(0).position.y > -1.47f && GameObject.Find("Gun").transform.GetChild(0).position.y < -.54f)
            {
                // Only the tk2dSprite component is destroyed; the Bone child object stays. This
                // test runs on press only, not while dragging.
                Destroy(GameObject.Find("Bone").transform.GetChild(0).GetComponent<tk2dSprite>());
            }
            //2nd
            if (GameObject.Find("Gun").transform.GetChild(0).position.x > .65f && GameObject.Find("Gun").transform.GetChild(0).position.x < 2.57f
                && GameObject.Find("Gun").transform.GetChild(0).position.y > .99f && GameObject.Find("Gun").transform.GetChild(0).position.y < 1.41f)
            {
                 Destroy(GameObject.Find("Bone").transform.GetChild(3).GetComponent<tk2dSprite>());
            }
            //3rd
            if (GameObject.Find("Gun").transform.GetChild(0).position.x > .39f && GameObject.Find("Gun").transform.GetChild(0).position.x < 2.57f
                && GameObject.Find("Gun").transform.GetChild(0).position.y > -0.05f && GameObject.Find("Gun").transform.GetChild(0).position.y < .36f)
            {
                Destroy(GameObject.Find("Bone").transform.GetChild(2).GetComponent<tk2dSprite>());
            }
            //4th
            if (GameObject.Find("Gun").transform.GetChild(0).position.x > 1.29f && GameObject.Find("Gun").transform.GetChild(0).position.x < 3.1f
                && GameObject.Find("Gun").transform.GetChild(0).position.y > -.331f && GameObject.Find("Gun").transform.GetChild(0).position.y < -.141f)
            {
                Destroy(GameObject.Find("Bone").transform.GetChild(1).GetComponent<tk2dSprite>());
            }
        }

        // Listeners run after the name-based handling above.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    /// <summary>
    /// Unity calls this every frame while the button is held after a press on this collider.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // cursorPosition already includes offset, so it is the object's new position, not the raw
        // pointer. Every area test below checks this point with strict comparisons, so a point
        // exactly on a bounds edge misses.
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
       #region thermometer collider part

        if (transform.name == "Thermometre_1")
        {


            if (cursorPosition.x > GameObject.Find("Rect").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Rect").renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("Rect").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Rect").renderer.bounds.max.y)
            {
                // Stopping any running tween first keeps iTween from moving the thermometer away
                // from the snapped position.
                iTween.Stop(GameObject.Find("Thermometre_1"));
                GameObject.Find("Thermometre_1").transform.localPosition = new Vector3(-0.8956231f, -0.2246265f);
                // Destroy is deferred to the end of the frame, so the rest of this call still
                // runs. From the next frame this object no longer gets Drag's handlers, which ends
                // the drag.
                Destroy(GameObject.Find("Thermometre_1").GetComponent<Drag>());
                GameObject.Find("ThermomettreSounds").audio.Play();
                GameObject.Find("Thermometre_1").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("GaugeMachine").GetComponent<tk2dSpriteAnimator>().Play();
                // Tells the scene controller that this step is done.
                GameObject.Find("Checkup_Scene").GetComponent<Checkup_Scene>().ThermometerRead();
            }

        }
        #endregion

        #region small_bandage
        if (transform.name == "Plucker_3")
        {
            // Any drag frame stops Plucker_3's tween, even when it is outside both areas.
            iTween.Stop(GameObject.Find("Plucker_3"));

            // Both areas are tested every drag frame: picking up the bone, then, once it is held
            // (holdsBone), dropping it in Tray_1.
            if (cursorPosition.x > GameObject.Find("boneinplucker").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("boneinplucker").renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("boneinplucker").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("boneinplucker").renderer.bounds.max.y)
            {
                // The sprite id is looked up by name in the hand object's sprite collection.
                GameObject.Find("Plucker_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hand").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("damage-bone"));
                GameObject.Find("wound1").transform.localScale = new Vector3(1, 1, 1);
                // A zero scale hides the object but leaves it active, so GameObject.Find, which
                // skips inactive objects, still finds boneinplucker later, for example at
                // Plucker_4's drop.
                GameObject.Find("boneinplucker").transform.localScale = new Vector3(0, 0, 0);
                // From now on the Tray_1 test below can succeed, in this frame or a later one.
                holdsBone = true;
            }
            if (holdsBone && cursorPosition.x > GameObject.Find("Tray_1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Tray_1").renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("Tray_1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Tray_1").renderer.bounds.max.y)
            {
                GameObject.Find("Tray_1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Plucker_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("demag-boan-in-tray"));
                GameObject.Find("Plucker_3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Plucker_3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hand_08"));
                // Reports the removal, then destroys this Drag, so the drop happens once.
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().BoneRemoved();
                Destroy(GameObject.Find("Plucker_3").GetComponent<Drag>());
            }

        }
        #endregion

        #region healthybonepick
        if (transform.name == "Plucker_4")
        {
            // The !holdsBone guard makes the pickup from Tray_2 run once, because the flag is set
            // at the end of this block.
            if (!holdsBone && cursorPosition.x > GameObject.Find("Tray_2").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Tray_2").renderer.bounds.max.x &&
              cursorPosition.y > GameObject.Find("Tray_2").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Tray_2").renderer.bounds.max.y)
            {
                GameObject.Find("Tray_2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Plucker_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hand_16"));
                GameObject.Find("Plucker_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Plucker_4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("healthy-bone"));
                // Reports the pickup to the scene controller while the drag goes on.
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().HealthyBonePicked();
                holdsBone = true;
            }
            // Dropping onto wound1 with the healthy bone hides the bone and the picker, sends the
            // plucker off to the side over 2 s, and enables the stitching button.
            if (holdsBone && cursorPosition.x > GameObject.Find("wound1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("wound1").renderer.bounds.max.x &&
              cursorPosition.y > GameObject.Find("wound1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("wound1").renderer.bounds.max.y)
            {
                GameObject.Find("Plucker_4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hand").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hand_08"));
                GameObject.Find("wound1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hand").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("stiching-1"));
                // Hidden by zero scale rather than deactivated, which keeps these objects findable
                // by name.
                GameObject.Find("Bone 12").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("boneinplucker").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("Picker").transform.localScale = new Vector3(0, 0, 0);
                iTween.MoveTo(GameObject.Find("Plucker_4"), new Vector3(9.340447f, -1.569552f), 2f);
                // Removing Drag ends user control while iTween moves the plucker.
                Destroy(GameObject.Find("Plucker_4").GetComponent<Drag>());
                GameObject.Find("Stichiig_button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("Stichiig_button").AddComponent<ScaleBtnEffect>();
            }
        }
        #endregion

        #region tablets

        if (transform.name == "Tablets")
        {
            // Any drag frame stops the tablets' tween.
            iTween.Stop(GameObject.Find("Tablets"));
            // The target name is built from the selected character. Example: i_selectedcharacter 2
            // gives "Character_2", and that object's child at index 1 supplies the bounds.
            if (cursorPosition.x > GameObject.Find("Character_" + GameManager.Instance.i_selectedcharacter).transform.GetChild(1).renderer.bounds.min.x
                && cursorPosition.x < GameObject.Find("Character_" + GameManager.Instance.i_selectedcharacter).transform.GetChild(1).renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("Character_" + GameManager.Instance.i_selectedcharacter).transform.GetChild(1).renderer.bounds.min.y
                && cursorPosition.y < GameObject.Find("Character_" + GameManager.Instance.i_selectedcharacter).transform.GetChild(1).renderer.bounds.max.y)
            {
                GameObject.Find("Tablets").transform.localPosition = new Vector3(0.4672313f, -0.2556043f);
                Destroy(GameObject.Find("Tablets").GetComponent<Drag>());
                // The tablets shrink to zero over 4 seconds, once, while Finish is called in the
                // same frame.
                iTween.ScaleTo(GameObject.Find("Tablets"), iTween.Hash("x", 0f, "y", 0f, "time", 4f, "loopType", iTween.LoopType.none));
                GameObject.Find("Checkup_Scene").GetComponent<Checkup_Scene>().Finish();
            }
        }

        #endregion

        #region Injection

        // Same pattern as the thermometer: stop the tween, then, inside Circle, snap, lock,
        // animate and report.
        if (transform.name == "Injection_1")
        {
            iTween.Stop(GameObject.Find("Injection_1"));
            if (cursorPosition.x > GameObject.Find("Circle").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Circle").renderer.bounds.max.x &&
               cursorPosition.y > GameObject.Find("Circle").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Circle").renderer.bounds.max.y)
            {
                GameObject.Find("Injection_1").transform.localPosition = new Vector3(2.845171f, -1.690641f);
                Destroy(GameObject.Find("Injection_1").GetComponent<Drag>());
                // OnMouseUp stops this sound when Injection_1 is released.
                GameObject.Find("girlpainsound").audio.Play();
                GameObject.Find("Injection_1").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("Checkup_Scene").GetComponent<Checkup_Scene>().InjectionGiven();
            }
        }
        #endregion

        #region Antiseptic

        if (transform.name == "plucker2")
        {
            // Unlike the other tests, this one checks plucker2's own position against a fixed
            // world box, not a renderer's bounds. While the plucker stays inside, every drag frame
            // repeats these steps, including audio.Play.
            if (GameObject.Find("plucker2").transform.position.x > -1.8f && GameObject.Find("plucker2").transform.position.x < -.87f &&
                GameObject.Find("plucker2").transform.position.y > -2.31f && GameObject.Find("plucker2").transform.position.y < -2f)
            {
                GameObject.Find("plucker2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plucker2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("asets_03"));
                GameObject.Find("CottonwetSound").audio.Play();
                iTween.Stop(GameObject.Find("hand"));
                GameObject.Find("hand_1").transform.localScale = new Vector3(1, 1, 1);
                Debug.Log("pressed");
            }

            // While the point is inside Colour, each drag frame hides hand and raises Colour's
            // alpha.
            if (cursorPosition.x > GameObject.Find("Colour").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Colour").renderer.bounds.max.x &&
             cursorPosition.y > GameObject.Find("Colour").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Colour").renderer.bounds.max.y)
            {
                GameObject.Find("hand").transform.localScale = new Vector3(0, 0, 0);
                if (GameObject.Find("Colour").GetComponent<tk2dSprite>().color.a < 1)
                {                  
                    // Each frame adds 0.005 while alpha is below 1, and red, green and blue are
                    // set to white. Starting from 0, it takes 200 drag frames inside Colour to
                    // reach 1.
                    GameObject.Find("Colour").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Colour").GetComponent<tk2dSprite>().color.a + 0.005f);
                }
                Debug.Log("show");
 	        }
            else if (GameObject.Find("Colour").GetComponent<tk2dSprite>().color.a >= 1)
            {
                // iTween moves plucker2 away over 1 second. This Drag is destroyed, so the user
                // cannot pull it back.
                iTween.MoveTo(GameObject.Find("plucker2"), new Vector3(6.223904f, -0.4658173f), 1f);
                Destroy(GameObject.Find("plucker2").GetComponent<Drag>());
                GameObject.Find("line").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("Cutter_button").AddComponent<ScaleBtnEffect>(); 
                GameObject.Find("hand_1").transform.localScale = new Vector3(0, 0, 0);
                // The cutter button becomes usable only after the antiseptic step ends here.
                GameObject.Find("Cutter_button").GetComponent<tk2dButton>().enabled=true;
            }
        }


        if (transform.name == "Cutterpicker")
        {
            // Cutterpicker, Picker, Zoom_instrument and bandage all target the bounds of
            // Character_1's own renderer.
            if (cursorPosition.x > GameObject.Find("Character_1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Character_1").renderer.bounds.max.x &&
          cursorPosition.y > GameObject.Find("Character_1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Character_1").renderer.bounds.max.y)
            {
                GameObject.Find("Cutterpicker").transform.localPosition = new Vector3(1.677803f, 0.27640f);
                // Sets line to fully opaque before its animation plays.
                GameObject.Find("line").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                Destroy(GameObject.Find("Cutterpicker").GetComponent<Drag>());
                // The cutter slides linearly to its end point over 8 seconds, with no loop.
                iTween.MoveTo(GameObject.Find("Cutterpicker"), iTween.Hash("x", 1.649214f, "y", -0.6451181f, "time", 8f, "easetype", iTween.EaseType.linear,
                    "looptype", iTween.LoopType.none));
                GameObject.Find("line").GetComponent<tk2dSpriteAnimator>().Play();
                Debug.Log("show");
                // Reports the cut in the same frame that the slide starts.
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().Cutt();
		
            }
        }

        #endregion
        #region  picker

        if (transform.name == "Picker")
        {
            if (cursorPosition.x > GameObject.Find("Character_1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Character_1").renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("Character_1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Character_1").renderer.bounds.max.y)
            {
                GameObject.Find("Picker").transform.localPosition = new Vector3(0.9866281f, -1.265208f);
                Destroy(GameObject.Find("Picker").GetComponent<Drag>());
                // Hides line and wound while the Picker animation plays.
                GameObject.Find("line").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("wound").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("Picker").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().PickerAnim();
            }
        }
        #endregion
        #region zoom

        if (transform.name == "Zoom_instrument")
        {
            iTween.Stop(GameObject.Find("Zoom_instrument"));
            if (cursorPosition.x > GameObject.Find("Character_1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Character_1").renderer.bounds.max.x &&
                cursorPosition.y > GameObject.Find("Character_1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Character_1").renderer.bounds.max.y)
            {
                GameObject.Find("Zoom_instrument").transform.localPosition = new Vector3(1.213296f, -1.140828f);
                Destroy(GameObject.Find("Zoom_instrument").GetComponent<Drag>());
                // Shows Bone at full scale. Its children are the ones the Gun press tests.
                GameObject.Find("Bone").transform.localScale = new Vector3(1, 1, 1);
                // Both instruments are hidden by zero scale, so they stay findable by name.
                GameObject.Find("Zoom_instrument").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("Picker").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().ZoomEnable();
            }
        }
        #endregion

        #region bandage

        if (transform.name == "bandage")
        {
            if (cursorPosition.x > GameObject.Find("Character_1").renderer.bounds.min.x && cursorPosition.x < GameObject.Find("Character_1").renderer.bounds.max.x &&
                    cursorPosition.y > GameObject.Find("Character_1").renderer.bounds.min.y && cursorPosition.y < GameObject.Find("Character_1").renderer.bounds.max.y)
            {
                // Snaps the bandage into place, locks it by removing Drag and reports the step to
                // the scene controller.
                GameObject.Find("bandage").transform.localPosition = new Vector3(1.003435f, -0.8534691f);
                Destroy(GameObject.Find("bandage").GetComponent<Drag>());
                GameObject.Find("Surgery_Scene").GetComponent<Surgery_Scene>().stichingandbandage();
            }
        }
        #endregion
        
        // Raised every drag frame after the checks above, including the frame in which this Drag
        // was destroyed.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }       
    }


    /// <summary>
    /// Stops what a press or drag started for each named object. Only one name can match, so at
    /// most one block runs.
    /// </summary>
    void OnMouseUp()
    {
        if (transform.name == "Shower")
        {
            GameObject.Find("showerSound").audio.Stop();
            GameObject.Find("showerparticle").particleSystem.Stop();
        }

        if (transform.name == "Injection_1")
        {
            GameObject.Find("girlpainsound").audio.Stop();
          
        }
        if (transform.name == "Gun")
        {
           // Hides the Gun's child again; OnMouseDown sets it back to full scale on the next
           // press.
           GameObject.Find("Gun").transform.GetChild(0).transform.localScale = new Vector3(0, 0, 0);
        }
        if (transform.name == "Shampoo")
        {
            // The Dropsound and pimplesound sounds are not started in this class; release only
            // stops them.
            GameObject.Find("Dropsound").audio.Stop();
        }
        if (transform.name == "Pimples")
        {
            GameObject.Find("pimplesound").audio.Stop();
        }
        if (transform.name == "Thermometre_1")
        {
            GameObject.Find("ThermomettreSounds").audio.Stop();
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

    /// <summary>
    /// Each event is raised with no arguments at the end of its matching mouse handler. The handler
    /// checks for null first, so having no subscribers is allowed.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
}
