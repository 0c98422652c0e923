using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CommonLib
{
    /// <summary>
    /// RTU指令:%开头,\r\n结尾
    /// </summary>
    public static class RtuCmd
    {
        public const string HEAD = "%";
        public const string END = "\r\n";

        /// <summary>
        /// 每行一条指令;addFlag时不是数字开头的行加上开始和结束标记
        /// </summary>
        public static List<string> DealTextToRtuCmdList(string text, bool addFlag)
        {
            List<string> cmdList = new List<string>();
            foreach (string line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (addFlag && !Regex.IsMatch(line, "^[0-9]"))
                    cmdList.Add((line.StartsWith(HEAD) ? line : HEAD + line) + END);
                else
                    cmdList.Add(line);
            }
            return cmdList;
        }
    }
}
