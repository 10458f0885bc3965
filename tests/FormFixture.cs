/*
 * Base for the form tests. Each test gets a newly shown frmMain and a 50 ms timer that records and
 * dismisses modal boxes while a handler is blocked in them. Boxes and dialogs are recognised by
 * the type names of Mono's Windows Forms classes, and their private fields are read by reflection.
 * Get, Call and Click reach the form's private fields and handlers by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace SMS_Utility.Tests
{
    // Opens frmMain as Program does, and answers its message boxes (Yes) and file dialogs from a Timer.
    public abstract class FormFixture
    {
        protected frmMain form;
        protected List<string> messages;   // "caption|text" of each message box shown
        protected string dialogFile;        // the file name the file dialog is given
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside a modal loop, so it can
        /// act while a handler waits on a box.
        /// </summary>
        Timer timer;

        [SetUp]
        public void OpenForm()
        {
            messages = new List<string>();
            form = new frmMain();
            form.Show();
            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += AnswerDialogs;
            timer.Start();
        }

        [TearDown]
        public void CloseForm()
        {
            // Stopped first so that no tick runs against a closed form.
            timer.Stop();
            form.Close();
            form.Dispose();
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            // Copied first, because closing a box changes Application.OpenForms during the loop.
            List<Form> open = new List<Form>();
            foreach (Form each in Application.OpenForms)
                open.Add(each);
            foreach (Form each in open)
            {
                if (each.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(each.Text + "|" + Get(each, "msgbox_text"));
                    // Setting DialogResult closes the box and gives Yes to any confirmation.
                    each.DialogResult = DialogResult.Yes;
                }
                else if (each.GetType().Name == "DialogForm")
                {
                    // Types dialogFile into ofdOpenPrj's file name box and presses its button, as
                    // a user would.
                    object dialog = Get(form, "ofdOpenPrj");
                    ((ComboBox)Get(dialog, "fileNameComboBox")).Text = dialogFile;
                    ((Button)Get(dialog, "openSaveButton")).PerformClick();
                }
            }
        }

        protected static object Get(object owner, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return field.GetValue(owner);
            }
        }

        protected object Call(string name, params object[] args)
        {
            // Returns the handler's result, for example the bool from checkData or the int from
            // CheckDataValid.
            return typeof(frmMain).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        protected void Click(string handler)
        {
            // Passes the form as sender.
            Call(handler, form, EventArgs.Empty);
        }

        protected string Shown
        {
            // Joined with newlines in the order shown, so tests compare the whole sequence; this
            // is "" when nothing was shown.
            get { return string.Join("\n", messages.ToArray()); }
        }

        protected DataGridView Grid
        {
            get { return (DataGridView)Get(form, "DataGridView1"); }
        }

        protected string Cell(int row)
        {
            // Convert.ToString gives "" for a null cell.
            return Convert.ToString(Grid.Rows[row].Cells[1].Value);
        }

        // Types a value into column 1 of a row as the user does: the cell, then CellEndEdit.
        protected void Edit(int row, string value)
        {
            Grid.Rows[row].Cells[1].Value = value;
            Call("DataGridView1_CellEndEdit", Grid, new DataGridViewCellEventArgs(1, row));
        }
    }
}
