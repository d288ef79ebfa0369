/*
 * Provides helpers that load and clone a prefab from Resources, and that search a GameObject's
 * descendants by name.
 */
using UnityEngine;

public class YHUtils
{
    public static GameObject Instantiate(string path, Transform parent = null)
    {
        return Object.Instantiate(Resources.Load<GameObject>(path), parent);
    }
    public static GameObject FindGameObjectByNameInAllChildren(GameObject root, string name)
    {
        // Searches depth first, so a child's whole subtree comes before its later siblings; the
        // root itself is never checked, and finding no match gives null.
        for (int i = 0; i < root.transform.childCount; ++i)
        {
            GameObject child = root.transform.GetChild(i).gameObject;
            if (child.name == name)
                return child;
            GameObject found = FindGameObjectByNameInAllChildren(child, name);
            if (found != null)
                return found;
        }
        return null;
    }
}
