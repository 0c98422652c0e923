using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MyTool;

namespace CommonLib
{
    /// <summary>
    /// 表格和文本框的公用方法
    /// 表格单元格的Tag保存最近一次回读的值,用来判断是否修改过
    /// </summary>
    public class MyCallanixTools
    {
        private static readonly Regex regexNumberItem = new Regex(@"^([0-9]+):");

        /// <summary>
        /// 下拉选项为"N:名称"时值为N,否则为选项序号
        /// </summary>
        internal static string GetItemValue(string item, int index)
        {
            Match match = regexNumberItem.Match(item);
            return match.Success ? match.Groups[1].Value : index.ToString();
        }

        /// <summary>
        /// GetItemValue的反向:值对应的选项序号,找不到时为0
        /// </summary>
        internal static int FindItemIndex(IList items, string value)
        {
            value = value.Split(':')[0].Trim();
            int index = 0;
            if (items.Count > 0 && regexNumberItem.IsMatch(items[0].ToString()))
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].ToString().StartsWith(value + ":"))
                    {
                        index = i;
                        break;
                    }
                }
            }
            else
            {
                int.TryParse(value, out index);
            }
            return index;
        }

        public static string GetIntTwoBitString(int value)
        {
            return value.ToString("00");
        }

        /// <summary>
        /// 按正则从head取行号,没有的行先添加,Index列编号
        /// </summary>
        private static int GetGridViewRow(DataGridView dataGridView, Regex regex, string head, int rowOffset)
        {
            int row = int.Parse(regex.Match(head).Groups[1].Value) + rowOffset;
            while (dataGridView.RowCount <= row)
            {
                int newRow = dataGridView.Rows.Add();
                if (dataGridView.Columns.Contains("Index"))
                    dataGridView["Index", newRow].Value = newRow.ToString();
                foreach (DataGridViewCell cell in dataGridView.Rows[newRow].Cells)
                    cell.Tag = GetCellValue(cell, false);
            }
            return row;
        }

        /// <summary>
        /// 换成另一种列,保留列名、标题、宽度和排序方式
        /// </summary>
        internal static void ReplaceColumn(DataGridView dataGridView, int index, DataGridViewColumn column)
        {
            DataGridViewColumn old = dataGridView.Columns[index];
            column.Name = old.Name;
            column.HeaderText = old.HeaderText;
            column.Width = old.Width;
            column.SortMode = old.SortMode;
            dataGridView.Columns.RemoveAt(index);
            dataGridView.Columns.Insert(index, column);
            foreach (DataGridViewRow row in dataGridView.Rows)
                row.Cells[index].Tag = GetCellValue(row.Cells[index], false);
        }

        private static void SetCellValue(DataGridViewCell cell, string value)
        {
            if (cell is DataGridViewCheckBoxCell)
            {
                cell.Value = "1".Equals(value);
            }
            else if (cell is DataGridViewComboBoxCell)
            {
                IList items = ((DataGridViewComboBoxCell)cell).Items;
                int index = FindItemIndex(items, value);
                cell.Value = index < items.Count ? items[index] : null;
            }
            else
            {
                cell.Value = value;
            }
            cell.Tag = GetCellValue(cell, false);
        }

        private static string GetCellValue(DataGridViewCell cell, bool transcode)
        {
            string value;
            if (cell is DataGridViewCheckBoxCell)
                value = true.Equals(cell.Value) ? "1" : "0";
            else if (cell is DataGridViewComboBoxCell && cell.Value != null)
                value = GetItemValue(cell.Value.ToString(), ((DataGridViewComboBoxCell)cell).Items.IndexOf(cell.Value));
            else
                value = cell.Value == null ? "" : cell.Value.ToString();
            return transcode ? MyTools.TanscodeToUCS2(value) : value;
        }

        public static void SetGridViewValue(DataGridView dataGridView, int column, Regex regex, string head, string value, int rowOffset)
        {
            int row = GetGridViewRow(dataGridView, regex, head, rowOffset);
            SetCellValue(dataGridView[column, row], value);
        }

        /// <summary>
        /// 该列改为下拉框列,该单元格的选项为items
        /// </summary>
        public static void SetGridViewComboBoxValue(DataGridView dataGridView, int column, Regex regex, string head, string value, string[] items)
        {
            int row = GetGridViewRow(dataGridView, regex, head, 0);
            if (!(dataGridView.Columns[column] is DataGridViewComboBoxColumn))
                ReplaceColumn(dataGridView, column, new DataGridViewComboBoxColumn());
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dataGridView[column, row];
            cell.Items.Clear();
            cell.Items.AddRange(items);
            SetCellValue(cell, value);
        }

        /// <summary>
        /// 下拉框"7101:温度"返回7101,勾选框返回1/0
        /// </summary>
        public static string GetDataGridViewValue(DataGridView dataGridView, int column, int row, bool transcode)
        {
            return GetCellValue(dataGridView[column, row], transcode);
        }

        /// <summary>
        /// 与最近一次回读的值不同
        /// </summary>
        public static bool IsDataGridViewCellUpdated(DataGridView dataGridView, int column, int row)
        {
            DataGridViewCell cell = dataGridView[column, row];
            return !GetCellValue(cell, false).Equals(cell.Tag);
        }

        public static bool IsRowUpdated(DataGridView dataGridView, int row)
        {
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                if (IsDataGridViewCellUpdated(dataGridView, i, row))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 按names添加列,标题为titles
        /// </summary>
        public static void SetDataGridViewTitle(DataGridView dataGridView, string[] titles, string[] names)
        {
            for (int i = 0; i < titles.Length; i++)
            {
                dataGridView.Columns.Add(names[i], titles[i]);
            }
        }

        public static void SetDataGridViewWidth(DataGridView dataGridView, int[] widths)
        {
            for (int i = 0; i < widths.Length && i < dataGridView.ColumnCount; i++)
            {
                dataGridView.Columns[i].Width = widths[i];
            }
        }

        private static int IndexOf(RichTextBox textBox, string text, int start, bool ignoreCase)
        {
            return textBox.Text.IndexOf(text, start, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        /// <summary>
        /// 先恢复颜色,再把所有text标成color,返回个数;text为null时全部设为color,为空时只恢复颜色
        /// </summary>
        public static int ChangeQueryStringColor(RichTextBox textBox, string text, Color color, bool ignoreCase)
        {
            int count = 0;
            textBox.SelectAll();
            textBox.SelectionColor = text == null ? color : textBox.ForeColor;
            if (!string.IsNullOrEmpty(text))
            {
                for (int i = IndexOf(textBox, text, 0, ignoreCase); i >= 0; i = IndexOf(textBox, text, i + text.Length, ignoreCase))
                {
                    textBox.Select(i, text.Length);
                    textBox.SelectionColor = color;
                    count++;
                }
            }
            textBox.Select(0, 0);
            return count;
        }

        /// <summary>
        /// 从start开始选中下一个text,到末尾后从头找;返回下次开始的位置
        /// </summary>
        public static int GotoQueryTextPosition(RichTextBox textBox, string text, int start, bool ignoreCase)
        {
            int index = IndexOf(textBox, text, Math.Min(start, textBox.TextLength), ignoreCase);
            if (index < 0)
                index = IndexOf(textBox, text, 0, ignoreCase);
            if (index < 0)
                return 0;
            textBox.Select(index, text.Length);
            textBox.ScrollToCaret();
            return index + text.Length;
        }
    }

    /// <summary>
    /// 同MyCallanixTools
    /// </summary>
    public class MyCwtTools : MyCallanixTools
    {
    }
}
