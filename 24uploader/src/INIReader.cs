/*
 * Loads one language file into a dictionary of texts looked up by key. The static language code
 * chooses both the file path (getLanguageString) and the flag image (langIconLoader).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace _24uploader
{
    /// <summary>
    /// Reads the texts of one language file (lang/cs.ini, lang/de.ini beside the program):
    /// lines "key=value"; lines starting with ';' or '[' are skipped.
    /// </summary>
    public class INIReader
    {
        public static string language = "cs";
        /// <summary>
        /// Set once when the type is initialised from the starting code "cs"; changing language
        /// later does not update it.
        /// </summary>
        public static Image languageICO = langIconLoader(language);

        private Dictionary<string, string> keys = new Dictionary<string, string>();

        public INIReader(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                // eq > 0 requires a non-empty key, so lines such as "=x" or lines without '=' are
                // skipped.
                if (eq > 0 && !line.StartsWith(";") && !line.StartsWith("["))
                {
                    // Only the first '=' splits the line, so values may contain '='. A repeated
                    // key keeps its last value.
                    keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public static Image langIconLoader(string lang)
        {
            // Any code other than "de" gets the Czech flag.
            if (lang == "de")
            {
                return Properties.Resources.flag_deu;
            }
            return Properties.Resources.flag_cze;
        }

        public static string getLanguageString()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", language + ".ini");
        }

        public string searchKey(string key)
        {
            // A key missing from the file throws KeyNotFoundException.
            return keys[key];
        }
    }
}
