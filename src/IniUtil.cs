using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ModbusManager
{
    /// <summary>
    /// Reads and writes an INI file with plain managed file access. Section and key names match
    /// exactly, and a value is kept exactly as written, spaces included.
    /// </summary>
    public static class IniUtil
    {
        /// <summary>
        /// Key names of one section; none when the file or the section is missing.
        /// </summary>
        public static string[] INIGetAllItemKeys(string iniFile, string section)
        {
            return ReadSection(ReadLines(iniFile), section).Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// The stored value of a key, or defaultValue when the key is absent.
        /// </summary>
        public static string INIGetStringValue(string iniFile, string section, string key, string defaultValue)
        {
            foreach (var item in ReadSection(ReadLines(iniFile), section))
            {
                if (item.Key == key)
                {
                    return item.Value;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Creates the file, the section or the key as needed, else replaces the value.
        /// </summary>
        public static void INIWriteValue(string iniFile, string section, string key, string value)
        {
            List<string> lines = ReadLines(iniFile);
            string newLine = key + "=" + value;
            int sectionLine = lines.IndexOf("[" + section + "]");
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(newLine);
            }
            else
            {
                int insertAt = sectionLine + 1;
                int i = sectionLine + 1;
                for (; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (KeyOf(lines[i]) == key)
                    {
                        lines[i] = newLine;
                        break;
                    }
                    if (lines[i].Trim().Length > 0)
                    {
                        insertAt = i + 1;
                    }
                }
                if (i >= lines.Count || IsSection(lines[i]))
                {
                    lines.Insert(insertAt, newLine);
                }
            }
            File.WriteAllLines(iniFile, lines, new UTF8Encoding(false));
        }

        private static List<string> ReadLines(string iniFile)
        {
            return File.Exists(iniFile) ? File.ReadAllLines(iniFile, Encoding.UTF8).ToList() : new List<string>();
        }

        private static IEnumerable<KeyValuePair<string, string>> ReadSection(List<string> lines, string section)
        {
            int i = lines.IndexOf("[" + section + "]");
            if (i < 0)
            {
                yield break;
            }
            for (i++; i < lines.Count && !IsSection(lines[i]); i++)
            {
                string key = KeyOf(lines[i]);
                if (key != null)
                {
                    yield return new KeyValuePair<string, string>(key, lines[i].Substring(lines[i].IndexOf('=') + 1));
                }
            }
        }

        private static bool IsSection(string line)
        {
            return line.StartsWith("[");
        }

        private static string KeyOf(string line)
        {
            int equals = line.IndexOf('=');
            return (equals <= 0 || line.StartsWith(";")) ? null : line.Substring(0, equals).Trim();
        }
    }
}
