using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MyTool;

namespace CommonLib
{
    /// <summary>
    /// 表格的一列:回读数据按正则捕获的序号写到对应行
    /// </summary>
    public class CmdControl
    {
        private readonly DataGridView dataGridView;
        private readonly DumpAddtionParameter parameter;

        public CmdControl(DataGridView dataGridView, int column, string[] items = null)
            : this(dataGridView, new DumpAddtionParameter(column, items == null ? DumpAddtionParameter.DataGridViewCellType.TextBox : DumpAddtionParameter.DataGridViewCellType.ComboBox) { Items = items })
        {
        }

        public CmdControl(DataGridView dataGridView, int column, bool transcode)
            : this(dataGridView, new DumpAddtionParameter(column) { Transcode = transcode })
        {
        }

        public CmdControl(DataGridView dataGridView, int column, DumpHelper.DataDealMethod? dataDealMethod, int? index)
            : this(dataGridView, new DumpAddtionParameter(column, DumpAddtionParameter.DataGridViewCellType.TextBox, dataDealMethod, index))
        {
        }

        /// <summary>
        /// 下拉选项由getItems生成,在此时调用一次
        /// </summary>
        public CmdControl(DataGridView dataGridView, int column, Func<string[]> getItems, DumpHelper.DataDealMethod? dataDealMethod, int? index)
            : this(dataGridView, new DumpAddtionParameter(column, DumpAddtionParameter.DataGridViewCellType.ComboBox, dataDealMethod, index) { Items = getItems() })
        {
        }

        public CmdControl(DataGridView dataGridView, DumpAddtionParameter parameter)
        {
            this.dataGridView = dataGridView;
            this.parameter = parameter;
            if (parameter.Handler == null && parameter.CellType != DumpAddtionParameter.DataGridViewCellType.TextBox)
                ChangeColumnType();
        }

        /// <summary>
        /// 把该列换成下拉框列或勾选框列
        /// </summary>
        private void ChangeColumnType()
        {
            DataGridViewColumn column;
            if (parameter.CellType == DumpAddtionParameter.DataGridViewCellType.CheckBox)
            {
                column = new DataGridViewCheckBoxColumn();
            }
            else
            {
                DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
                comboBoxColumn.Items.AddRange(parameter.Items);
                column = comboBoxColumn;
            }
            MyCallanixTools.ReplaceColumn(dataGridView, parameter.Column, column);
        }

        public void DumpData(Regex regex, string head, string data)
        {
            if (parameter.Handler != null)
            {
                parameter.Handler(this, head, data);
                return;
            }
            string value = data;
            if (parameter.DataDealMethod == DumpHelper.DataDealMethod.ParseToIntFormat2)
            {
                value = ((int)double.Parse(data.Split(',')[parameter.Index ?? 0], CultureInfo.InvariantCulture)).ToString();
            }
            else if (parameter.DataDealMethod == DumpHelper.DataDealMethod.GprsHeartFormat)
            {
                //设备0为十六进制心跳,显示为勾选
                value = "0".Equals(data.Split(',')[parameter.Index ?? 0].Trim()) ? "1" : "0";
            }
            if (parameter.Transcode)
                value = MyTools.Ucs2ToString(value);
            MyCallanixTools.SetGridViewValue(dataGridView, parameter.Column, regex, head, value, 0);
        }
    }
}
