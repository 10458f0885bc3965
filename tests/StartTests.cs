using System.Windows.Forms;
using NUnit.Framework;

namespace SMS_Utility.Tests
{
    [TestFixture]
    public class StartTests : FormFixture
    {
        [Test]
        public void MainWindowOpensWithTreeDefaultsAndDeviceButtonsDisabled()
        {
            // Key in column 3 of each row; the "" at row 8 separates the system rows from the
            // serial rows.
            string[] heads = { "@VSPEMODE", "@SIP", "@SPORT", "@HEARTBEAT", "@PINCODE", "@APN", "@MODEMUSR", "@MODEMPWD", "", "@COMDATA1", "@COMDATA2", "@COMDATA3", "@COMDATA4" };
            TreeView tree = (TreeView)Get(form, "tvSysPara");

            Assert.AreEqual(frmMain.UtilityVersion, form.Text);
            Assert.AreEqual("System", tree.Nodes[0].Name);
            Assert.AreEqual("COM1", tree.Nodes[0].Nodes[0].Name);
            Assert.AreEqual(heads.Length, Grid.Rows.Count);
            for (int ii = 0; ii < heads.Length; ii++)
                Assert.AreEqual(heads[ii], Grid.Rows[ii].Cells[3].Value, "row " + ii);
            Assert.AreEqual("VSPE Client", Cell(0));
            Assert.AreEqual("11000", Cell(2));
            Assert.AreEqual("none", Cell(11));
            Assert.IsFalse(((ToolStripButton)Get(form, "tspDownload")).Enabled);
            Assert.IsFalse(((ToolStripButton)Get(form, "ResetDevice")).Enabled);

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // Selecting the COM1 node shows only the five serial rows, with the baud rate
            // read-only.
            Assert.AreEqual(5, Grid.Rows.Count);
            Assert.AreEqual("115200", Cell(1));
            Assert.IsTrue(Grid.Rows[1].ReadOnly);
        }

        /// <summary>
        /// Row numbers follow heads: 1 SIP, 2 SPORT, 3 HEARTBEAT, 4 PINCODE, 5 APN, 6 MODEMUSR.
        /// </summary>
        [TestCase(1, "192.168.1", "IP Error")]
        [TestCase(2, "0", "Port range Error (1~65535)")]
        [TestCase(2, "port", "Port Please Input A Number (1~65535)")]
        [TestCase(3, "3601", "HeartBeat range Error (1~3600)")]
        [TestCase(4, "12345", "Pincode must less than 4 character")]
        [TestCase(4, "12a", "Please Use '0-9'")]
        [TestCase(5, "my apn", "APN Please use 'a-z', 'A-Z', '0-9', '-', '_'")]
        [TestCase(6, "user name", "Modem User Please use 'a-z', 'A-Z', '0-9', '-', '_'")]
        public void CheckDataValidStopsAtABadValue(int row, string value, string message)
        {
            Grid.Rows[row].Cells[1].Value = value;

            // -1 means a check failed; the expected box has an empty caption, so exactly one box
            // is shown, with the given text.
            Assert.AreEqual(-1, Call("CheckDataValid"));
            Assert.AreEqual("|" + message, Shown);
        }

        [Test]
        public void CheckDataValidPassesDefaultsAndAnEmptyModemUser()
        {
            // A null MODEMUSR cell must pass like an empty one: 0 and no box.
            Grid.Rows[6].Cells[1].Value = null;

            Assert.AreEqual(0, Call("CheckDataValid"));
            Assert.AreEqual("", Shown);
        }
    }
}
