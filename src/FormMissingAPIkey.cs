using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Says that the API key is missing. Retry asks the caller to open the settings again.
    /// </summary>
    public partial class FormMissingAPIkey : Form
    {
        public FormMissingAPIkey()
        {
            InitializeComponent();
        }
    }
}
