using System;

namespace CommonLib
{
    /// <summary>
    /// 回读数据写入表格某一列的方式
    /// </summary>
    public class DumpAddtionParameter
    {
        public enum DataGridViewCellType
        {
            TextBox,
            ComboBox,
            CheckBox
        }

        public int Column { get; private set; }

        public DataGridViewCellType CellType { get; private set; }

        public DumpHelper.DataDealMethod? DataDealMethod { get; set; }

        /// <summary>
        /// DataDealMethod取逗号分隔的第几个字段
        /// </summary>
        public int? Index { get; set; }

        /// <summary>
        /// 数据为UCS2十六进制文字
        /// </summary>
        public bool Transcode { get; set; }

        public string[] Items { get; set; }

        /// <summary>
        /// 自行处理回读数据(cmdControl, head, data),设置后其余参数不用
        /// </summary>
        public Action<object, string, string> Handler { get; private set; }

        public DumpAddtionParameter(int column, DataGridViewCellType cellType = DataGridViewCellType.TextBox,
            DumpHelper.DataDealMethod? dataDealMethod = null, int? index = null)
        {
            Column = column;
            CellType = cellType;
            DataDealMethod = dataDealMethod;
            Index = index;
        }

        public DumpAddtionParameter(Action<object, string, string> handler)
        {
            Handler = handler;
        }

        public DumpAddtionParameter SetDealMethod(DumpHelper.DataDealMethod? dataDealMethod, int? index)
        {
            DataDealMethod = dataDealMethod;
            Index = index;
            return this;
        }
    }
}
