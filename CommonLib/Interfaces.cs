using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// 命令页面:刷新回读参数,保存下发参数
    /// </summary>
    public interface ICmdControl
    {
        void InitCmdControlData();

        CmdControlData GetCmdControlData();
    }

    /// <summary>
    /// 功能页面,GetParameter返回菜单名和串口数据的处理函数
    /// </summary>
    public interface IUserControl
    {
        object GetParameter();

        UserControl GetUserControl();
    }

    /// <summary>
    /// 串口收到的原始数据
    /// </summary>
    public delegate void DataReceiverHandler(byte[] bytes);

    /// <summary>
    /// 串口收到的一整行
    /// </summary>
    public delegate void ReceivedNewLineHandler(string line);
}
