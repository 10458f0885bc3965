using System.Windows.Forms;

namespace SMS_Utility
{
    // Shown by LinkTest_Click while the device runs its link test.
    public partial class Linktestuse : Form
    {
        public Linktestuse()
        {
            InitializeComponent();
        }
    }
}
