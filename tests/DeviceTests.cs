/*
 * Runs frmMain's device handlers against a single Device that socat serves on a fixed pty link for
 * the whole fixture. Fixture setup starts socat and waits for the link. For each test, FormFixture
 * first opens a fresh form, then Connect resets the Device to factory values, saves them and
 * connects the form. Tests call handlers by name, compare the captured message boxes through
 * Shown, and read Device.Current and Saved directly. Disconnect runs before FormFixture closes the
 * form.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStub;
using NUnit.Framework;

namespace SMS_Utility.Tests
{
    // The functions that talk to the device, against the device stand-in on a pty pair; run with
    // stubs/bin/ptyioctl.so in LD_PRELOAD so that Mono's SerialPort opens the pty.
    [TestFixture]
    public class DeviceTests : FormFixture
    {
        /// <summary>
        /// A different path from the /dev/ttyUSB9 default of the device program and from the
        /// /dev/ttyUSB7 link made in ConnectReportsAMissingPortAndASilentOne, so they cannot
        /// collide.
        /// </summary>
        const string Port = "/dev/ttyUSB8";
        /// <summary>
        /// Shared by every test in the fixture, so a test's changes to its settings persist until
        /// Connect resets them.
        /// </summary>
        Device device;
        Process socat;

        [TestFixtureSetUp]
        public void StartDevice()
        {
            device = new Device();
            socat = device.Serve(Port);
            // Waits for the link to exist, because the serial port cannot be opened before socat
            // creates it.
            WaitFor(Port);
        }

        // socat links the pty a moment after it starts.
        static void WaitFor(string port)
        {
            // At most 50 polls of 100 ms, about 5 seconds; if the link never appears the loop
            // simply ends without failing.
            for (int ii = 0; ii < 50 && !File.Exists(port); ii++)
                Thread.Sleep(100);
        }

        [TestFixtureTearDown]
        public void StopDevice()
        {
            // When socat exits, its output closes, so the Device's reader thread sees end of
            // stream and stops.
            socat.StandardInput.Close();
            // The result is ignored, so a slow exit does not fail the run.
            socat.WaitForExit(5000);
        }

        [SetUp]
        public void Connect()
        {
            // RESETCONFIG puts factory values in Current and SAVE copies them to Saved, so a later
            // REBOOT lands on factory values rather than on an earlier test's edits.
            device.Reply("@RESETCONFIG");
            device.Reply("@SAVE");
            ((ToolStripComboBox)Get(form, "tscbCOM")).Text = Port;
            // The handler toggles the connection; the form is fresh here, so this opens the port.
            Click("tspConnect_Click");
            // Drops any boxes shown while connecting, so each test's Shown holds only its own
            // messages.
            messages.Clear();
        }

        [TearDown]
        public void Disconnect()
        {
            // Only toggles when the port is still open, because some tests disconnect themselves
            // and a toggle on a closed port would connect again.
            if (((System.IO.Ports.SerialPort)Get(form, "serialPort1")).IsOpen)
                Click("tspConnect_Click");
        }

        ToolStripItem Item(string name)
        {
            return (ToolStripItem)Get(form, name);
        }

        [Test]
        public void PortListShowsThePortAndTheStatusBarThePick()
        {
            ToolStripComboBox combo = (ToolStripComboBox)Get(form, "tscbCOM");
            // The drop-down handler fills the list, which must include socat's link; picking it
            // must then show the path in lblCOMNum.
            Click("tscbCOM_DropDown");

            Assert.Contains(Port, combo.Items);
            combo.SelectedIndex = combo.Items.IndexOf(Port);
            Assert.AreEqual(Port, Item("lblCOMNum").Text);
        }

        [Test]
        public void ConnectShowsFirmwareAndDisconnectDisablesDeviceButtons()
        {
            // The Device answers @FWVER with "!FWVER;1.00", so the label is expected to read
            // "FW=1.00".
            Assert.AreEqual("FW=" + device.FwVer, Item("tsplblFWVer").Text);
            Assert.AreEqual("Disconnect", Item("tspConnect").Text);
            Assert.IsTrue(Item("tspUpload").Enabled);

            Click("tspConnect_Click");
            Assert.AreEqual("Connect", Item("tspConnect").Text);
            Assert.IsFalse(Item("tspUpload").Enabled);
            Assert.AreEqual("COM Port Closed", Item("tsplblPortStatus").Text);
        }

        [Test]
        public void ConnectReportsAMissingPortAndASilentOne()
        {
            // Disconnects first, then tries an empty port name, which is expected to fail with the
            // "Open Com Port Fails" caption.
            Click("tspConnect_Click");
            ToolStripComboBox combo = (ToolStripComboBox)Get(form, "tscbCOM");
            combo.Text = "";
            Click("tspConnect_Click");
            StringAssert.StartsWith("Open Com Port Fails|", Shown);

            // A second pty whose output nobody reads, so the form's commands get no reply.
            ProcessStartInfo info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB7 STDIO");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process silent = Process.Start(info);
            WaitFor("/dev/ttyUSB7");
            combo.Text = "/dev/ttyUSB7";
            Click("tspConnect_Click");
            // Closing its input ends this socat once the connect attempt has returned.
            silent.StandardInput.Close();
            StringAssert.EndsWith("|Fails, Can't find the device", Shown);
            Assert.IsFalse(Item("tspDownload").Enabled);
        }

        [Test]
        public void DownloadSendsTheGridAndSaves()
        {
            // Rows 0, 2 and 11 hold VSPEMODE, SPORT and COMDATA3; the test expects "Pair Server"
            // to be sent as 2 and "even" as E.
            Grid.Rows[0].Cells[1].Value = "Pair Server";
            Grid.Rows[2].Cells[1].Value = "12345";
            Grid.Rows[11].Cells[1].Value = "even";
            Click("tspDownload_Click");

            Assert.AreEqual("Download to device|Download to the device success!!", Shown);
            Assert.AreEqual("2", device.Saved["VSPEMODE"]);
            Assert.AreEqual("12345", device.Saved["SPORT"]);
            Assert.AreEqual("E", device.Saved["COMDATA3"]);

            // With APN removed, Reply finds no such key for "@APN=..." and answers ERROR.
            device.Current.Remove("APN");   // the device now answers ERROR to @APN=..., but still saves
            messages.Clear();
            Click("tspDownload_Click");
            Assert.AreEqual("Fails|Download to the device fails!!", Shown);
        }

        [Test]
        public void DownloadOfABadIPSendsNothing()
        {
            // Row 1 is SIP; 300 is beyond 255. SPORT staying at 11000 shows that nothing is sent,
            // not even the valid port on row 2.
            Grid.Rows[1].Cells[1].Value = "10.0.0.300";
            Grid.Rows[2].Cells[1].Value = "12345";
            Click("tspDownload_Click");

            Assert.AreEqual("|IP Error", Shown);
            Assert.AreEqual("11000", device.Current["SPORT"]);
        }

        [Test]
        public void UploadReadsTheDeviceIntoTheGrid()
        {
            device.Reply("@VSPEMODE=1");
            device.Reply("@SPORT=2222");
            // Reply gives ERROR for a bare @COMDATA3, and @COMDATA1 answers
            // "!COMDATA1;115200;8;O;1", so the parity must be taken from that reply.
            device.Reply("@COMDATA3=O");
            Click("tspUpload_Click");

            Assert.AreEqual("Upload Data|Success", Shown);
            Assert.AreEqual("Pair Client", Cell(0));
            // Row 3 is HEARTBEAT, which is expected to become editable for Pair Client.
            Assert.IsFalse(Grid.Rows[3].ReadOnly);
            Assert.AreEqual("2222", Cell(2));
            Assert.AreEqual("odd", Cell(11));
        }

        [Test]
        public void SignalShowsTheRadioValues()
        {
            device.Csq = "17";
            device.Creg = "5";
            Click("tspCSQ_Click");

            Form signal = Application.OpenForms["Signal_Windows"];
            Assert.AreEqual("17", md1String.stInput);
            Assert.AreEqual("5", md1String.Registerinput);
            // NetStatus keeps the Device's default of 1.
            Assert.AreEqual("1", md1String.NetStatusinput);
            Assert.AreEqual("Signal Quality (CSQ): 17", signal.Controls["lblCSQ"].Text);
            // Closed so the window does not remain among the open forms in later tests.
            signal.Close();
        }

        [Test]
        public void RecoverRestoresFactorySettingsIntoTheGrid()
        {
            device.Reply("@APN=other");
            // Edit commits the value through CellEndEdit, so the grid holds "other" before
            // recovery.
            Edit(5, "other");
            Click("Resetbutton_Click");

            Assert.AreEqual("INTERNET", device.Current["APN"]);
            Assert.AreEqual("INTERNET", Cell(5));
            // Checked with Contains, because the handler may show other boxes before this one.
            StringAssert.Contains("Recover settings|Recover default settings OK!!", Shown);
        }

        [Test]
        public void ResetDeviceRebootsToTheSavedSettings()
        {
            device.Reply("@APN=unsaved");
            Click("toolStripButton1_Click");

            // The timer answers the confirmation with Yes; REBOOT then copies Saved, which holds
            // factory values from Connect, over Current, so the unsaved APN is lost.
            Assert.AreEqual("Reset Device|Reset Device?\nReset Device|Reset Device Success!!", Shown);
            Assert.AreEqual("INTERNET", device.Current["APN"]);
        }

        [Test]
        public void LinkTestReportsWhetherTheServerPortAnswers()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            device.Reply("@SPORT=" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Click("LinkTest_Click");
            Assert.AreEqual("LinkTest |LinkTest Successful", Shown);
            Assert.IsNull(Application.OpenForms["Linktestuse"]);

            // Once the listener stops, the connection fails, the Device answers "1", and the test
            // expects the failure message; the wait window must be closed in both cases.
            listener.Stop();
            messages.Clear();
            Click("LinkTest_Click");
            Assert.AreEqual("LinkTest |LinkTest Fails", Shown);
            Assert.IsNull(Application.OpenForms["Linktestuse"]);
        }

        [Test]
        public void ClearEmptiesTheDebugLog()
        {
            TextBox log = (TextBox)Get(form, "txtDebug");
            // The log already holds the @FWVER command sent while connecting.
            StringAssert.Contains("@FWVER", log.Text);

            Click("button5_Click");
            Assert.AreEqual("", log.Text);
        }

        [Test]
        public void SendGetDataGivesTheValueOrNullForAReplyWithoutSemicolon()
        {
            // "!SPORT;11000" gives the text after the semicolon; the SAVE reply "OK" has no
            // semicolon, so the result is null.
            Assert.AreEqual("11000", form.sendGetData("@SPORT", form.stdTimeout));
            Assert.IsNull(form.sendGetData("@SAVE", form.stdTimeout));
        }
    }
}
