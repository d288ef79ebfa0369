/*
 * Turns delimited config text into BackgroundTemplate records, keyed by each row's first field.
 * ConfigManager passes the raw text in through SetSerializeCsv, which marks the cache stale. The
 * next call to Lis, Dic or Tem runs Serialize, which rebuilds the shared static dictionary before
 * the lookup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BackgroundTemplate
{
    public string key;
    public string name;
    public int price;

    /// <summary>
    /// Shared cache keyed by each row's first field; Dic returns this same instance, so changes
    /// made through it affect every later lookup.
    /// </summary>
    protected static Dictionary<string, BackgroundTemplate> msData = new Dictionary<string, BackgroundTemplate>();
    protected static string sCSV = string.Empty;
    protected static bool sInitialized = false;
    /// <summary>
    /// Only stores the text and clears the ready flag; parsing waits for the next lookup.
    /// </summary>
    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        sInitialized = false;
    }
    protected static void Serialize()
    {
        if (sInitialized == true)
            return;
        sInitialized = true;
        ConfigManager.Initialize();
        msData.Clear();
        // Rows split on "%-%" and fields on "%^%"; a row with fewer than three fields throws, and
        // a repeated key makes Add throw.
        string[] lines = sCSV.Split(new string[] { "%-%" }, StringSplitOptions.None);
        for (int i = 0; i < lines.Length; ++i)
        {
            string[] values = lines[i].Split(new string[] { "%^%" }, StringSplitOptions.None);
            BackgroundTemplate data = new BackgroundTemplate();
            data.key = values[0];
            data.name = values[1];
            // A price that fails to parse is left as 0.
            int.TryParse(values[2], out data.price);
            msData.Add(data.key, data);
        }
    }
    public static List<BackgroundTemplate> Lis(params object[] keys)
    {
        Serialize();
        string searchKey = string.Empty;
        foreach (object k in keys)
            searchKey += k.ToString() + ":";
        List<BackgroundTemplate> resultList = new List<BackgroundTemplate>();
        foreach (KeyValuePair<string, BackgroundTemplate> pair in msData)
            if ((pair.Key + ":").StartsWith(searchKey))
                resultList.Add(pair.Value);
        return resultList;
    }
    public static Dictionary<string, BackgroundTemplate> Dic()
    {
        Serialize();
        return msData;
    }
    public static BackgroundTemplate Tem(params object[] keys)
    {
        Serialize();
        // Keys are joined with ":" for an exact match, e.g. Tem(3, 2) looks up "3:2"; a miss
        // returns null, and passing no keys throws.
        string searchKey = keys[0].ToString();
        if (keys.Length > 1)
            for (int i = 1; i < keys.Length; ++i)
                searchKey += ":" + keys[i].ToString();
        BackgroundTemplate retData;
        if (msData.TryGetValue(searchKey, out retData))
            return retData;

        return null;
    }
}
