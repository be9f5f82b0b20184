using UnityEngine;

/// <summary>
/// Keeps the picked patient and the build index of the loaded level across scene loads. It lives
/// in the main menu (level 0); like BgSoundController, a later copy destroys itself.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager instance = null;
    public static GameManager Instance
    {
        get
        {
            return instance;
        }
    }
    public int i_SceneNo;
    public int i_selectedcharacter;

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

    void OnLevelWasLoaded(int level)
    {
        i_SceneNo = level;
    }
}
