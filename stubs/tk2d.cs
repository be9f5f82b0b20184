// Stand-in for 2D Toolkit (tk2d), which is not served here: sprites keep a colour and a sprite id,
// animators keep whether they play, and a button sends its message to its target when released.
// Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>One collection for every sprite: an id is given to each name as it is asked for.</summary>
public class tk2dSpriteCollectionData
{
    public readonly List<string> spriteNames = new List<string>();

    public int GetSpriteIdByName(string name)
    {
        if (!spriteNames.Contains(name)) spriteNames.Add(name);
        return spriteNames.IndexOf(name);
    }
}

public class tk2dSprite : MonoBehaviour
{
    static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData();
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int spriteId = -1;

    public tk2dSpriteCollectionData Collection { get { return collection; } }
    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public void Play() { Playing = true; }
    public void Stop() { Playing = false; }
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}
