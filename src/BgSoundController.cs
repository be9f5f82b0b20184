/*
 * Keeps a single copy across scene loads. The first Awake claims the static slot and survives
 * loads, and any later copy destroys its own object.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{

    private static BgSoundController instance = null;
    public static BgSoundController Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {

        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

}
