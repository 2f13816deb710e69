/*
 * Reads the whole INI file once into a case-insensitive map of sections to keys and values, and
 * serves every getter from that memory with a default. Every setter updates the map and then
 * rewrites the entire file from it. Lines before the first section and ';' comments are not kept,
 * so the first write drops them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace CDBurnerXP.IO
{
    /// <summary>
    /// An INI file ("[Section]" lines, then "Key=Value" lines). Every change is written to the file
    /// at once.
    /// </summary>
    public class IniFile
    {
        private readonly string m_Path;
        /// <summary>
        /// OrdinalIgnoreCase makes "[General]" and "[general]" one section, and it applies the same
        /// rule to keys.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> m_Sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            m_Path = path;
            // A missing file starts empty and is created by the first SetValue.
            if (!File.Exists(path))
                return;

            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // "[ Main ]" names section Main. A repeated header reopens the same section
                    // through GetSection, so their values merge.
                    section = GetSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int split = line.IndexOf('=');
                    // Splits at the first '=', so "Path=a=b" gives "a=b". A later duplicate key
                    // overwrites the earlier one.
                    section[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
        }

        /// <summary>
        /// The file name.ini in the program's folder of the user's application data when
        /// inApplicationData is set, else in the current folder.
        /// </summary>
        public IniFile(string name, bool inApplicationData)
            : this(inApplicationData
                ? Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CsLib"), name + ".ini")
                : name + ".ini")
        {
        }

        /// <summary>
        /// Get-or-create, shared by the parser and the setters, so setting a key in an unknown
        /// section adds that section.
        /// </summary>
        private Dictionary<string, string> GetSection(string name)
        {
            Dictionary<string, string> section;
            if (!m_Sections.TryGetValue(name, out section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_Sections.Add(name, section);
            }
            return section;
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            Dictionary<string, string> values;
            string value;
            if (m_Sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                return value;
            return defaultValue;
        }

        /// <summary>
        /// 1, true, yes and on read as true; 0, false, no and off as false; anything else gives the
        /// default.
        /// </summary>
        public bool GetBoolValue(string section, string key, bool defaultValue)
        {
            // Lowercased so that "TRUE" or "On" match. A missing key reads as an empty string and
            // falls to the default.
            switch ((GetValue(section, key, string.Empty) ?? string.Empty).ToLowerInvariant())
            {
                case "1": case "true": case "yes": case "on": return true;
                case "0": case "false": case "no": case "off": return false;
                default: return defaultValue;
            }
        }

        /// <summary>
        /// "x,y"; Point.Empty when missing or unreadable.
        /// </summary>
        public Point GetPoint(string section, string key)
        {
            // "10,20" gives Point(10, 20), while "10" or "10,x" gives Point.Empty.
            int[] values = GetPair(section, key);
            return values == null ? Point.Empty : new Point(values[0], values[1]);
        }

        public Size GetSize(string section, string key)
        {
            int[] values = GetPair(section, key);
            return values == null ? Size.Empty : new Size(values[0], values[1]);
        }

        private int[] GetPair(string section, string key)
        {
            // int.TryParse accepts surrounding spaces, so "10, 20" still reads, and so do
            // negatives such as "-5,10".
            string[] parts = (GetValue(section, key, string.Empty) ?? string.Empty).Split(',');
            int first, second;
            if (parts.Length == 2 && int.TryParse(parts[0], out first) && int.TryParse(parts[1], out second))
                return new int[] { first, second };
            return null;
        }

        public void SetValue(string section, string key, string value)
        {
            // A null value is stored as empty text, and every call rewrites the whole file.
            GetSection(section)[key] = value ?? string.Empty;
            Write();
        }

        public void SetBoolValue(string section, string key, bool value)
        {
            // "1" and "0" are values that GetBoolValue reads back.
            SetValue(section, key, value ? "1" : "0");
        }

        public void SetPoint(string section, string key, Point value)
        {
            SetValue(section, key, value.X + "," + value.Y);
        }

        public void SetSize(string section, string key, Size value)
        {
            SetValue(section, key, value.Width + "," + value.Height);
        }

        private void Write()
        {
            var text = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in m_Sections)
            {
                text.AppendLine("[" + section.Key + "]");
                foreach (KeyValuePair<string, string> value in section.Value)
                {
                    text.AppendLine(value.Key + "=" + value.Value);
                }
                text.AppendLine();
            }

            // GetFullPath matters for a bare name such as "settings.ini": its directory name would
            // otherwise be empty, and CreateDirectory rejects an empty path.
            string folder = Path.GetDirectoryName(Path.GetFullPath(m_Path));
            Directory.CreateDirectory(folder);
            // Replaces the whole file with the rebuilt text.
            File.WriteAllText(m_Path, text.ToString());
        }
    }
}
