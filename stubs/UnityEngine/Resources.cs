// Stand-in for the Unity engine's assets and platform: resources read from the Resources folder beside the assembly.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object
    {
        internal Vector2 mSize;
    }

    public class Resources
    {
        /// <summary>
        /// Reads loose files from a Resources folder beside the assembly rather than packed assets:
        /// a sprite keeps only the PNG header's width and height, and a prefab is rebuilt from a
        /// text file.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset) && File.Exists(file + ".txt"))
                return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
            if (type == typeof(Sprite) && File.Exists(file + ".png"))
            {
                byte[] png = File.ReadAllBytes(file + ".png");
                return new Sprite { name = name, mSize = new Vector2(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) };
            }
            if (type == typeof(GameObject) && File.Exists(file + ".prefab"))
            {
                Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
                string[] lines = File.ReadAllLines(file + ".prefab");
                foreach (string line in lines)
                {
                    string[] parts = line.Split(':');
                    int slash = parts[0].LastIndexOf('/');
                    GameObject go = new GameObject(parts[0].Substring(slash + 1));
                    if (slash > 0)
                        go.transform.SetParent(objects[parts[0].Substring(0, slash)].transform);
                    objects[parts[0]] = go;
                    foreach (string component in parts[1].Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
                        go.AddComponent(Array.Find(typeof(Object).Assembly.GetTypes(), t => t.Name == component));
                }
                return objects[lines[0].Split(':')[0]];
            }
            return null;
        }
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }
        public static void UnloadAsset(Object assetToUnload)
        {
            assetToUnload.mDestroyed = true;
        }
    }

    public enum SystemLanguage
    {
        Chinese,
        English,
        Indonesian,
        Japanese,
        Thai,
        Vietnamese,
        Unknown,
    }

    public class Application
    {
        /// <summary>
        /// Read from the process's UI culture, unlike Unity, which reads the device language.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage language;
                string englishName = new CultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
                return Enum.TryParse(englishName, out language) ? language : SystemLanguage.Unknown;
            }
        }
    }
}
