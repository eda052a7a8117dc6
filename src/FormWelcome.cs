using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Shown on first start. OK accepts the welcome, Cancel leaves the first run pending.
    /// </summary>
    public partial class FormWelcome : Form
    {
        public FormWelcome()
        {
            InitializeComponent();
        }
    }
}
