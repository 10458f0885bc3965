/*
 * Configures a serial-connected device from a Windows Forms window. The user picks a COM port and
 * connects; the app then reads the device settings, edits them in a grid, writes them back, saves
 * or loads them as a text file, and runs signal, link, factory-reset and reboot commands. The
 * sysData object is the shared store: ReadData, file import and cell edits write into it,
 * tvSysPara_AfterSelect builds grid rows from it, and makeCmdList turns grid values back into it
 * and then into "@KEY=value" lines for both download and export. All device traffic goes through
 * sendRecvCom, which writes one command and reads one reply line, with values taken from the field
 * after the first semicolon. tspConnect_Click has to succeed first, because it opens the port,
 * sets CR as the line ending and enables the download, upload, signal and reset buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;


namespace SMS_Utility
{
    public partial class frmMain : Form
    {

        //==================== bsp define ====================
        public static string UtilityVersion = "GTP-541M VSPE Utility Ver1.00";
        public static string fwVer = "unknow";
        public static string VIP_Header = "127.0.20.";
        //==================== bsp define ====================



        //======== 建構系統功能設定變數的資料結構 =====================
        public class SystemData
        {
            /// <summary>
            /// Holds "0", "1" or "2" after DefaultData and makeCmdList, but ReadData stores the
            /// display text ("VSPE Client" and so on) and data2Ram stores whatever the combo shows.
            /// tvSysPara_AfterSelect accepts both forms, because it maps the digits to text and
            /// leaves text unchanged.
            /// </summary>
            public string vspeMode;         //VSPE Client, Pair Client, Pair Server
            public string serverIP;         //server IP
            public string port;             //server IP Port
            /// <summary>
            /// Kept as text like every other field here. The grid check in CheckDataValid allows
            /// 1~3600, while checkData, used on file import, allows 10~65535.
            /// </summary>
            public string heartbeat;        //heart time, unit:sec, 1~3600
            //-------------------------------
            public string comdatabaud;      //2400 ~ 115200
            public string comdatabit;      //7 ~ 8
            /// <summary>
            /// Stored in the device's one-letter form N, O or E. tvSysPara_AfterSelect shows it as
            /// none/odd/even, and makeCmdList maps the word back to the letter before sending.
            /// </summary>
            public string comdatapty;      // none, odd, even
            public string comdatasbt;      // 1~ 2
            //-------------------------------
            public string pincode;          // 4 digit number
            public string apn;
            /// <summary>
            /// The modem user and password may be empty; CheckDataValid and makeCmdList treat a
            /// null grid cell for them as an empty string.
            /// </summary>
            public string modemusr;
            public string modempwd;
            
            //======== 建構子：設定函數的初始值 ============================
            public SystemData()
            {
                // All fields start null. frmMain_Load fills them through DefaultData before it
                // selects the tree node that builds the grid, and the grid code calls ToString on
                // every value.
                ;
            }
        }

        /// <summary>
        /// The single in-memory copy of the settings, shared by the grid, the device read/write
        /// code and the file import/export.
        /// </summary>
        public SystemData sysData = new SystemData();

        private ResourceManager rm;
        public String strLanguage;
        public string strLanguageCode;

        //檢查id用的，distrib id
        private int[][] numbers = new int[][]
        {
            new int[] { 2, 3, 4 },
            new int[] { 5, 6, 7, 8, 9}
        };
        
        /// <summary>
        /// Indexed as [port][row][name, value, note, cmd head]; there is one port with five rows:
        /// port name, baud, data bit, parity, stop bit. The field is static, so every frmMain
        /// instance sees the same table. DefaultData and ReadData overwrite column 1 of rows 1-4,
        /// and the COM1 tree node shows this table as read-only rows.
        /// </summary>
        private static string[][][] strRS232 = new string[][][]  {

                                                                                //strComSetPara[com port 數][設定的參數數][參數,設定值,限制說明(-0.10), cmd Head ]           
                 //Port #1
                new string[][] {
                    new string[] {"Port","COM1         ", "Read Only",""},
                    new string[] {"Baudrate", "115200" , "Read Only", ""},
                    new string[] {"Data Bit", "8" , "Read Only", ""},
                    new string[] {"Parity Bit", "none", "Read Only", ""},
                    new string[] {"Stop Bit","1", "Read Only", ""}
                 }//end of Port #1

            };  //ed of strRS232[] = new string[][][] 

        //-----------------------------
        public int stdTimeout = 3000;
        /// <summary>
        /// Used only by LinkTest_Click. Every other command uses stdTimeout, which tspConnect_Click
        /// also makes the port's ReadTimeout.
        /// </summary>
        public int stdTimeoutlinktest = 5143;
        /// <summary>
        /// makeCmdList reallocates this array with 20 slots and fills the first twelve. Download
        /// and export skip the null slots, and the download progress bar uses the full length of 20
        /// as its maximum.
        /// </summary>
        public string[] sendCmdList = new string[20];   //記住需要同時發送的指令

        //-----------------------------
        string CurrentPrjName = "";
        /// <summary>
        /// CurrentPrjName and CurrentPrjPath are set by save and open. The path keeps its trailing
        /// backslash.
        /// </summary>
        string CurrentPrjPath = "";
        /// <summary>
        /// dgcobParts and strItem are scratch objects that tvSysPara_AfterSelect replaces on each
        /// loop pass, so that each combo cell gets its own cell object and item list.
        /// </summary>
        private DataGridViewComboBoxCell dgcobParts = new DataGridViewComboBoxCell();
        List<string> strItem = new List<string>();

        //=========================== 系統功能 ============================
        //-------------------------------
        public frmMain()
        {
            //以系統預設語言為初始語言：下拉選單會用到此變數
            this.strLanguage = this.strLanguageCode = Properties.Settings.Default .DefaultLang ;

            //初始化form的元件
            InitializeComponent();
           
            //支援多國語言
            rm = new ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

            //取得utility的元件編號，並顯示在標題上
            this.Text = UtilityVersion;

        }


        //-------------------------------
        private void frmMain_Load(object sender, EventArgs e)
        {
            //取得設備清單，並列在下拉式選單中
            tscbCOM_DropDown(sender, e);

            //設定serial comport參數初始值：RS232, 一般為 115200, NONE, 1, 8, 
            serialPort1.BaudRate = 115200;
            // tspConnect_Click sets these same line settings again just before Open, and it
            // replaces this 6000 ms timeout with stdTimeout.
            serialPort1.Parity = System.IO.Ports.Parity.None;
            serialPort1.StopBits = System.IO.Ports.StopBits.One;
            serialPort1.DataBits = 8;
            serialPort1.ReadTimeout = 6000;  //單位[ms]

            //欄位處理各欄位屬性設定
             DataGridView1.ReadOnly = false;              //因為裡面含有下拉式選單
             // The designer marks the Value column read-only. Clearing ReadOnly on the grid and on
             // column 1 here is what lets the user edit values, and only column-1 edits reach
             // CellEndEdit.
             DataGridView1.Columns[0].ReadOnly = true;    //第一欄不可編輯
             DataGridView1.Columns[1].ReadOnly = false;   //第二欄可編輯
             DataGridView1.Columns[2].ReadOnly = true;    //第三欄不可編輯
 
             //先預設檔案，以下參數為無通訊時的預設檔案
             DefaultData();
             
            //設備部份的
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            // Selecting node 0 on the line above raises tvSysPara_AfterSelect, which builds the
            // System rows from sysData. DefaultData has to run before that, or the combo loop
            // would call ToString on null cell values and throw.
            tvSysPara.ExpandAll();
        }

        /// <summary>
        /// Puts sysData back to fixed defaults and writes the same serial values into every port
        /// entry of strRS232. sysData keeps parity as "N" and mode as "0", while strRS232 holds the
        /// display word "none", because each is shown in its own form.
        /// </summary>
        private void DefaultData()
        {
            // System Configure 
            sysData.vspeMode = "0";
            sysData.serverIP = "192.168.127.1";
            sysData.port = "11000";
            sysData.heartbeat = "10";
            sysData.comdatabaud = "115200";
            sysData.comdatabit = "8";
            sysData.comdatapty = "N";
            sysData.comdatasbt = "1";
            sysData.pincode = "1234";
            sysData.apn = "INTERNET";
            sysData.modemusr = "";
            sysData.modempwd = "";

            //Com1 (RS232)
            for (int ii = 0; ii < strRS232.Length; ii++)
            {
                //strComSetPara[com port 數][設定的參數數][參數,設定值,限制說明(-0.10), cmd Head ]           
                strRS232[ii][1][1] = "115200";  //baudrate
                strRS232[ii][2][1] = "8";      //data bit
                strRS232[ii][3][1] = "none";    //parity
                strRS232[ii][4][1] = "1";       //stop
            }
        }

        //========= 檢測連結的串列埠 ==================
        private void tscbCOM_DropDown(object sender, EventArgs e)
        {
            // Asks the system for the current port names each time the list opens, so ports that
            // have been unplugged disappear. frmMain_Load also calls this, so the list is filled
            // at start-up.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // This is a plain string sort, so "COM10" sorts before "COM2": the fourth characters
            // '1' and '2' decide the order.
            Array.Sort(ports);
            this.tscbCOM.Items.Clear();
            foreach (string port in ports)
            {
                this.tscbCOM.Items.Add(port);
            }
        }
        //選擇串列埠
        private void tsp_cobCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the status label is updated here. The port name actually opened is read from
            // tscbCOM.Text when Connect is pressed.
            lblCOMNum.Text = tscbCOM.Text;
        }


        //============================ 開啟、關閉串期埠 =========================================
        private void tspConnect_Click(object sender, EventArgs e)
        {
            string strParseMsg = "";
            string reply = null;
            tspMainProgress.Visible = false;

            // The one button toggles the connection: an open port is closed, and a closed port is
            // opened and then checked for a live device.
            if (serialPort1.IsOpen)
            {
                try
                {
                    serialPort1.Close();
                }
                catch(Exception ex)
                {
                    // If Close throws, the port state and the button text stay as they were, so
                    // the user can try again.
                    setlblCmdStatus("clear", null);
                    MessageBox.Show(ex.ToString(), "關閉COMPORT失敗");

                    return;
                }

                this.tspConnect.Text = "Connect";
                this.tsplblFWVer.Text = "FW Version";
                setlblCmdStatus("clear", null);
                // DisableConnectedFun also resets the button text and the firmware label, and it
                // unlocks the port combo for a new choice.
                DisableConnectedFun();
                tsplblPortStatus.Text = "COM Port Closed";
            }
            else
            {
                try
                {
                    //設定serial comport參數初始值：RS232, 115200, NONE, 1, 8, 
                    serialPort1.BaudRate = 115200;
                    serialPort1.Parity = System.IO.Ports.Parity.None;
                    serialPort1.StopBits = System.IO.Ports.StopBits.One;
                    serialPort1.DataBits = 8;
                    // The port's ReadTimeout is set to stdTimeout here; sendRecvCom still sets its
                    // own timeout for each read.
                    serialPort1.ReadTimeout = stdTimeout;  //單位[ms]
                    // WriteLine appends this CR to each command and ReadLine stops at it. Each
                    // command and reply in sendRecvCom is therefore exactly one CR-terminated
                    // line, and the CR itself is not part of the returned text.
                    serialPort1.NewLine = "\r";     //指令結尾必需是 CR

                    // An empty combo text makes the PortName setter throw, and a missing or busy
                    // port makes Open throw; the catch below handles both cases.
                    serialPort1.PortName = tscbCOM.Text;  //虛擬串列埠
                    serialPort1.Open();
                    // RTS and DTR are raised only after Open has succeeded.
                    serialPort1.RtsEnable = true;
                    serialPort1.DtrEnable = true;
                }
                catch (Exception ex)
                {
                    strParseMsg = "Open Com Port Fails";
                    // Splits the exception text on ':' and newlines and shows element 1, the
                    // message after the type name. For "System.IO.IOException: The port 'COM9'
                    // does not exist." element 1 is " The port 'COM9' does not exist.", which Trim
                    // then cleans up.
                    string[] strPortMsg = ex.ToString().Split(':', '\n');
                    
                    setlblCmdStatus("error", strParseMsg);
                    MessageBox.Show(strPortMsg[1].Trim(), strParseMsg);
                    return;
                }

                //開啟COM port後,檢查是否有連線
                if (sendCmd("@FWVER", "!FWVER;", ref reply, stdTimeout))
                {
                    // The reply is known to contain "!FWVER;", so there is always a field 1 after
                    // the split, and it holds the firmware version shown in the status bar.
                    string[] reps = reply.Split(';');
                    this.tsplblFWVer.Text = "FW=" + reps[1].Trim ();
                    MessageBox.Show("Connect success");
                    setlblCmdStatus("clear", null);
                    tspConnect.Text = "Disconnect";
                    tsplblPortStatus.Text = "COM Port Opened";

                    EnableConnectedFun();
                }
                else
                {
                    // The port opened, but no reply contained "!FWVER;" in time, so the port is
                    // closed again and the device buttons stay disabled.
                    serialPort1.Close();
                    strParseMsg = "Fails, Can't find the device";
                    setlblCmdStatus("error", strParseMsg);
                    MessageBox.Show(strParseMsg);
                    this.tspConnect.Text = "Connect";
                    tsplblPortStatus.Text = "COM Port Closed";
                }
            }
        }

        
        /// <summary>
        /// Returns true only when a reply line arrives and contains target anywhere inside it. For
        /// example, target "OK" matches any reply that has "OK" as a substring; a timeout or port
        /// error gives null, which counts as false.
        /// </summary>
        private bool sendCmd(string cmd, string target, int timeout)
        {
            string reply = sendRecvCom(cmd, timeout);
            if (reply == null)
                return false;

            if (reply.Contains(target))
                return true;

            return false;
        }

        /// <summary>
        /// Works the same as the overload above, but also returns the raw reply line through reply.
        /// On a timeout, reply is null and the result is false.
        /// </summary>
        private bool sendCmd(string cmd, string target, ref string reply, int timeout)
        {
            reply = sendRecvCom(cmd, timeout);
            if (reply == null)
            {
                return false;
            }

            if (reply.Contains(target))
            {
                return true;
            }
             
            return false; 
        }


        /// <summary>
        /// Locks the port combo while a port is open, so the selection cannot drift from the open
        /// port. Neither this method nor DisableConnectedFun changes the LinkTest button.
        /// </summary>
        private void EnableConnectedFun()
        {
            this.tspDownload.Enabled = true;
            this.tspUpload.Enabled = true;
            this.Resetbutton.Enabled = true;
            tspCSQ.Enabled = true;
            this.tscbCOM.Enabled = false;
            ResetDevice.Enabled = true;    
        }

        private void DisableConnectedFun()
        {
            this.tspDownload.Enabled = false;
            this.tspUpload.Enabled = false;
            this.Resetbutton.Enabled = false;
            tspCSQ.Enabled = false;
            this.tscbCOM.Enabled = true;
            this.tspConnect.Text = "Connect";
            tsplblFWVer.Text = "FW Version";
            ResetDevice.Enabled = false;
        }

        //================================= 參數設定 =================================
        private void tspDownload_Click(object sender, EventArgs e)
        {
			// Any single failure clears this flag, but the loop still sends every remaining
			// command and @SAVE, so a partial write can reach the device.
			bool bSuccess = true;

			// CheckDataValid shows a message for the first bad row and returns -1; in that case
			// nothing is sent.
			if(CheckDataValid()!=0)
				return;

            //making command list to send
            makeCmdList();

            //process bar
            tspMainProgress.Maximum = sendCmdList.Length;
            // The maximum is the array length of 20, not the twelve commands actually filled, so
            // the bar jumps to full only at the final assignment after @SAVE.
            tspMainProgress.Value = 0;
            tspMainProgress.Visible = true;


            //sending commands
            for (int ii = 0; ii < sendCmdList.Length; ii++)
            {
                // Slots 12-19 are always null after makeCmdList and are skipped without a progress
                // update.
                if (sendCmdList[ii] == null || sendCmdList[ii] == "")
                    continue;

                //sending
                if (sendCmd(sendCmdList[ii], "OK", stdTimeout))
                {
                    // The bar shows the index of the last command acknowledged with "OK". After
                    // the twelfth command (ii = 11) it stands at 11 of 20.
                    tspMainProgress.Value = ii;
                    Application.DoEvents();    //強制Windows立即顯示在console上
                }
                else
                    bSuccess = false;
            }

            // @SAVE goes out after the parameter commands, whether or not they succeeded. A
            // missing "OK" here also marks the whole download as failed.
            if (!sendCmd("@SAVE", "OK", stdTimeout))
                bSuccess = false;



            //結束
            tspMainProgress.Value = sendCmdList.Length;
            // Lets the window repaint the full bar before the blocking message box appears.
            Application.DoEvents();    //強制Windows立即顯示在console上

            if (bSuccess)
            {
                setlblCmdStatus("normal", "Download to the device success!!");
                MessageBox.Show("Download to the device success!!","Download to device");
            }
            else
            {
                setlblCmdStatus("error", "Download to the device fails!!");
                MessageBox.Show("Download to the device fails!!","Fails");
            }
        }


        //==================================== 設定檔案 IP檢查號碼和取得設定檔 ====================================
        public static bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

 
        //--------------------------------------------------------------
        private int CheckDataValid()
        {
			// it can be terminate checking when one of item of data is wrong.
			int ii = 0;

			// Walks the rows currently in the grid and checks only the rows whose column-3 command
			// head it knows. It returns -1 at the first bad value and 0 when all rows pass. On the
			// COM1 node every head is empty, so nothing is checked.
			for (ii = 0; ii < DataGridView1.Rows.Count; ii++)
			{
				int value = 0;
				string cmdHead = DataGridView1.Rows[ii].Cells[3].Value.ToString();

				if (cmdHead == "@SIP")
				{
					// A null cell means the user cleared it; that is rejected for the IP, port,
					// heartbeat, PIN and APN rows, but not for the optional modem user and
					// password rows.
					if (DataGridView1.Rows[ii].Cells[1].Value == null)
					{
                        MessageBox.Show("IP Error");
						return -1;
					}
					cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();

					if (!IsIP(cmdHead))
					{
						MessageBox.Show("IP Error");
						return -1;
					}
				}
                else if (cmdHead == "@SPORT")
                {
                    if (DataGridView1.Rows[ii].Cells[1].Value == null)
					{
                        MessageBox.Show("Port Please Input A Number (1~65535)");
						return -1;
					}

                    cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
					try
					{
						// Convert.ToInt32 throws for "abc" and for values beyond int range such as
						// "99999999999"; both cases land in the catch below.
						value = Convert.ToInt32(cmdHead);
						// 0xffff is 65535, so the accepted range is 1-65535 and "0" is rejected.
						if (value < 1 || value > 0xffff)
						{
                            MessageBox.Show("Port range Error (1~65535)");
							return -1;
						}
					}
					catch (Exception )
					{
                        MessageBox.Show("Port Please Input A Number (1~65535)");
					    return -1;
					}					
                }
                else if (cmdHead == "@HEARTBEAT")
				{
					if (DataGridView1.Rows[ii].Cells[1].Value == null)
					{
                        MessageBox.Show("HeartBeat Please Input A Number (1~3600)");
						return -1;
					}

					cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
					try
					{
						value = Convert.ToInt32(cmdHead);
						// Heartbeat in seconds must be 1-3600; for example, "0" and "3601" are
						// both rejected.
						if (value < 1 || value > 3600)
						{
							MessageBox.Show("HeartBeat range Error (1~3600)");
							return -1;
						}
					}
					catch (Exception)
					{
                        MessageBox.Show("HeartBeat Please Input A Number (1~3600)");
						return -1;
					}
				}
				else if (cmdHead == "@PINCODE")
				{
					if (DataGridView1.Rows[ii].Cells[1].Value == null)
					{
                        MessageBox.Show("Please Use '0-9'");
						return -1;
					}
					cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();

                    // The length check catches "12345" with its own message before the pattern
                    // check. An empty string passes both checks, because the pattern allows zero
                    // to four digits.
                    if (cmdHead.Length >4)
					{
                        MessageBox.Show("Pincode must less than 4 character");
						return -1;
					}

					if (!System.Text.RegularExpressions.Regex.IsMatch(cmdHead, @"^[0-9]{0,4}$"))
					{
                        MessageBox.Show("Please Use '0-9'");
						return -1;
					}
				}
				else if (cmdHead == "@APN")
				{
					if (DataGridView1.Rows[ii].Cells[1].Value == null)
					{
                        MessageBox.Show("APN Please use 'a-z', 'A-Z', '0-9', '-', '_'");
						return -1;
					}
					cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();

					// The APN may be up to 63 characters from letters, digits, '-' and '_'; an
					// empty string passes the pattern.
					if (cmdHead.Length > 63)
					{
						MessageBox.Show("APN must less than 63 character");
						return -1;
					}

					if (!System.Text.RegularExpressions.Regex.IsMatch(cmdHead, @"^[a-zA-Z0-9_-]{0,63}$"))
					{
                        MessageBox.Show("APN Please use 'a-z', 'A-Z', '0-9', '-', '_'");
						return -1;
					}

				}
				else if (cmdHead == "@MODEMUSR")   //為選擇性，可以空白也可以只有數字
				{
					// The optional modem user is treated as an empty string when the cell is null,
					// and it may be up to 31 characters.
					if (DataGridView1.Rows[ii].Cells[1].Value != null)
						cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
					else
						cmdHead = "";

					if (cmdHead.Length > 31)
					{
						MessageBox.Show("Modem User must less than 31 character");
						return -1;
					}

					if (!System.Text.RegularExpressions.Regex.IsMatch(cmdHead, @"^[a-zA-Z0-9_-]{0,31}$") && cmdHead !="")
					{
                        MessageBox.Show("Modem User Please use 'a-z', 'A-Z', '0-9', '-', '_'");
						return -1;
					}
				}
				else if (cmdHead == "@MODEMPWD")   //為選擇性，可以空白也可以只有數字
				{
					// The optional modem password follows the same rule as the user: null becomes
					// empty, and the limit is 31 characters from the same set.
					if (DataGridView1.Rows[ii].Cells[1].Value != null)
						cmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
					else
						cmdHead = "";

					if (cmdHead.Length >31)
					{
                        MessageBox.Show("Modem Password must less than 31 character");
						return -1;
					}

					if (!System.Text.RegularExpressions.Regex.IsMatch(cmdHead, @"^[a-zA-Z0-9_-]{0,31}$") && cmdHead !="")
					{
						MessageBox.Show("Modem Password Please use 'a-z', 'A-Z', '0-9', '-', '_'");
						return -1;
					}

				}

			}
			// Reached only when no checked row failed.
			return 0;
        }


        //------------------------------------------------------------
        private void makeCmdList()
        {
            // Works in two phases. First, the grid rows are copied back into sysData, with combo
            // text converted to device codes. Then sysData is rendered as twelve "@KEY=value"
            // lines in a fixed order. Download and export both call this, so they send or write
            // the same lines.
            int ii = 0;

            //===================================拿datagridview的數值給sysData====================================  
            for (ii = 0; ii < DataGridView1.Rows.Count; ii++)
            {
                // The "Com1" heading row and all COM1-node rows carry an empty head, so they match
                // no branch and leave sysData unchanged.
                string strCmdHead = DataGridView1.Rows[ii].Cells[3].Value.ToString();

                if (strCmdHead == "@VSPEMODE")
                {
                    // Maps the combo text to the device digit; for example, "Pair Client" becomes
                    // "1". Text that matches none of the three names is stored as it stands.
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();

                    if (strCmdHead == "VSPE Client")
                        strCmdHead = "0";
                    else if (strCmdHead == "Pair Client")
                        strCmdHead = "1";
                    else if (strCmdHead == "Pair Server")
                        strCmdHead = "2";

                    sysData.vspeMode = strCmdHead.Trim ();
                }

                // This chain starts with a new if, so it is tested against strCmdHead as it stands
                // after the mode branch. On the mode row that is now a digit, which matches none
                // of these keys.
                if (strCmdHead == "@SIP")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.serverIP = strCmdHead.Trim ();
                }
                else if (strCmdHead == "@SPORT")
                {
                    // The rows from here down to @PINCODE call ToString directly, so they expect a
                    // non-null cell. A cleared cell here would already have been rejected by
                    // CheckDataValid on download.
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.port = strCmdHead.Trim ();
                }
                else if (strCmdHead == "@HEARTBEAT")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.heartbeat = strCmdHead.Trim();
                }
                else if (strCmdHead == "@COMDATA1")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.comdatabaud = strCmdHead.Trim();
                }
                else if (strCmdHead == "@COMDATA2")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.comdatabit = strCmdHead.Trim();
                }
                else if (strCmdHead == "@COMDATA3")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();

                    //語系轉碼
                    if (strCmdHead == "none")
                        strCmdHead = "N";
                    else if (strCmdHead == "odd")
                        strCmdHead = "O";
                    else if (strCmdHead == "even")
                        strCmdHead = "E";

                    sysData.comdatapty = strCmdHead.Trim();
                }
                else if (strCmdHead == "@COMDATA4")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.comdatasbt = strCmdHead.Trim();
                }
                else if (strCmdHead == "@PINCODE")
                {
                    strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    sysData.pincode = strCmdHead.Trim ();
                }
                else if (strCmdHead == "@APN")
                {
                    // APN, user and password are null-safe here, so a cleared cell produces
                    // "@APN=" with an empty value.
                    if (DataGridView1.Rows[ii].Cells[1].Value != null)
                        strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    else
                        strCmdHead="";
                    sysData.apn = strCmdHead.Trim();
                }
                else if (strCmdHead == "@MODEMUSR")
                {
                    if (DataGridView1.Rows[ii].Cells[1].Value != null)
                        strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    else
                        strCmdHead = "";
                    sysData.modemusr = strCmdHead.Trim();
                }
                else if (strCmdHead == "@MODEMPWD")
                {
                    if (DataGridView1.Rows[ii].Cells[1].Value != null)
                        strCmdHead = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    else
                        strCmdHead = "";
                    sysData.modempwd = strCmdHead.Trim();
                }

            }//end of for


            
			// 拿sysData的數值給小黑板的command                                      
			ii = 0;
            //====================================dataGrid做好的資料開始傳送=================================
            sendCmdList = new string[20];   //clear
            sendCmdList[ii++] = "@VSPEMODE=" + sysData.vspeMode;       // VSPE Client, Pair Client, Pair Server                            
            sendCmdList[ii++] = "@SIP=" + sysData.serverIP;       //server IP                                     
            sendCmdList[ii++] = "@SPORT=" + sysData.port;           //server IP Port
            sendCmdList[ii++] = "@HEARTBEAT=" + sysData.heartbeat;   //heart time, unit:sec, 1~3600
            sendCmdList[ii++] = "@COMDATA1=" + sysData.comdatabaud;      //2400 ~ 115200
            sendCmdList[ii++] = "@COMDATA2=" + sysData.comdatabit;      //7 ~ 8
            sendCmdList[ii++] = "@COMDATA3=" + sysData.comdatapty;      // none, odd, even
            sendCmdList[ii++] = "@COMDATA4=" + sysData.comdatasbt;      // 1, 2
            sendCmdList[ii++] = "@PINCODE=" + sysData.pincode;         // 4 digit number
            sendCmdList[ii++] = "@APN=" + sysData.apn;             
            sendCmdList[ii++] = "@MODEMUSR=" + sysData.modemusr;        
            sendCmdList[ii++] = "@MODEMPWD=" + sysData.modempwd;        

        }



        //上傳設定值
        private void tspUpload_Click(object sender, EventArgs e)
        {
            // ReadData shows its own result message; its return value is not used.
            ReadData();
        }

        //
        public string sendGetData(string cmd, int timeout)
        {
            string strRcvMsg = sendRecvCom(cmd, timeout);
            if (strRcvMsg == null)
            {
                return null;
            }
            if (!strRcvMsg.Contains(";"))
            {
                return null;
            }
            string strTarget = strRcvMsg.Split(';')[1].Trim();
            return strTarget;
        }

        //傳輸讀取而且顯示在datatable上
        private void sendFillTab(string cmd, int timeout)
        {
            // Adds a three-cell row: the command, the trimmed field after the first semicolon of
            // its reply, and an empty note.
            string strRcvMsg = sendRecvCom(cmd, timeout);
            string[] strRcv = strRcvMsg.Split(';');
            DataGridView1.Rows.Add(cmd, strRcv[1].Trim (), "");  // commands,read back the value and show on the grid
        }

        //Exit
        private void tspExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //==================== ui func. =====================
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

            // Pushes the combo choice into the cell value at once, instead of when the cell loses
            // focus, so the mode test below sees the new selection.
            DataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // On the System node, row 0 is the mode and row 3 is the heartbeat, and the heartbeat
            // can be edited only in "Pair Client" mode. On the COM1 node, row 0 holds the port
            // name, no branch matches, and nothing changes.
            if (DataGridView1.Rows[0].Cells[1].Value.ToString() == "VSPE Client")
            {
                DataGridView1.Rows[3].ReadOnly = true;
            }
            else if (DataGridView1.Rows[0].Cells[1].Value.ToString() == "Pair Client")
            {
                DataGridView1.Rows[3].ReadOnly = false;
            }
            else if (DataGridView1.Rows[0].Cells[1].Value.ToString() == "Pair Server")
            {
                DataGridView1.Rows[3].ReadOnly = true;
            }

            DataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        /// <summary>
        /// Rebuilds the whole grid for the selected node. The System rows are added in a fixed
        /// order (0 mode, 1 IP, 2 port, 3 heartbeat, 4 PIN, 5 APN, 6 user, 7 password, 8 "Com1"
        /// heading, 9-12 baud, data, parity, stop), and the combo loop and the dirty-state handler
        /// both rely on those indices.
        /// </summary>
        private void tvSysPara_AfterSelect(object sender, TreeViewEventArgs e)
        {
			int ii=0;

			if (tvSysPara.SelectedNode == null)
                return;

            // Clears the rows first, so switching nodes never mixes the rows of the two views.
            this.DataGridView1.Rows.Clear();

            if (tvSysPara.SelectedNode.Name == "System")
            {
                // The mode value is added raw, as a digit or as text; the loop below turns it into
                // a combo cell showing the text.
                DataGridView1.Rows.Add(new object[] { "Mode", sysData.vspeMode, "", "@VSPEMODE" });
                DataGridView1.Rows.Add(new object[] { "Server IP", sysData.serverIP, "", "@SIP" });
                DataGridView1.Rows.Add(new object[] { "Server Port", sysData.port, "", "@SPORT" });
                DataGridView1.Rows.Add(new object[] { "Heartbeat Time", sysData.heartbeat, "1~3600 Second", "@HEARTBEAT" });
                DataGridView1.Rows.Add(new object[] { "PIN code", sysData.pincode, "default=1234 , Max Len=4", "@PINCODE" });
                DataGridView1.Rows.Add(new object[] { "APN", sysData.apn, "Max Len = 63", "@APN" });
                DataGridView1.Rows.Add(new object[] { "Modem User", sysData.modemusr, "Max Len = 31", "@MODEMUSR" });
                DataGridView1.Rows.Add(new object[] { "Modem Password", sysData.modempwd, "Max Len = 31", "@MODEMPWD" });

                // COM port 1 Dataingrid
                DataGridView1.Rows.Add(new object[] { "Com1", "", "","" });
                DataGridView1.Rows.Add(new object[] { "ComPort baudrate", sysData.comdatabaud, "baudrate = 2400 ~ 115200 ", "@COMDATA1" });
                DataGridView1.Rows.Add(new object[] { "ComPort Data Bit", sysData.comdatabit, "Data Bit = 7 ~ 8 ", "@COMDATA2" });
                DataGridView1.Rows.Add(new object[] { "ComPort Parity Bit", sysData.comdatapty, "Parity = none,odd,even ", "@COMDATA3" });
                DataGridView1.Rows.Add(new object[] { "ComPort Stop Bit", sysData.comdatasbt, "Stop Bit = 1 ~ 2 ", "@COMDATA4" });


                //setting Mode item for cob style
                ii = 0;   //First row is Mode type
                // Goes through all 13 System rows. Rows 1-7 get no branch and stay plain text
                // cells, row 8 is only tinted, and rows 0 and 9-12 are replaced with combo cells.
                for (ii = 0; ii < 13; ii++)
                {
                    // A new cell and a new item list on every pass, because one cell object can
                    // occupy only one grid position.
                    dgcobParts = new DataGridViewComboBoxCell();// Declaration of the second ComboBox
                    strItem = new List<string>();  // Reset for cob item

                    // Every row's value must be non-null here; that is why sysData has to be
                    // filled before the System node is shown.
                    string itemCell = DataGridView1.Rows[ii].Cells[1].Value.ToString();
                    
                    //setting Mode combobox
                    if (ii == 0)
                    {
                        strItem.Add("VSPE Client");
                        strItem.Add("Pair Client");
                        strItem.Add("Pair Server");
                        dgcobParts.Items.AddRange(strItem.ToArray());

                        // Converts the stored digit to combo text, and sets the heartbeat row's
                        // lock to match the mode, the same way the dirty-state handler does later.
                        // A value that is already text passes through unchanged.
                        if (itemCell == "0")
                        {
                            itemCell = "VSPE Client";
                            DataGridView1.Rows[3].ReadOnly = true;
                        }
                        else if (itemCell == "1")
                        {
                            itemCell = "Pair Client";

                            //為了顯示正確的設定畫面
                            DataGridView1.Rows[3].ReadOnly = false;
                        }
                        else if (itemCell == "2")
                        {
                            itemCell = "Pair Server";
                            DataGridView1.Rows[3].ReadOnly = true;
                        }

                        dgcobParts.Value = itemCell;
                        // Replaces the plain text cell in column 1 of the mode row with the combo
                        // cell.
                        DataGridView1[1, ii] = dgcobParts;    //add combobox in 2 row of the grid view      
                        continue;
                    }

                    // Row 8 is the "Com1" heading with empty value and head. It is only tinted;
                    // its value cell stays a plain text cell, like the rows below it.
                    if (ii == 8)    //COM port setting 
                    {
                        DataGridView1.Rows[ii].DefaultCellStyle.BackColor = Color.LightGray;
                        continue;
                    }

                    //for COM port setting
                    if (ii == 9)
                    {
                        // The cell is placed before its items are added; it is the same object, so
                        // the items added below still show in the grid.
                        DataGridView1[1, ii] = dgcobParts;
                        //setting baudrate combobox
                        strItem.Add("2400");
                        strItem.Add("4800");
                        strItem.Add("9600");
                        strItem.Add("19200");
                        strItem.Add("38400");
                        strItem.Add("57600");
                        strItem.Add("115200");
                        dgcobParts.Items.AddRange(strItem.ToArray());
                        // The stored baud text, for example "115200", becomes the selected combo
                        // item.
                        dgcobParts.Value = itemCell;
                        DataGridView1.Rows[ii].DefaultCellStyle.BackColor = Color.LightGray;
                        continue;        
                    }
                    else if (ii == 10)
                    {
                        DataGridView1[1, ii] = dgcobParts;
                        //data bit
                        strItem.Add("7");
                        strItem.Add("8");
                        dgcobParts.Items.AddRange(strItem.ToArray());
                        dgcobParts.Value = itemCell;
                        DataGridView1.Rows[ii].DefaultCellStyle.BackColor = Color.LightGray;
                        continue;
                    }
                    else if (ii == 11)
                    {
                        DataGridView1[1, ii] = dgcobParts;
                        //parity
                        strItem.Add("none");
                        strItem.Add("odd");
                        strItem.Add("even");
                        dgcobParts.Items.AddRange(strItem.ToArray());

                        // The device letter is mapped to the combo word; for example, "E" becomes
                        // "even". Anything else passes through unchanged.
                        if (itemCell == "N")
                            itemCell = "none";
                        else if (itemCell == "O")
                            itemCell = "odd";
                        else if (itemCell == "E")
                            itemCell = "even";

                        dgcobParts.Value = itemCell;
                        DataGridView1.Rows[ii].DefaultCellStyle.BackColor = Color.LightGray;
                        continue;
                    }
                    else if (ii == 12)
                    {
                        DataGridView1[1, ii] = dgcobParts;
                        //stop bit
                        strItem.Add("1");
                        strItem.Add("2");
                        dgcobParts.Items.AddRange(strItem.ToArray());
                        dgcobParts.Value = itemCell;
                        DataGridView1.Rows[ii].DefaultCellStyle.BackColor = Color.LightGray;
                        continue;
                    }

                }//end of for()

                // Mono inserts the combo cells above instead of replacing the old ones. Drop the
                // pushed-aside cell (column 2) where a row has more cells than columns; none on .NET.
                foreach (DataGridViewRow row in DataGridView1.Rows) if (row.Cells.Count > DataGridView1.Columns.Count) row.Cells.RemoveAt(2);

            }//end of if(tvSysPara.SelectedNode.Name == "System")

            // Lists the five entries of port 0 from strRS232. Each entry's note is "Read Only", so
            // every row is tinted and locked, and all their command heads are empty, so validation
            // and makeCmdList pass over them.
            if (tvSysPara.SelectedNode.Name == "COM1")
            {
                //談串連結阜的參數
                int cc = 0,bb=0;
                for (cc = 0, bb=0; bb < strRS232[cc].Length; bb++)
                {
                    DataGridView1.Rows.Add(new object[] {strRS232 [cc][bb][0], strRS232 [cc][bb][1], strRS232 [cc][bb][2], strRS232 [cc][bb][3] });
                    if (strRS232[cc][bb][2] == "Read Only")
                    {
                        DataGridView1.Rows[DataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGray;
                        DataGridView1.Rows[DataGridView1.Rows.Count - 1].ReadOnly = true;
                    }
                }
            }

 
        }


        //==========================讀取設定值 =======================
        public int ReadData()
        {
            // Reads each setting from the device in turn and moves the progress bar across a 0-150
            // range. A failed query clears bSuccess, leaves that sysData field at its previous
            // value, and moves on to the next query. The method's only return is 0.
            string strTarget;
            bool bSuccess = true;   //all task is success.


            //process bar
            tspMainProgress.Maximum = 150;
            tspMainProgress.Value = 0;
            tspMainProgress.Visible = true;

            //模式
            strTarget = sendGetData("@VSPEMODE", stdTimeout);
            // The device digit becomes the display text. An unknown digit leaves vspeMode
            // unchanged, but the query still counts as a success.
            if (strTarget == null)
                bSuccess = false;
            else
            {
                if (strTarget == "0")
                    this.sysData.vspeMode = "VSPE Client";
                else if (strTarget == "1")
                    this.sysData.vspeMode = "Pair Client";
                else if (strTarget == "2")
                    this.sysData.vspeMode = "Pair Server";
            }
            tspMainProgress.Value = 10;
            Application.DoEvents();   //強制Windows立即顯示在console上


            //Server IP
            strTarget = sendGetData("@SIP", stdTimeout);
            if (strTarget == null)
                bSuccess = false;
            else
                this.sysData.serverIP = strTarget;
            tspMainProgress.Value = 10;
            Application.DoEvents();   //強制Windows立即顯示在console上


            strTarget = sendGetData("@SPORT", stdTimeout);
            // A port of "0" counts as a failure and is not stored. A reply that is not a number
            // makes Convert.ToInt32 throw out of ReadData, because there is no catch here.
            if (strTarget == null)
                bSuccess = false;
            else if (System.Convert.ToInt32(strTarget) == 0)   //
                bSuccess = false;
            else
                this.sysData.port = strTarget;
            tspMainProgress.Value = 20;
            Application.DoEvents();   //強制Windows立即顯示在console上
            

            // server socket heart beat time
            strTarget = sendGetData("@HEARTBEAT", stdTimeout);
            // The heartbeat is handled the same way: "0" is counted as a failure, and a
            // non-numeric reply throws out of the method.
            if (strTarget == null)
                bSuccess = false;
            else if (System.Convert.ToInt32(strTarget) == 0)
                bSuccess = false;
            else
                this.sysData.heartbeat = strTarget;
            tspMainProgress.Value = 30;
            Application.DoEvents();   //強制Windows立即顯示在console上
        

            //Com1 parameters
            string cmdStr0 = sendRecvCom("@COMDATA1", stdTimeout);
            // One reply carries all four serial fields. "!COMDATA1;115200;8;N;1" splits into [1]
            // "115200", [2] "8", [3] "N", [4] "1", so the reply needs at least five fields.
            if (cmdStr0 != null && cmdStr0.Contains("!COMDATA1;"))
            {
                string[] strReply0 = cmdStr0.Split(';');

                //COM port 1
                int cc = 0;   //Port number
                // sysData keeps the device's raw forms, while strRS232 below gets the display
                // forms shown on the COM1 node.
                sysData.comdatabaud = strReply0[1];
                sysData.comdatabit = strReply0[2];
                sysData.comdatapty = strReply0[3];
                sysData.comdatasbt = strReply0[4];
                //
                strRS232[cc][1][1] = strReply0[1];  
                strRS232[cc][2][1] = strReply0[2];   //data bit
                // Any parity other than N, O or E is shown as none, and any stop-bit value other
                // than "2" is shown as "1".
                if (strReply0[3] == "N")            //parity
                    strRS232[cc][3][1] = "none";
                else if (strReply0[3] == "O")
                    strRS232[cc][3][1] = "odd";
                else if (strReply0[3] == "E")
                    strRS232[cc][3][1] = "even";
                else
                    strRS232[cc][3][1] = "none";    //set default is none
                if (strReply0[4].Trim() == "2")                   //stop bit
                    strRS232[cc][4][1] = "2";
                else
                    strRS232[cc][4][1] = "1";    
                //
            }
            else
                bSuccess=false;

                
            tspMainProgress.Value = 100;
            Application.DoEvents();   //強制Windows立即顯示在console上

            //PIN
            strTarget = sendGetData("@PINCODE", stdTimeout);
            if (strTarget == null)
                bSuccess = false;
            else
                this.sysData.pincode = strTarget;
            tspMainProgress.Value = 120;
            Application.DoEvents();   //強制Windows立即顯示在console上

            //APN
            strTarget = sendGetData("@APN", stdTimeout);
            if (strTarget == null)
                bSuccess = false;
            else
                this.sysData.apn = strTarget;
            tspMainProgress.Value = 130;
            Application.DoEvents();   //強制Windows立即顯示在console上

            //MODEMUSR
            strTarget = sendGetData("@MODEMUSR", stdTimeout);
            if (strTarget == null)
                bSuccess = false;
            else
                this.sysData.modemusr = strTarget;
            tspMainProgress.Value = 140;
            Application.DoEvents();   //強制Windows立即顯示在console上

            //MODEMPWD
            strTarget = sendGetData("@MODEMPWD", stdTimeout);
            if (strTarget == null)
                bSuccess = false;
            else
                this.sysData.modempwd = strTarget;
            tspMainProgress.Value = 150;
            Application.DoEvents();   //強制Windows立即顯示在console上
            // The message reports the combined result of all queries, and the grid is then rebuilt
            // below whether or not they all succeeded.
            if (bSuccess)
            {
                setlblCmdStatus("normal", "Success to upload");
                MessageBox.Show("Success","Upload Data");
            }
            else
            {
                setlblCmdStatus("error", "Fails to upload");
                MessageBox.Show("Fails to upload", "Upload Data");
            }

            //還原
            tvSysPara.SelectedNode = null;   // so that selecting System raises AfterSelect even when it was selected
            // Selecting System again rebuilds the grid from the values just read.
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();
       
            
            return 0;
        }

        //==================================== Communication helpder ====================================

        public string sendRecvCom(string cmd, int timeout)
        {
            // Pumps pending window messages before the blocking write and read, so the form can
            // repaint between commands.
            Application.DoEvents();
            string strRcv = null;
            int defaultTimeout;

            try
            {
                //Send the cmd
                serialPort1.WriteLine(cmd);   //add CR at cmd

                //顯示在除錯桌面上
                txtDebug.Text += "---- Send[" + DateTime.Now.ToString("HH:mm:ss") + "] ----\r\n" + cmd + "\r\n";

				//Receive the feedback from target
				defaultTimeout = serialPort1.ReadTimeout;
                // The caller's timeout applies to this read only; the port's previous ReadTimeout
                // is put back after a successful read.
                serialPort1.ReadTimeout = timeout;
                // Blocks until a CR arrives or the timeout expires, and the CR is not included in
                // the returned text.
                strRcv = serialPort1.ReadLine();   //add ACK or read bad char out
                serialPort1.ReadTimeout = defaultTimeout;

				//顯示在除錯桌面上                
                txtDebug.Text += "\r\n---- receive[" + DateTime.Now.ToString("HH:mm:ss") + "] ----\r\n" + strRcv + "\r\n";
            }
            catch (System.TimeoutException)
            {
                // Drains whatever partial reply did arrive, so it is not read later as the answer
                // to the next command. Mono's ReadExisting waits and throws when nothing arrived.
                if (serialPort1.BytesToRead > 0)
                    strRcv = serialPort1.ReadExisting();
                // After a timeout, the caller gets null even if part of a reply was drained.
                txtDebug.Text += "\r\n---- receive timeout!!!! ----\r\n";
                return null;
            }
            catch (Exception ex)
            {
                // Other failures, such as writing while the port is closed, are logged to the
                // debug box, and the caller gets null.
                txtDebug.Text += "\r\n---- exception!!!! ----\r\n";
                txtDebug.Text += ex.Message;
                txtDebug.Text += "\r\n----\r\n";
                return null;
            }
            return strRcv;
        }

        //---------------------------- Signal CheckBorad ---------------------------------------------------
        private void tspCSQ_Click(object sender, EventArgs e)
        {
            try
            {
                tspMainProgress.Visible = false;
                // All three queries run before any check, and only the @CSQ reply is tested for
                // null. A null or non-numeric @CREG or @NETSTATUS reply throws, and the catch reports
                // the failure without opening the window.
                string cmdStr = sendRecvCom("@CSQ", stdTimeout);
                string cmdStr2 = sendRecvCom("@CREG", stdTimeout);
                string cmdStr3 = sendRecvCom("@NETSTATUS", stdTimeout);

                if (cmdStr == null)
                {
                    setlblCmdStatus("error", "Read Signal value fails!!");
                    MessageBox.Show("Read Signal value fails!!", "Signal");
                    return;
                }

                if (cmdStr.Contains("!CSQ;"))
                {
                    string[] csqStr = cmdStr.Split(';');
                    string[] csqStr2 = cmdStr2.Split(';');
                    string[] csqStr3 = cmdStr3.Split(';');

                    // Each value is the trimmed field after the first semicolon, converted to a
                    // number and back; for example, " 07" becomes 7 and then "7". The three texts
                    // are copied into md1String before the window opens.
                    int CSQ_val = Convert.ToInt32(csqStr[1].Trim());
                    int REG_val = Convert.ToInt32(csqStr2[1].Trim());
                    int Net_val = Convert.ToInt32(csqStr3[1].Trim());
                    md1String.stInput = CSQ_val.ToString();
                    md1String.Registerinput = REG_val.ToString();
                    md1String.NetStatusinput = Net_val.ToString();
                }
                else
                {
                    // A reply without "!CSQ;" shows the error, but execution continues and the
                    // signal window still opens below.
                    setlblCmdStatus("error", "Read Signal value fails!!");
                    MessageBox.Show("Read Signal value fails!!", "Signal");
                }

                Signal_Windows signalForm = new Signal_Windows();
                signalForm.Show();
                signalForm.Enabled = true;

            }
            catch
            {
                setlblCmdStatus("error", "Read Signal value fails!!");
                MessageBox.Show("Read Signal value fails!!", "Signal");
                return;
            }
        }

        //----------------------------------
        private void Resetbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first. When "OK" comes back from @RESETCONFIG, ReadData
                // reloads the settings and shows its own upload message. The empty catch discards
                // any exception without a message.
                if (MessageBox.Show("Recover default settings?", "Recover settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (sendCmd("@RESETCONFIG", "OK", stdTimeout))
                    {
                        MessageBox.Show("Recover default settings OK!!", "Recover settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ReadData();   //reload data setting
                    }
                    else
                    {
                        setlblCmdStatus("error", "Recover the device fails!!");
                        MessageBox.Show("Reset the device fails!!", "Reset");
                    }
                    
                }
            }
            catch
            {
            }
        }
        //------------------------
        private void button5_Click(object sender, EventArgs e)
        {
            // Empties the debug log that sendRecvCom appends to.
            txtDebug.Clear();
        }

        //==================== ui func. =====================
        public void setlblCmdStatus(string type, string strMsg)
        {
            // Accepts "error" (red text), "normal" (blue text) and "clear" (empty text); any other
            // type leaves the label unchanged.
            if (type == "error")
            {
                this.tsplblCmdStatus.Text = strMsg;
                tsplblCmdStatus.ForeColor = Color.Red;
            }
            else if (type == "normal")
            {
                this.tsplblCmdStatus.Text = strMsg;
                tsplblCmdStatus.ForeColor = Color.Blue;
            }
            else if (type == "clear")
            {
                this.tsplblCmdStatus.Text = null;
                tsplblCmdStatus.ForeColor = Color.Blue;
            }
        }


        //-----------------------------------------------------------
        private void DataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Clears the row's error text each time one of its cells is validated.
            dgv.Rows[e.RowIndex].ErrorText = "";

            if (e.ColumnIndex != 1)  //只處理第二欄
                return;

            string strKey, strData;
            strKey = dgv.Rows[e.RowIndex].Cells[3].Value.ToString();      //cmd header
            strData = e.FormattedValue.ToString();      //data

        }

        private bool checkData(string strKey, string strData,ref string errorMsg)
        {
            if (strKey == "@SIP")
            {
                if (!IsIP(strData))
                {
                    errorMsg = "IP Error";
                    return false;
                }
            }
            else if (strKey == "@SPORT")
            {
                int value = 0;
                try
                {
                    // Non-numeric or out-of-int-range text throws and is reported as "Please input
                    // a number".
                    value = Convert.ToInt32(strData);
                    if (value < 1 || value > 0xffff)   //1~65535
                    {
                        errorMsg = "Port range Error (1~65535)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Please input a number (1~65535)";
                    return false;
                }
            }
            else if (strKey == "@HEARTBEAT")
            {
                int value=0;
                try
                {
                    value = Convert.ToInt32(strData);
                    if (value < 10 || value > 0xffff)
                    {
                        errorMsg = "HeartBeat range Error (10~65535)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Please input number (10~65535)";
                    return false;
                }
            }
            else if (strKey == "@VIP")
            {
                // @VIP, @SID, @ALIAS, @TIMEINTERVAL and @UARTDATAMAX are checked here, but
                // data2Ram has no branch for them, so a valid line with one of these keys is
                // accepted and then dropped.
                if (!IsIP(strData))
                {
                    errorMsg = "IP Error";
                    return false;
                }
            }
            else if (strKey == "@SID")
            {
                int value = 0;
                try
                {
                    value = Convert.ToInt32(strData);
                    if (value < 1 || value > 255)
                    {
                        errorMsg = "Device ID Error (1~255)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Device ID Error (1~255)";
                    return false;
                }
            }
            else if (strKey == "@ALIAS")
            {
                // An alias may be up to 8 characters from letters, digits, '-' and '_'.
                if (strData.Length > 8)
                {
                    errorMsg = "Alias must less than 8 character";
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[a-zA-Z0-9_-]{0,8}$"))
                {
                    errorMsg = "Please use 'a-z', 'A-Z', '0-9', '-', '_'";
                    return false;
                }
            }
            else if (strKey == "@TIMEINTERVAL")
            {
                int value = 0;
                try
                {
                    value = Convert.ToInt32(strData);
                    // The time interval must be 1-5000, and non-numeric text gives the same
                    // message.
                    if (value < 1 || value > 5000)
                    {
                        errorMsg = "Time Interval Error (1~5000)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Time Interval Error (1~5000)";
                    return false;
                }
            }
            else if (strKey == "@UARTDATAMAX")
            {
                int value = 0;
                try
                {
                    value = Convert.ToInt32(strData);
                    // The data length must be 10-1000.
                    if (value < 10 || value > 1000)
                    {
                        errorMsg = "Data Length Error (10~1000)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Data Length Error (10~1000)";
                    return false;
                }
            }
            else if (strKey == "@PINCODE")
            {
                // The PIN follows the same rule as in CheckDataValid: at most four digits, and an
                // empty string passes.
                if (strData.Length > 4)
                {
                    errorMsg = "Pincode must less than 4 character";
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[0-9]{0,4}$"))
                {
                    errorMsg = "Please use  '0-9'";
                    return false;
                }
            }
            else if (strKey == "@APN")
            {
                // The APN may be up to 63 characters; the modem user and password below may be up
                // to 31, all from the same character set.
                if (strData.Length > 63)
                {
                    errorMsg = "APN must less than 63 character";
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[a-zA-Z0-9_-]{0,63}$"))
                {
                    errorMsg = "Please use 'a-z', 'A-Z', '0-9', '-', '_'";
                    return false;
                }
            }
            else if (strKey == "@MODEMUSR")
            {
                if (strData.Length > 31)
                {
                    errorMsg = "APN must less than 31 character";
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[a-zA-Z0-9_-]{0,31}$"))
                {
                    errorMsg = "Please use 'a-z', 'A-Z', '0-9', '-', '_'";
                    return false;
                }
            }
            else if (strKey == "@MODEMPWD")
            {
                if (strData.Length > 31)
                {
                    errorMsg = "APN must less than 31 character";
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[a-zA-Z0-9_-]{0,31}$"))
                {
                    errorMsg = "Please use 'a-z', 'A-Z', '0-9', '-', '_'";
                    return false;
                }
            }

            // Reached by valid values and by keys no branch handles.
            return true;
        }

        /// <summary>
        /// Copies an edited value straight into sysData through data2Ram, without validation;
        /// checking happens only in CheckDataValid when downloading. A cleared cell is stored as an
        /// empty string.
        /// </summary>
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            
            if (e.ColumnIndex != 1)  //只處理第二欄
                return;

            string strKey = dgv.Rows[e.RowIndex].Cells[3].Value.ToString();      //cmd header 
            string strData = "";   //data
            if (dgv.Rows[e.RowIndex].Cells[1].Value != null)  // if null value it mean user didn't type data
                strData = dgv.Rows[e.RowIndex].Cells[1].Value.ToString();      //data

            data2Ram(strKey, strData);

        }
        //
        private void prjNew_Click(object sender, EventArgs e)
        {
            // Resets sysData to the defaults, and rebuilds the grid from them on node 0.
            this.DefaultData();

            tvSysPara.SelectedNode = null;   // so that selecting System raises AfterSelect even when it was selected
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();
        }
        //
        private void prjSave_Click(object sender, EventArgs e)
        {
            // The progress bar is hidden, because the export runs without one.
            this.tspMainProgress.Visible = false;

            //save to folder
            ofdOpenPrj.Title = "Export Parameters";
            // With CheckFileExists off, the open-file dialog serves as a save dialog and accepts a
            // new file name.
            ofdOpenPrj.CheckFileExists = false;
            ofdOpenPrj.Filter = "Paramater file(*.prj)|*.prj";
            ofdOpenPrj.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            StreamWriter sw;
            if (ofdOpenPrj.ShowDialog() == DialogResult.OK)
            {
                Encoding unicode = new UnicodeEncoding();
                // Overwrites any existing file (append is false) and writes UTF-16 with
                // UnicodeEncoding, which is the same encoding prjOpen reads with.
                sw = new StreamWriter(ofdOpenPrj.FileName, false, unicode);
                // Splits at the last backslash: "C:\cfg\a.prj" gives name "a.prj" and path
                // "C:\cfg\".
                CurrentPrjName = ofdOpenPrj.FileName.Substring(ofdOpenPrj.FileName.LastIndexOf("\\") + 1);
                CurrentPrjPath = ofdOpenPrj.FileName.Substring(0, ofdOpenPrj.FileName.LastIndexOf("\\") + 1);

                // Shows the System node, so that makeCmdList below reads the System rows rather
                // than the COM1 rows, which carry no keys.
                tvSysPara.SelectedNode = tvSysPara.Nodes[0];
                tvSysPara.ExpandAll();
            }
            else
            {
                return;
            }

            //making command list to send
            makeCmdList();

            //putting sendCmdList   to file
            for (int ii = 0; ii < sendCmdList.Length; ii++)
            {
                // Writes only the twelve filled commands, one per line, for example
                // "@SPORT=11000".
                if (sendCmdList[ii] == null || sendCmdList[ii] == "")
                    continue;

                //writting
                sw.WriteLine(sendCmdList[ii]);
            }

            //Send done
            sw.Close();

            // Reached only after the writer has been closed.
            setlblCmdStatus("normal", "Export Finished");
            MessageBox.Show("Export Finished");
        }
        //
        private void prjOpen_Click(object sender, EventArgs e)
        {
            this.tspMainProgress.Visible = false;

            //read setup to folder
            ofdOpenPrj.Title = "Import Parameters";
            // The file has to exist here, unlike in prjSave.
            ofdOpenPrj.CheckFileExists = true;
            ofdOpenPrj.Filter = "Paramater file(*.prj)|*.prj";
            ofdOpenPrj.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            StreamReader sr;
            if (ofdOpenPrj.ShowDialog() == DialogResult.OK)
            {
                //函數開檔
                Encoding unicode = new UnicodeEncoding();
                // The file is read as UTF-16 to match what prjSave writes.
                sr = new StreamReader(ofdOpenPrj.FileName, unicode);
                CurrentPrjName = ofdOpenPrj.FileName.Substring(ofdOpenPrj.FileName.LastIndexOf("\\") + 1);
                CurrentPrjPath = ofdOpenPrj.FileName.Substring(0, ofdOpenPrj.FileName.LastIndexOf("\\") + 1);

                tvSysPara.SelectedNode = tvSysPara.Nodes[0];
                tvSysPara.ExpandAll();
            }
            else
            {
                return;
            }

            string strLine, strID,strData;
            string errorMessage="";
            bool haderr = false;
            //read file to load setting parameters
            while ((strLine = sr.ReadLine()) != null)  //串流行數
            {
                // Only the text between the first and second '=' is used, so "@APN=a=b" imports
                // the value "a". A line with no '=' is flagged as an error and skipped.
                string[] str1 = strLine.Split('=');
                if (str1.Length < 2)
                {
                    haderr = true;
                    continue;
                }
                strID = str1[0].Trim();
                strData = str1[1].Trim();

                //continue if wrong data 
                if (strID == "@SID")
                    strData = strData.Split('.').Length > 3 ? strData.Split('.')[3] : "";   // without three dots, checkData rejects it

                // Each line is checked on its own. A bad line is skipped but the good lines are
                // still applied, so an import can be partial even when the error message appears.
                if (!checkData(strID, strData, ref errorMessage))
                {
                    haderr = true;
                }
                else
                    data2Ram(strID, strData);
            }

            //Send done
            sr.Close();
            // The null event argument is not read by the handler, which works only from
            // tvSysPara.SelectedNode.
            tvSysPara_AfterSelect(tvSysPara, null);   // rebuilds the grid from the imported sysData

            // A single bad or malformed line anywhere in the file switches the result to the error
            // message.
            if (!haderr)
            {
                errorMessage = "Import Finished";
                setlblCmdStatus("normal", errorMessage);
                MessageBox.Show(errorMessage);
            }
            else
            {
                errorMessage = "some Parameterss Error";

                setlblCmdStatus("error", errorMessage);
                MessageBox.Show(errorMessage);
            }
        }

        /// <summary>
        /// Stores a value under its key without converting it, so combo text such as "Pair Client"
        /// or "none" is stored as it stands; tvSysPara_AfterSelect and makeCmdList handle both text
        /// and code forms. Unknown keys and null values are ignored.
        /// </summary>
        private void data2Ram(string strKey, string strData)
        {
            if (strData == null)   //avoiding null data
                return;

            if (strKey == "@VSPEMODE")
                sysData.vspeMode = strData;                            
            else if (strKey == "@SIP")
                sysData.serverIP = strData;                            
            else if (strKey == "@SPORT")
                sysData.port = strData;                            
            else if (strKey == "@HEARTBEAT")                
                sysData.heartbeat = strData;                            
            else if (strKey == "@COMDATA1")             
                sysData.comdatabaud = strData;
            else if (strKey == "@COMDATA2")             
                sysData.comdatabit = strData;
            else if (strKey == "@COMDATA3")             
                sysData.comdatapty = strData;
            else if (strKey == "@COMDATA4")             
                sysData.comdatasbt = strData;
            else if (strKey == "@PINCODE")
                sysData.pincode = strData;                            
            else if (strKey == "@APN")
                sysData.apn = strData;                            
            else if (strKey == "@MODEMUSR")
                sysData.modemusr = strData;                            
            else if (strKey == "@MODEMPWD")
                sysData.modempwd = strData;

        }

        //------------------- link test ---------------------
        private void LinkTest_Click(object sender, EventArgs e)
        {
            Linktestuse linkTestForm = new Linktestuse();
            try
            {
                linkTestForm.Show();
                linkTestForm.Enabled = true;
                // Uses the longer stdTimeoutlinktest. A reply value of 0 means the link works, and
                // any other number means it failed. A reply without "!LINKTEST;" shows no message;
                // the window is closed as soon as the command returns.
                string cmdStr = sendRecvCom("@LINKTEST", stdTimeoutlinktest);
                // The window is closed before any result message, so it is visible only while the
                // command is pending.
                linkTestForm.Close();
                if (cmdStr == null)
                {
                    setlblCmdStatus("error", "Read LinkTest value fails!!");
                    MessageBox.Show("Read LinkTest value fails!!", "LinkTest");
                    return;
                }
              

                if (cmdStr.Contains("!LINKTEST;"))
                {

                    // A non-numeric value makes Convert.ToInt32 throw, and the catch below returns
                    // without any message.
                    if (Convert.ToInt32(cmdStr.Split(';')[1].Trim()) == 0)
                    {
                        MessageBox.Show("LinkTest Successful", "LinkTest ");
                    }

                    else
                    {
                        MessageBox.Show("LinkTest Fails", "LinkTest ");
                    }
                }

            }
            catch
            {
                return;
            }
        }

        //---------------------------- reset device ------------------------------------
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Any reply at all to @REBOOT counts as success; its content is not checked. Only a
            // timeout or a port error counts as failure.
            try
            {
                if (MessageBox.Show("Reset Device?", "Reset Device", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    tspMainProgress.Visible = false;

                    if (sendRecvCom("@REBOOT", stdTimeout) == null)
                    {
                        setlblCmdStatus("error", "Reset Device fails!!");
                        MessageBox.Show("Reset Device fails!!", "Reset Device");
                        return;
                    }
                    MessageBox.Show("Reset Device Success!!", "Reset Device");
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Handles CellContentClick and does nothing.
        /// </summary>
        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }




        //===================================================================================
    }
}
