using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Shows one message with an OK button. Callers may put their own text in lblInfo.
    /// </summary>
    public partial class FormShowPopup : Form
    {
        public FormShowPopup()
        {
            InitializeComponent();
        }
    }
}
