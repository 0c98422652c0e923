using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CommonLib
{
    /// <summary>
    /// 串口:发送,后台线程接收后交给DataReceived(每块数据)和ReceivedNewLine(每行)
    /// </summary>
    public class SysData
    {
        private static readonly SysData instance = new SysData();

        private SerialPort serialPort;
        private readonly object sendLock = new object();
        private Task sendTask = Task.FromResult(0);

        /// <summary>
        /// 正在刷新的页面,收到%DUMPS时清空一次
        /// </summary>
        internal CmdControlData refreshPage;

        public event DataReceiverHandler DataReceived;
        public event ReceivedNewLineHandler ReceivedNewLine;

        public static SysData Init()
        {
            return instance;
        }

        /// <summary>
        /// 115200,8N1;Mono不触发SerialPort.DataReceived,由后台线程读取
        /// </summary>
        public void Open(string portName)
        {
            serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            serialPort.Open();
            new Thread(ReadPort) { IsBackground = true }.Start();
        }

        private void ReadPort()
        {
            byte[] buffer = new byte[4096];
            List<byte> line = new List<byte>();
            while (true)
            {
                int count;
                try
                {
                    count = serialPort.BaseStream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    return;//串口已关闭
                }
                if (count <= 0)
                    return;
                byte[] bytes = buffer.Take(count).ToArray();
                Dispatch(() => DataReceived?.Invoke(bytes));
                foreach (byte b in bytes)
                {
                    if (b != '\n')
                    {
                        line.Add(b);
                        continue;
                    }
                    string text = Encoding.Default.GetString(line.ToArray());
                    line.Clear();
                    Dispatch(() => ReceivedNewLine?.Invoke(text));
                }
            }
        }

        /// <summary>
        /// 处理函数出错时不停止接收
        /// </summary>
        private static void Dispatch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exp)
            {
                Console.Error.WriteLine(exp);
            }
        }

        public void SendString(string text)
        {
            byte[] bytes = Encoding.Default.GetBytes(text);
            lock (sendLock)
            {
                serialPort.BaseStream.Write(bytes, 0, bytes.Length);
            }
        }

        public void SendRtuCommand(string cmd)
        {
            SendString(RtuCmd.HEAD + cmd + RtuCmd.END);
        }

        /// <summary>
        /// 后台按顺序发送,每条加上head和end(可为null)
        /// </summary>
        public void SendCommandOnBackground(List<string> cmdList, string head, string end)
        {
            string[] cmds = cmdList.ToArray();
            lock (sendLock)
            {
                sendTask = sendTask.ContinueWith(task =>
                {
                    foreach (string cmd in cmds)
                        SendString(head + cmd + end);
                });
            }
        }

        /// <summary>
        /// 清空正在刷新的页面的表格,每次刷新只清一次
        /// </summary>
        public void ClearCmdPageView()
        {
            CmdControlData page = Interlocked.Exchange(ref refreshPage, null);
            if (page != null)
                page.ClearDataGridViews();
        }
    }
}
