using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyTool
{
    /// <summary>
    /// 通用工具:字符串、十六进制、UCS2转换和界面小功能
    /// </summary>
    public static class MyTools
    {
        /// <summary>
        /// 对象所在的命名空间,页面用它作为语言文件的节名
        /// </summary>
        public static string GetNamespaceName(this object obj)
        {
            return obj.GetType().Namespace;
        }

        public static int GetIntNumber(string text, int defaultValue)
        {
            int value;
            return int.TryParse(text, out value) ? value : defaultValue;
        }

        /// <summary>
        /// "5",10位 -> "0000000101",reverse时 -> "1010000000"(第0位在前)
        /// </summary>
        public static string HexStringToBinaryString(string hex, int width, bool reverse)
        {
            string bits = Convert.ToString(Convert.ToInt64(hex, 16), 2).PadLeft(width, '0');
            return reverse ? ReverseString(bits) : bits;
        }

        public static string ReverseString(string text)
        {
            char[] chars = text.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// "0000000101",8位 -> "00000005"
        /// </summary>
        public static string BinaryStringToHexString(string bits, int width)
        {
            return Convert.ToInt64(bits, 2).ToString("X" + width);
        }

        /// <summary>
        /// 用系统的默认程序打开;Mono在Linux上不能直接打开网址和目录,交给xdg-open
        /// </summary>
        private static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }

        /// <summary>
        /// 用系统浏览器打开网址
        /// </summary>
        public static void OpenWeb(string url)
        {
            Open(url);
        }

        public static void OpenFolder(string path)
        {
            Open(Path.GetFullPath(path));
        }

        public static void ShowMsgBox(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        public static void AddComboBoxItems(ComboBox comboBox, string[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
        }

        public static byte[] BytesPlusBytes(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            first.CopyTo(ret, 0);
            second.CopyTo(ret, first.Length);
            return ret;
        }

        /// <summary>
        /// {0x41,0x42}," " -> "41 42"
        /// </summary>
        public static string ByteToHexStr(byte[] bytes, string separator)
        {
            return BitConverter.ToString(bytes).Replace("-", separator);
        }

        public static string ToHexString(byte[] bytes, bool withSpaces)
        {
            return ByteToHexStr(bytes, withSpaces ? " " : "");
        }

        public static string ToHexString(string text)
        {
            return ToHexString(Encoding.Default.GetBytes(text), true);
        }

        public static bool IsHexString(string text)
        {
            return Regex.IsMatch(text, @"^\s*([0-9A-Fa-f]{2}\s*)*$");
        }

        public static byte[] HexStringToBytes(string hex)
        {
            hex = Regex.Replace(hex, @"\s", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// 文字转UCS2十六进制,"中" -> "4E2D"
        /// </summary>
        public static string TanscodeToUCS2(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                sb.Append(((int)c).ToString("X4"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// UCS2十六进制转文字,"4E2D" -> "中"
        /// </summary>
        public static string Ucs2ToString(string ucs2)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + 4 <= ucs2.Length; i += 4)
            {
                sb.Append((char)Convert.ToUInt16(ucs2.Substring(i, 4), 16));
            }
            return sb.ToString();
        }

        public static void CopyToClipboard(string text)
        {
            Clipboard.SetText(text);
        }

        public static string GetNowDateString(string format)
        {
            return DateTime.Now.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
