using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// 自动关闭的提示框,在主窗体线程显示,不阻塞调用的线程
    /// </summary>
    public static class MyMessageBox
    {
        public static void Show(string text, string caption, int seconds)
        {
            if (Application.OpenForms.Count == 0)
                return;
            Form mainForm = Application.OpenForms[0];
            mainForm.BeginInvoke(new Action(() =>
            {
                Form form = new Form();
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(240, 80);
                form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                Timer timer = new Timer { Interval = seconds * 1000 };
                timer.Tick += (sender, e) =>
                {
                    timer.Dispose();
                    form.Close();
                };
                timer.Start();
                form.Show(mainForm);
            }));
        }
    }
}
