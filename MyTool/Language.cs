using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace MyTool
{
    /// <summary>
    /// 读取程序目录下的语言文件Language.ini:[节]下每行key=value,数组以逗号分隔
    /// </summary>
    public static class Language
    {
        private static Dictionary<string, Dictionary<string, string>> sections;

        private static Dictionary<string, Dictionary<string, string>> Load()
        {
            Dictionary<string, Dictionary<string, string>> ret = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.ini");
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Dictionary<string, string>();
                    ret[line.Substring(1, line.Length - 2)] = section;
                }
                else if (section != null && line.Contains("=") && !line.StartsWith(";"))
                {
                    int i = line.IndexOf('=');
                    section[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            return ret;
        }

        /// <summary>
        /// 没有该项时返回空字符串
        /// </summary>
        public static string GetValue(string section, string key)
        {
            if (sections == null)
                sections = Load();
            Dictionary<string, string> values;
            string value;
            if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                return value;
            return string.Empty;
        }

        public static string[] GetArraysValue(string section, string key)
        {
            string value = GetValue(section, key);
            return value.Length == 0 ? new string[0] : value.Split(',').Select(s => s.Trim()).ToArray();
        }

        public static int[] GetArraysIntValue(string section, string key)
        {
            return GetArraysValue(section, key).Select(int.Parse).ToArray();
        }

        public static string[] GetMultiValues(string section, string[] keys)
        {
            return keys.Select(key => GetValue(section, key)).ToArray();
        }
    }
}
