/*
 * Loads a sprite from Resources by the path UI/Atlas/type/name.
 */
using UnityEngine;

public class UGUIAtlas
{
    public enum AtlasType
    {
        Background,
    }

    public static Sprite GetSprite(AtlasType type, string name)
    {
        return Resources.Load<Sprite>("UI/Atlas/" + type + "/" + name);
    }
}
