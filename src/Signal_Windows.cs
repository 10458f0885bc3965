using System.Windows.Forms;

namespace SMS_Utility
{
    public partial class Signal_Windows : Form
    {
        public Signal_Windows()
        {
            InitializeComponent();

            // tspCSQ_Click stores the three readings in md1String before it opens this window.
            lblCSQ.Text = "Signal Quality (CSQ): " + md1String.stInput;
            lblCREG.Text = "Network Registration (CREG): " + md1String.Registerinput;
            lblNetStatus.Text = "Network Status: " + md1String.NetStatusinput;
        }
    }
}
