using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Says that a newer version is required. The caller fills lblInfo.
    /// </summary>
    public partial class FormUpdateAvailableHard : Form
    {
        public FormUpdateAvailableHard()
        {
            InitializeComponent();
        }
    }
}
