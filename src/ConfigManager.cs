/*
 * Loads each config table's text from Unity Resources and hands it to the matching template class,
 * which reparses it on its next lookup. Initialize does this once until Reset clears its flag, and
 * template lookups call Initialize themselves. The system language chooses the localized message
 * and string tables, and any other language falls back to the tables without a suffix.
 */
using UnityEngine;
using System;

public class ConfigManager
{
    /// <summary>
    /// Private constructor: the class is used only through its static members.
    /// </summary>
    private ConfigManager()
    {
    }

    private static string GetConfigText(string name)
    {
        // If no asset by that name exists, configAsset is null and reading text throws.
        TextAsset configAsset = Resources.Load(name, typeof(TextAsset)) as TextAsset;
        string configText = configAsset.text;
        // The text string is returned after the TextAsset itself is unloaded.
        Resources.UnloadAsset(configAsset);

        return configText;
    }

    private static bool sInitialized = false;
    /// <summary>
    /// Reloads every table's text; each template then reparses on its next lookup.
    /// </summary>
    public static void Reset()
    {
        sInitialized = false;
        Initialize();
    }
    public static void Initialize()
    {
        if (sInitialized == true)
            return;
        sInitialized = true;

        // Every Chinese variant, e.g. ChineseSimplified lowercased to "chinesesimplified",
        // collapses to "chinese", so both variants share one set of files.
        string sysLanguage = Application.systemLanguage.ToString().ToLower();
        sysLanguage = sysLanguage.Contains("chinese") ? "chinese" : sysLanguage;
        BackgroundTemplate.SetSerializeCsv(GetConfigText("BackgroundTemplate"));
        LevelTemplate.SetSerializeCsv(GetConfigText("LevelTemplate"));
        if (sysLanguage == "chinese")
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate_Chinese"));
        else if (sysLanguage == "indonesian")
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate_Indonesian"));
        else if (sysLanguage == "japanese")
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate_Japanese"));
        else if (sysLanguage == "thai")
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate_Thai"));
        else if (sysLanguage == "vietnamese")
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate_Vietnamese"));
        else
            MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate"));
        // These tables load the same asset whatever the language.
        ScratchTemplate.SetSerializeCsv(GetConfigText("ScratchTemplate"));
        SkinTemplate.SetSerializeCsv(GetConfigText("SkinTemplate"));
        SoundTemplate.SetSerializeCsv(GetConfigText("SoundTemplate"));
        if (sysLanguage == "chinese")
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Chinese"));
        else if (sysLanguage == "indonesian")
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Indonesian"));
        else if (sysLanguage == "japanese")
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Japanese"));
        else if (sysLanguage == "thai")
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Thai"));
        else if (sysLanguage == "vietnamese")
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Vietnamese"));
        else
            StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate"));
    }
}
