/*
 * Loads the English texts once from an embedded JSON resource into five public dictionaries.
 * Json.NET fills them by matching the JSON's top-level keys to the field names. Each getter looks
 * a key up in one dictionary through a shared helper, which returns a default when the key is null
 * or absent.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;

namespace tgui.lang
{
    /// <summary>
    /// The program's English texts, read once from the embedded lang/en.json. An unknown key gives
    /// null.
    /// </summary>
    public class Localisation
    {
        private static Localisation instance;

        public Dictionary<string, string> messages = new Dictionary<string, string>();
        public Dictionary<string, string> labels = new Dictionary<string, string>();
        public Dictionary<string, string[]> multiLabels = new Dictionary<string, string[]>();
        public Dictionary<string, string> help = new Dictionary<string, string>();
        public Dictionary<string, string> guides = new Dictionary<string, string>();

        public static Localisation getInstance()
        {
            if (instance == null)
            {
                // The resource name must match the embedded file's manifest name. If it doesn't,
                // the stream is null and StreamReader throws ArgumentNullException.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("tgui.lang.en.json"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    // A section missing from the JSON leaves that field's initial empty dictionary
                    // in place, so its lookups just return the default.
                    instance = JsonConvert.DeserializeObject<Localisation>(reader.ReadToEnd());
                }
            }
            return instance;
        }

        private static T find<T>(Dictionary<string, T> texts, string key, T def = default(T))
        {
            // A null key skips TryGetValue, which would throw ArgumentNullException, and returns
            // def instead.
            return key != null && texts.TryGetValue(key, out T text) ? text : def;
        }

        public string getMsg(string key)
        {
            return find(messages, key);
        }

        public string getLabel(string key)
        {
            return find(labels, key);
        }

        public string getLabel(string key, string def)
        {
            return find(labels, key, def);
        }

        public string[] getMultiLabel(string key)
        {
            return find(multiLabels, key);
        }

        /// <summary>
        /// fromLabels: the key names a single caption among the labels (a button's text), returned
        /// as the one text of the list; def stands in when it is missing.
        /// </summary>
        public string[] getMultiLabel(string key, string def, bool fromLabels)
        {
            // Example: getMultiLabel("start", "Start", true) returns the labels entry for start as
            // a one-item array, or {"Start"} when it is absent. With fromLabels false, it looks in
            // multiLabels and falls back to {"Start"}. A null def gives null.
            string[] defTexts = def == null ? null : new string[] { def };
            if (fromLabels)
            {
                string label = getLabel(key, def);
                return label == null ? null : new string[] { label };
            }
            return find(multiLabels, key, defTexts);
        }

        public string getHelp(string key)
        {
            return find(help, key);
        }

        public string getGuide(string key)
        {
            return find(guides, key);
        }
    }
}
