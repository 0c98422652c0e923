using System;
using System.Windows.Forms;
using CommonLib;

namespace ConfigTool
{
    static class Program
    {
        /// <summary>
        /// 用法:ConfigTool.exe 串口名
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("用法: mono ConfigTool.exe 串口名");
                return;
            }
            SysData.Init().Open(args[0]);
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
