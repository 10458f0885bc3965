/*
 * Runs frmMain's project file handlers and its per-key value checks. The file dialogs are answered
 * by FormFixture with a path in the temp folder. Project files are UTF-16 text with one @KEY=value
 * line each. Tests write such files to feed prjOpen_Click, or read them back after prjSave_Click.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace SMS_Utility.Tests
{
    [TestFixture]
    public class ProjectFileTests : FormFixture
    {
        [SetUp]
        public void PickFile()
        {
            dialogFile = Path.Combine(Path.GetTempPath(), "sms_utility_test.prj");
            // Removes any leftover file, so each test starts with no file at that path.
            File.Delete(dialogFile);
        }

        void WriteFile(params string[] lines)
        {
            // UnicodeEncoding matches the encoding the tests expect the form to use when it reads
            // and writes project files.
            File.WriteAllLines(dialogFile, lines, new UnicodeEncoding());
        }

        [Test]
        public void SaveThenOpenBringsTheEditsBack()
        {
            Edit(2, "2345");
            Grid.Rows[9].Cells[1].Value = "9600";
            Click("prjSave_Click");
            string[] lines = File.ReadAllLines(dialogFile, new UnicodeEncoding());
            // The grid has 13 rows, one of them a blank separator, so the file is expected to have
            // 12 lines; COMDATA1 from row 9 is the fifth line.
            Assert.AreEqual(12, lines.Length);
            Assert.AreEqual("@SPORT=2345", lines[2]);
            Assert.AreEqual("@COMDATA1=9600", lines[4]);

            // New must restore the defaults before Open, so that the restored values can only come
            // from the file.
            Click("prjNew_Click");
            Assert.AreEqual("11000", Cell(2));
            messages.Clear();
            Click("prjOpen_Click");
            Assert.AreEqual("|Import Finished", Shown);
            Assert.AreEqual("2345", Cell(2));
            Assert.AreEqual("9600", Cell(9));
        }

        [Test]
        public void OpenAppliesTheGoodLinesAndReportsTheBadOnes()
        {
            // One valid APN, one SPORT above 65535, one line without '=', then a valid VSPEMODE.
            // The asserts show that bad lines are skipped, good ones still applied, and that
            // reading continues past errors.
            WriteFile("@APN=abc", "@SPORT=70000", "no equals sign", "@VSPEMODE=1");
            Click("prjOpen_Click");

            Assert.AreEqual("|some Parameterss Error", Shown);
            Assert.AreEqual("abc", Cell(5));
            Assert.AreEqual("11000", Cell(2));
            Assert.AreEqual("Pair Client", Cell(0));
        }

        /// <summary>
        /// The last part of the address passes at 7 and fails at 256.
        /// </summary>
        [TestCase("@SID=127.0.20.7", "|Import Finished")]
        [TestCase("@SID=127.0.20.256", "|some Parameterss Error")]
        public void OpenChecksTheLastPartOfSID(string line, string message)
        {
            WriteFile(line);
            Click("prjOpen_Click");

            Assert.AreEqual(message, Shown);
        }

        [Test]
        public void NewShowsTheDefaultsAfterAnEdit()
        {
            Edit(5, "other");
            Click("prjNew_Click");

            Assert.AreEqual("INTERNET", Cell(5));
        }

        [Test]
        public void EditsSurviveAViewSwitchAndOnlyPairClientUnlocksHeartbeat()
        {
            TreeView tree = (TreeView)Get(form, "tvSysPara");
            Edit(4, "4321");
            // Switches to the COM1 view and back; the edit to row 4 must survive.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            tree.SelectedNode = tree.Nodes[0];
            Assert.AreEqual("4321", Cell(4));

            Grid.Rows[0].Cells[1].Value = "Pair Client";
            // The handler is called by hand to make the grid re-check the mode; Pair Client
            // unlocks row 3 (HEARTBEAT) and Pair Server locks it again.
            Call("dataGridView1_CurrentCellDirtyStateChanged", Grid, System.EventArgs.Empty);
            Assert.IsFalse(Grid.Rows[3].ReadOnly);
            Grid.Rows[0].Cells[1].Value = "Pair Server";
            Call("dataGridView1_CurrentCellDirtyStateChanged", Grid, System.EventArgs.Empty);
            Assert.IsTrue(Grid.Rows[3].ReadOnly);
        }

        [Test]
        public void ExitClosesTheWindow()
        {
            Click("tspExit_Click");

            Assert.IsTrue(form.IsDisposed || !form.Visible);
        }

        [TestCase("@SPORT", "65535", true)]
        [TestCase("@SPORT", "65536", false)]
        [TestCase("@HEARTBEAT", "9", false)]
        [TestCase("@HEARTBEAT", "ten", false)]
        [TestCase("@VIP", "127.0.20.1", true)]
        [TestCase("@SID", "0", false)]
        [TestCase("@ALIAS", "alias-123", false)]
        [TestCase("@TIMEINTERVAL", "5001", false)]
        [TestCase("@UARTDATAMAX", "9", false)]
        [TestCase("@PINCODE", "", true)]
        [TestCase("@APN", "apn.name", false)]
        [TestCase("@MODEMPWD", "pass word", false)]
        [TestCase("@UNKNOWN", "anything", true)]
        public void CheckDataRules(string key, string value, bool valid)
        {
            // The third argument is passed by reference: Invoke writes the message back into
            // args[2], and it stays "" only when the value passes.
            object[] args = { key, value, "" };

            Assert.AreEqual(valid, Call("checkData", args));
            Assert.AreEqual(valid, (string)args[2] == "");
        }
    }
}
