// Replacement for I2 Localization and Easy Save 3: the current language, the term a Localize
// component shows, and key look-ups in the save file.
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguage { get; set; } = "English";
    }

    public class Localize : Behaviour
    {
        public string Term { get; private set; }

        /// <summary>
        /// Only records the term; I2's SetTerm also localizes the shown text.
        /// </summary>
        public void SetTerm(string primary) => Term = primary;
    }
}

public static class ES3
{
    /// <summary>The save file, a JSON object whose top-level names are the keys.</summary>
    public static string filePath = "SaveFile.es3";

    public static bool KeyExists(string key)
    {
        if (!File.Exists(filePath))
        {
            return false;
        }
        using JsonDocument document = JsonDocument.Parse(File.ReadAllText(filePath));
        return document.RootElement.TryGetProperty(key, out _);
    }
}
