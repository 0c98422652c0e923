using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using Xunit;

namespace ConfigTool.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// The program's main window, its serial port on one end of a socat pty pair; the tests
    /// play the device on the other end.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rtu-tests-" + Guid.NewGuid().ToString("N"));
        private Process socat;
        private FileStream deviceIn;
        private FileStream deviceOut;
        private readonly MemoryStream sent = new MemoryStream();
        private readonly TextBox syncView = new TextBox();
        private int syncCount;

        public MainForm Form { get; private set; }

        /// <summary>
        /// What the xdg-open stand-in on PATH was asked to open, one per line.
        /// </summary>
        public string OpenedFile { get { return Path.Combine(dir, "opened.txt"); } }

        public AppFixture()
        {
            try
            {
                Start();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Start()
        {
            Directory.CreateDirectory(dir);
            string opener = Path.Combine(dir, "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + OpenedFile + "'\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));

            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + dir + "/tool pty,raw,echo=0,link=" + dir + "/device") { UseShellExecute = false });
            WaitFor(() => File.Exists(dir + "/tool") && File.Exists(dir + "/device"));
            deviceIn = new FileStream(dir + "/device", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            deviceOut = new FileStream(dir + "/device", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(ReadDevice) { IsBackground = true }.Start();
            SysData.Init().Open(dir + "/tool");

            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = new MainForm();
                Form.Shown += (sender, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(TimeSpan.FromSeconds(60)));
            OnUi(() => DumpHelper.AddCommonDumpView("TESTSYNC", syncView));
        }

        public void Dispose()
        {
            if (Form != null)
                OnUi(() => Form.Close());
            if (socat != null && !socat.HasExited)
                socat.Kill();
            Directory.Delete(dir, true);
        }

        private void ReadDevice()
        {
            byte[] buffer = new byte[4096];
            int count;
            try
            {
                while ((count = deviceIn.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (sent)
                        sent.Write(buffer, 0, count);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Everything the program has sent to the device.
        /// </summary>
        public string Sent
        {
            get
            {
                lock (sent)
                    return Encoding.UTF8.GetString(sent.ToArray());
            }
        }

        /// <summary>
        /// What was sent after mark, once it holds last.
        /// </summary>
        public string WaitSent(int mark, string last)
        {
            WaitFor(() => Sent.Substring(mark).Contains(last));
            return Sent.Substring(mark);
        }

        /// <summary>
        /// Lines from the device, then waits until the program has dealt with them.
        /// </summary>
        public void Device(params string[] lines)
        {
            string sync = (++syncCount).ToString();
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n$TESTSYNC " + sync + "\r\n");
            deviceOut.Write(bytes, 0, bytes.Length);
            deviceOut.Flush();
            WaitFor(() => OnUi(() => syncView.Text) == sync);
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < 600, "timed out");
                Thread.Sleep(50);
            }
        }

        public T OnUi<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void OnUi(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>
        /// Opens the tab of the page, as a user does before using it.
        /// </summary>
        public T Page<T>() where T : Control
        {
            return OnUi(() =>
            {
                TabControl tabs = (TabControl)Form.Controls[0];
                TabPage tab = tabs.TabPages.Cast<TabPage>().First(p => p.Controls[0] is T);
                tabs.SelectedTab = tab;
                return (T)tab.Controls[0];
            });
        }

        public T Find<T>(Control page, string name) where T : Control
        {
            return OnUi(() => (T)page.Controls.Find(name, true)[0]);
        }

        public void Click(Control page, string name)
        {
            OnUi(() => ((Button)page.Controls.Find(name, true)[0]).PerformClick());
        }

        /// <summary>
        /// Raises a mouse or click event on a control as the framework does.
        /// </summary>
        public void Raise(Control control, string method, EventArgs e)
        {
            OnUi(() => typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e }));
        }

        public Form[] Dialogs(string caption)
        {
            return OnUi(() => Application.OpenForms.Cast<Form>().Where(f => f.Text == caption).ToArray());
        }

        /// <summary>
        /// Waits for a window with this caption that is not among before.
        /// </summary>
        public Form NewDialog(string caption, Form[] before)
        {
            Form dialog = null;
            WaitFor(() => (dialog = Dialogs(caption).Except(before).FirstOrDefault()) != null);
            return dialog;
        }

        /// <summary>
        /// Closes the new window with this caption; returns the texts it shows.
        /// </summary>
        public string CloseDialog(string caption, Form[] before)
        {
            Form dialog = NewDialog(caption, before);
            return OnUi(() =>
            {
                string texts = string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text));
                dialog.Close();
                return texts;
            });
        }
    }
}
