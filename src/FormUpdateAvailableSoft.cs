using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Says that a newer version is available. The caller fills lblInfo.
    /// </summary>
    public partial class FormUpdateAvailableSoft : Form
    {
        public FormUpdateAvailableSoft()
        {
            InitializeComponent();
        }
    }
}
