using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// 回读数据($head data)分发到页面注册的控件
    /// </summary>
    public static class DumpHelper
    {
        public enum DataDealMethod
        {
            /// <summary>
            /// 取逗号分隔的第Index个字段,显示为整数
            /// </summary>
            ParseToIntFormat2,
            /// <summary>
            /// 心跳格式:设备0显示为勾选,与保存时相反
            /// </summary>
            GprsHeartFormat
        }

        /// <summary>
        /// 设备的文字(如寄存器名称)以UCS2十六进制收发
        /// </summary>
        public static bool IsTextNeedTranscode = true;

        /// <summary>
        /// 以键开头的数据行交给值(Action&lt;string&gt;)处理
        /// </summary>
        public static readonly Dictionary<string, object> StartWithMap = new Dictionary<string, object>();

        private static readonly Dictionary<string, Control> commonViews = new Dictionary<string, Control>();
        private static readonly List<KeyValuePair<Regex, CmdControl>> regexCmdControls = new List<KeyValuePair<Regex, CmdControl>>();

        public static void AddCommonDumpView(string head, Control view)
        {
            commonViews[head] = view;
        }

        public static void AddRegexCmdControl(string pattern, CmdControl cmdControl)
        {
            regexCmdControls.Add(new KeyValuePair<Regex, CmdControl>(new Regex(pattern), cmdControl));
        }

        /// <summary>
        /// 在界面线程调用
        /// </summary>
        public static void DumpData(string head, string data)
        {
            Control view;
            if (commonViews.TryGetValue(head, out view))
                SetViewValue(view, data);
            foreach (KeyValuePair<Regex, CmdControl> pair in regexCmdControls)
            {
                if (pair.Key.IsMatch(head))
                    pair.Value.DumpData(pair.Key, head, data);
            }
        }

        public static void DumpStartWithData(string line)
        {
            foreach (KeyValuePair<string, object> pair in StartWithMap)
            {
                if (line.StartsWith(pair.Key) && pair.Value is Action<string>)
                    ((Action<string>)pair.Value)(line);
            }
        }

        private static void SetViewValue(Control view, string data)
        {
            if (view is ComboBox)
            {
                ComboBox comboBox = (ComboBox)view;
                int index = MyCallanixTools.FindItemIndex(comboBox.Items, data);
                if (index < comboBox.Items.Count)
                    comboBox.SelectedIndex = index;
            }
            else if (view is CheckBox)
            {
                ((CheckBox)view).Checked = data.Equals("1");
            }
            else
            {
                view.Text = data;
            }
        }
    }
}
