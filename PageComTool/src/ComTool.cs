/*
 * A serial-terminal page that the host loads through MEF as an IUserControl and wires up by
 * reading the delegates that GetParameter returns. Raw chunks from the port enter DataReceived and
 * are appended to textReceived as text or as spaced hex, depending on RecvHex. Whole lines enter
 * DealLine, which splits "$"-style replies into name/value pairs for DumpHelper and tracks a dump
 * session through dumpStartedFlag. The send area, the check boxes and the time button go out
 * through the shared SysData instance. The context menu and the hidden search row work on the
 * received text, and the code that rewrites that text takes a lock on textReceived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MyTool;
using System.ComponentModel.Composition;
using CommonLib;
using System.Text.RegularExpressions;

namespace PageComTool
{
    [Export(typeof(IUserControl))]
    public partial class ComTool : UserControl, IUserControl
    {

        /// <summary>
        /// Shared SysData obtained from SysData.Init(); every outgoing command in this control goes
        /// through it.
        /// </summary>
        SysData sysData = SysData.Init();

        /// <summary>
        /// Kept in a field so the delegate handed to the host in GetParameter stays referenced by
        /// this control.
        /// </summary>
        DataReceiverHandler dataReceiver;//外部串口传来的数据

        private string lastSendCmd = null;

        /// <summary>
        /// "\r" marks where the receive box may auto-scroll, and its first char is the separator
        /// DealDumpData splits lines on.
        /// </summary>
        private readonly string LR = "\r";
        private readonly string LRLN = "\r\n";
        private readonly string REGEX_NUMBER = @"^[0-9]";//以数字开始

        private bool excutingCmd = false;
        private bool dumpStartedFlag = false;
        private const int WORKMODE_SETUP = 2;
        private const int WORKMODE_WORK = 0;

        /// <summary>
        /// True shows incoming bytes as hex; it is flipped by the context menu and by cbRecvHex.
        /// </summary>
        private bool RecvHex = false;//是否以16进制接收
#region 文本解析类
        //是header的字符时
        //则保留不换行继续往下解析
        private byte[] lastInputLineBytes = null;
        private const char CHAR_LN = '\n';
#endregion

        public ComTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the contract the host reads by key: the localized menu title, the raw-data
        /// callback, the line callback, and DefaultOpen set to true.
        /// </summary>
        public object GetParameter()
        {

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("Menu", Language.GetValue("Menu", this.GetNamespaceName()));
            dataReceiver = new DataReceiverHandler(DataReceived);
            param.Add("DataReceived", dataReceiver);
            ReceivedNewLineHandler lineHandler = new ReceivedNewLineHandler(DealLine);
            param.Add("ReceivedNewLine", lineHandler);
            param.Add("DefaultOpen", true);
            return param;
        }

        /// <summary>
        /// Raw-chunk path; runs on whatever thread the host calls it from, so all UI work is sent
        /// through UpdateReceivedDataUI.
        /// </summary>
        private void DataReceived(byte[] bytes)
        {
            if (!RecvHex)
            {
                // A chunk held back last time is put in front of this one, so a character split
                // across two reads is decoded whole.
                if (lastInputLineBytes != null)
                {
                    bytes = MyTool.MyTools.BytesPlusBytes(lastInputLineBytes, bytes);
                    lastInputLineBytes = null;
                }

                // A last byte above 127 may be the first byte of a multi-byte character in
                // Encoding.Default, so the chunk is kept for the next call instead of being shown;
                // hex mode skips this buffering.
                if (bytes[bytes.Length - 1] > 127)
                {
                    lastInputLineBytes = bytes;
                }
                else
                    UpdateReceivedDataUI(bytes);
            }
            else
            {
                // Hex mode writes each chunk as its own line: bytes 0x41 0x42 become the hex text
                // joined by spaces, then "\r\n".
                UpdateReceivedDataUI(MyTool.MyTools.ByteToHexStr(bytes, " "));
                UpdateReceivedDataUI(LRLN);
            }
        }

        /// <summary>
        /// Line path; the first matching prefix wins. Dump-session detection at the end runs for
        /// every line, whichever branch was taken.
        /// </summary>
        private void DealLine(string line)
        {
            if (line.StartsWith("$"))
            {
                //解析指令
                DealDumpData(line);
            }
            else if (line.StartsWith("offset: "))
            {
                // Rewrites a reply such as "offset: 12" into "$offset 12", so the space-split
                // branch of DealDumpData reads it as name "offset", value "12".
                DealDumpData("$" + line.Replace("offset:", "offset"));
            }
            else if(line.StartsWith("%"))
            {
                if (line.StartsWith("%DUMPS"))
                {
                    // A "%DUMPS" line starts a dump session and clears the command page view; any
                    // other "%" line ends the session.
                    dumpStartedFlag = true;
                    sysData.ClearCmdPageView();
                }
                else
                {
                    dumpStartedFlag = false;
                }
            }
            else if(uploadingFlag && line.ToUpper().StartsWith("CONNECT"))
            {
                // Splits uploadFileData into pieces of at most 256 chars, each sent as "at" plus
                // the piece; 600 chars give pieces of 256, 256 and 88.
                int length = 256;
                List<string> files = new List<string>();
                for (int i = 0; i < uploadFileData.Length; i += length)
                {
                    files.Add("at" + uploadFileData.Substring(i , uploadFileData.Length - i > length ? length : uploadFileData.Length - i));
                }
                sysData.SendCommandOnBackground(files, null, null);
                uploadingFlag = false;
            }
            else if (DumpHelper.StartWithMap.Count > 0)
            {
                foreach (string key in DumpHelper.StartWithMap.Keys)
                {
                    // Keys starting with '$' are skipped because "$" lines are handled above; only
                    // data-type keys that this line begins with pass it to DealDumpData.
                    if (key[0] == '$' || !line.StartsWith(key))
                        continue;//指令的,排除掉,只要数据类型的
                    DealDumpData(line);
                }
            }

            // While a dump session is open, a line whose trimmed end is "CMD OK" closes it and
            // tells the user the refresh has finished.
            if (dumpStartedFlag && line.TrimEnd().EndsWith("CMD OK"))//最后一行数据
            {
                dumpStartedFlag = false;
                MyMessageBox.Show(Language.GetValue("Message", "RefreshCompleted"), Language.GetValue("Message", "Message"), 5);
            }
        }

        /// <summary>
        /// Matches a reply with no separator, letters or underscores followed by digits: "$IOREAD5"
        /// gives name "IOREAD" and value "5".
        /// </summary>
        public static readonly Regex regex = new Regex(@"^\$([A-Za-z_]+)([0-9]+)$");
        private void UpdateReceivedDataUI(byte[] bytes)
        {
            // Decodes with Encoding.Default; the result goes through the string overload below.
            UpdateReceivedDataUI(Encoding.Default.GetString(bytes));//这样解析对于中文多字节有问题,但字节串口时直接显示十六进制代码,不进行文字编码
        }

        private void UpdateReceivedDataUI(string str)
        {
            // Invoke runs the append on the control's UI thread and blocks the caller until it is
            // done.
            this.Invoke(new EventHandler(delegate//同界面交互
            {
                lock (textReceived)
                {
                    textReceived.AppendText(str);

                    // Scrolls only when auto-scroll is on and the text holds a "\r", so partial
                    // chunks do not move the view.
                    if (cbAutoScroll.Checked && str.Contains(LR))
                    {
                        textReceived.SelectionStart = textReceived.Text.Length;
                        textReceived.ScrollToCaret();
                    }
                }
            }));
        }

        private string AutoAddHeadEndFlag(string data)
        {
            /*
             * 自动添加指令头尾标记 
             * 不是数字开头的,自动添加%
             */
            Regex regex = new Regex(REGEX_NUMBER);
            if (!regex.IsMatch(data))
            {
                if (cbAddCmdFlag.Checked)//帮助智能添加指令开始/结束标志
                {
                    if (!data.StartsWith("%"))
                    {
                        data = "%" + data;
                    }
                    if (!data.EndsWith(LRLN))
                    {
                        data = data + LRLN;
                    }
                }
            }
            return data;
        }

        private void DealDumpData(string line)
        {


            // One received line may hold several replies separated by "\r"; each non-empty piece
            // is parsed on its own.
            string[] multiCmd = line.Split(LR[0]);
            foreach (var oneLine in multiCmd)
            {
                if (string.IsNullOrEmpty(oneLine))
                    continue;
                // Every non-empty piece is passed to DumpHelper.DumpStartWithData before it is
                // split into a name and a value.
                DumpHelper.DumpStartWithData(oneLine);
                string[] oneCmd = new string[2];
                //比如:$GPSINTERVAL 300 和 $IOREAD560,0这两个的位置不知道哪个是$指令
                int spaceIndex = oneLine.IndexOf(' ');
                // The positions of the space and the comma decide the split: "$GPSINTERVAL 300"
                // has only a space, while "$IOREAD560,0" has only a comma, at index 10.
                int commaIndex = oneLine.IndexOf(',');
                try
                {
                    // "$IMEI:" replies carry everything after the first colon as the value.
                    if (oneLine.StartsWith("$IMEI:"))
                    {
                        oneCmd[0] = "IMEI";
                        oneCmd[1] = oneLine.Substring(oneLine.IndexOf(":") + 1);
                    }
                    else if (oneLine.StartsWith("*IOIS") || oneLine.StartsWith("*IOOS") || oneLine.StartsWith("*AINC") || oneLine.StartsWith("*ADC_EN"))
                    {
                        // These star-prefixed replies drop the star and split on spaces: "*IOIS 1
                        // 2" gives {"IOIS","1","2"}, and only the first two entries reach
                        // DumpData.
                        oneCmd = oneLine.Substring(1).Split(' ');
                    }
                    else if (spaceIndex == -1 && commaIndex == -1)
                    {
                        //没有空格
                        var match = regex.Match(oneLine);
                        // With no match, both groups are empty strings, so DumpData receives two
                        // empty values rather than an exception.
                        oneCmd[0] = match.Groups[1].ToString();
                        oneCmd[1] = match.Groups[2].ToString();
                    }
                    else if ((spaceIndex != -1 && commaIndex == -1) || (spaceIndex != -1 && commaIndex > spaceIndex))//只有空格或者都有但空格在逗号前面
                    {
                        //空格分割
                        oneCmd[0] = oneLine.Substring(0, oneLine.IndexOf(' ')).Replace("$", string.Empty);
                        oneCmd[1] = oneLine.Substring(oneLine.IndexOf(' ') + 1);
                        if (oneCmd[0].Equals("UARTEVENT"))//串口和点火器,增加控制UI
                        {
                            // A "$UARTEVENT" reply updates the debug check box, ticking it only
                            // when the value is "1".
                            UpdateUIData(cbUartEvent, oneCmd[1]);
                        }
                    }
                    else
                    {
                        //逗号分割
                        oneCmd[0] = oneLine.Substring(0, oneLine.IndexOf(',')).Replace("$", "");
                        oneCmd[1] = oneLine.Substring(oneLine.IndexOf(',') + 1);
                    }
                    // DumpData is run on the UI thread through Invoke.
                    this.Invoke(new Action(() => { DumpHelper.DumpData(oneCmd[0], oneCmd[1]); }));
                }
                catch(Exception exp)
                {
                    // An exception from any one piece shows a warning, and the loop moves on to
                    // the next piece.
                    ShowMessage(exp.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void UpdateUIData(Control view, string data)
        {
            this.Invoke(new Action(() =>
            {
                UpdateUIDataNoInvoke(view, data);
            }));
        }

        private string GetCmdEncodingValue(string data, bool isTextValue = false, bool toUcs = false)
        {
            if (DumpHelper.IsTextNeedTranscode && isTextValue)
                return toUcs ? MyTools.TanscodeToUCS2(data) : MyTools.Ucs2ToString(data);
            return data;
        }

        /// <summary>
        /// Writes a value into a control according to its type: rich text appends, text boxes and
        /// labels replace, check boxes tick on "1", and combo boxes select an index. It must run on
        /// the UI thread, so other threads reach it through UpdateUIData.
        /// </summary>
        private void UpdateUIDataNoInvoke(object view, string data)
        {
            if (view is RichTextBox)
            {
                (view as RichTextBox).AppendText(data);
            }
            else if (view is TextBox)
            {
                (view as TextBox).Text = data;
            }
            else if (view is ComboBox)
            {
                int i = 0;
                try
                {
                    // Keeps only the part before the first colon: "3:High" becomes "3".
                    data = data.Split(':')[0];
                    ComboBox comboBox = view as ComboBox;
                    // If the combo shows "number:label" items, the index is that of the first item
                    // starting with "3:"; otherwise the value is taken as the index itself.
                    if (new Regex(@"^([0-9]+):[\D.]*").IsMatch(comboBox.Text))
                    {
                        for (int ii = 0; ii < comboBox.Items.Count; ii++)
                        {
                            if (comboBox.Items[ii].ToString().StartsWith(data + ":"))
                            {
                                i = ii;
                                break;
                            }
                        }
                    }
                    else
                    {
                        i = int.Parse(data);
                    }
                }
                catch
                { }
                // A parse failure leaves the index at 0, and an index that is not below the item
                // count leaves the selection unchanged.
                if ((view as ComboBox).Items.Count > i)
                {
                    (view as ComboBox).SelectedIndex = i;
                }
            }
            else if (view is CheckBox)
            {
                (view as CheckBox).Checked = data.Equals("1");
            }
            else if (view is Label)
            {
                (view as Label).Text = data;
            }else if(view is ListViewItem.ListViewSubItem)
            {
                (view as ListViewItem.ListViewSubItem).Text = data;
            }
        }

        private int currentQueryIndex = 0;
        /// <summary>
        /// Each click highlights every match in red, updates the count and moves to the next hit
        /// after currentQueryIndex; an exception resets the search to the start.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string text = this.textQuery.Text;
                int count = CommonLib.MyCallanixTools.ChangeQueryStringColor(this.textReceived, text, Color.Red, true);
                currentQueryIndex = CommonLib.MyCallanixTools.GotoQueryTextPosition(this.textReceived, text, currentQueryIndex, true);
                this.ChangeQueryCount(count);
            }
            catch
            {
                currentQueryIndex = 0;
            }
        }

        private void ChangeQueryCount(int count)
        {
            lblQueryCount.Text = MyTool.Language.GetValue("Main", lblQueryCount.Name) + count;
        }

        /// <summary>
        /// A right-click removes the highlighting by recoloring text black and resets the count to
        /// zero.
        /// </summary>
        private void BtnQuery_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ChangeQueryCount(0);
                CommonLib.MyCallanixTools.ChangeQueryStringColor(this.textReceived, null, Color.Black, true);
            }
        }

        private void TextQuery_TextChanged(object sender, EventArgs e)
        {
            // New search text restarts the search from the first match.
            currentQueryIndex = 0;
        }

        private void ChangeDataFormat(Control box, bool hex)
        {
            if (hex)
            {
                box.Text = MyTool.MyTools.ToHexString(box.Text);
            }
            else
            {
                if (MyTool.MyTools.IsHexString(box.Text))
                { 
                    box.Text = Encoding.Default.GetString(MyTool.MyTools.HexStringToBytes(box.Text));
                }
                else
                {
                    box.Text = "";
                }
            }
        }

        private void LabelComRecv_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the label shows or hides the search box, button and count together,
            // all following the button's current visibility.
            this.btnQuery.Visible = this.lblQueryCount.Visible = this.textQuery.Visible = !this.btnQuery.Visible;
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        private void ComTool_Load(object sender, EventArgs e)
        {
            // Fills the host's container, and menu captions are localized once the control has
            // loaded.
            this.Dock = DockStyle.Fill;
            LoadLanguage();
        }

        private void LoadLanguage()
        {
            for (int i = 0; i < textRecvMenu.Items.Count; i++)
            {
                // Each menu item's caption is looked up by its Name under this namespace's
                // language section.
                textRecvMenu.Items[i].Text = MyTool.Language.GetValue(this.GetNamespaceName(), textRecvMenu.Items[i].Name);
            }
        }

        private void BtnClearRecv_Click(object sender, EventArgs e)
        {
            textReceived.Clear();
        }

        private void BtnClearSend_Click(object sender, EventArgs e)
        {
            textSend.Clear();
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            // With the flag box on, the text goes through RtuCmd.DealTextToRtuCmdList and is sent
            // in the background; otherwise it is sent as a raw string.
            if (cbAddCmdFlag.Checked)
            {
                sysData.SendCommandOnBackground(RtuCmd.DealTextToRtuCmdList(textSend.Text, cbAddCmdFlag.Checked), null, null);
            }
            else
            {
                sysData.SendString(textSend.Text);
            }
        }

        private void CbUartEvent_CheckedChanged(object sender, EventArgs e)
        {
            // Sends "UARTEVENT1" when checked and "UARTEVENT0" when cleared.
            sysData.SendRtuCommand("UARTEVENT" + (cbUartEvent.Checked ? 1 : 0));
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyTools.CopyToClipboard(textReceived.Text);
        }

        private void 保存到文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (textReceived.Text.Length > 0)
            { 
                try
                {
                    MyFile.CreateFolderIfNotExists("logs");
                    // The file name is the current time to the minute, for example
                    // logs/yyyyMMddHHmm.txt, written as UTF-8; nothing is saved when the box is
                    // empty.
                    string path = "logs/" + MyTools.GetNowDateString("yyyyMMddHHmm") + ".txt";
                    MyFile.Write(path, textReceived.Text, false, Encoding.UTF8);
                    MyTools.ShowMsgBox(path, Language.GetValue("Message", "Message"));
                }
                catch (Exception exp)
                {
                    MyTools.ShowMsgBox(exp.Message, Language.GetValue("Message", "Message"));
                }
            }
        }

        private void 打开文件目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MyTools.OpenFolder("logs");
            }
            catch (Exception exp)
            {
                MyTools.ShowMsgBox(exp.Message, Language.GetValue("Message", "Message"));
            }
        }

        private delegate DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Shows a message box on the UI thread through Invoke and returns the button pressed; on
        /// any exception it returns DialogResult.None.
        /// </summary>
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;
            try
            {
                object o = this.Invoke(new MessageBoxShow(MessageBoxShowF), text, caption, buttons, icon);
                if (o != null)
                    result = (DialogResult)o;
            }
            catch
            {
            }
            return result;
        }

        private DialogResult MessageBoxShowF(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        private void 切换可编辑状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textReceived.ReadOnly = !textReceived.ReadOnly;
        }

        private void 进制显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flipping the check box's state raises CbRecvHex_CheckedChanged, which converts the
            // text already shown; the box is visible only while hex mode is on.
            RecvHex = !cbRecvHex.Checked;
            cbRecvHex.Visible = cbRecvHex.Checked = RecvHex;
        }

        private void CbRecvHex_CheckedChanged(object sender, EventArgs e)
        {
            lock (textReceived)
            {
                RecvHex = cbRecvHex.Checked;
                //转换数据格式,无论现在是哪一种,需要按照转换的状态来解析.如果转换失败,则不转换
                string lineStr;
                int lineLength = 0;
                // Rewrites the text line by line under the same lock the append path uses. Each
                // line is selected from its first char index over its old length and then
                // replaced, and in text mode lines that are not hex are written back unchanged.
                for (int i = 0; i < textReceived.Lines.Length; i++)//可能是耗时的
                {
                    lineStr = textReceived.Lines[i];
                    lineLength = lineStr.Length;
                    if (RecvHex)//转成16进制
                    {
                        lineStr = MyTool.MyTools.ToHexString(System.Text.Encoding.Default.GetBytes(lineStr), true);
                    }
                    else if (MyTool.MyTools.IsHexString(lineStr))
                    {
                        lineStr = Encoding.Default.GetString(MyTool.MyTools.HexStringToBytes(lineStr));
                    }
                    textReceived.SelectionStart = textReceived.GetFirstCharIndexFromLine(i);
                    textReceived.SelectionLength = lineLength;
                    textReceived.SelectedText = lineStr;
                }
            }
        }

        private bool uploadingFlag = false;
        private string uploadFileData = null;
        private void BtnUploadFile_Click(object sender, EventArgs e)
        {
            MyTool.MyTools.ShowMsgBox("Can't use!", "");
        }

        private void btnSyncTime_Click(object sender, EventArgs e)
        {
            // Sends "SETTIME" followed by the local time as two-digit fields in the order
            // year,month,day,hour,minute,second.
            sysData.SendRtuCommand("SETTIME" + MyTool.MyTools.GetNowDateString("yy,MM,dd,HH,mm,ss"));
        }
    }
}
