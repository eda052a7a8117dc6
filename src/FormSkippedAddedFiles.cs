using System;
using System.Windows.Forms;

namespace VelriFen
{
    /// <summary>
    /// Says how many dropped files were added and how many skipped. The caller sets both counts
    /// before ShowDialog.
    /// </summary>
    public partial class FormSkippedAddedFiles : Form
    {
        public int countadded = 0;
        public int countskipped = 0;

        public FormSkippedAddedFiles()
        {
            InitializeComponent();
        }

        private void FormSkippedAddedFiles_Shown(object sender, EventArgs e)
        {
            lblInfo.Text = "Added " + countadded.ToString() + " files. Skipped " + countskipped.ToString() + " files that are not JPG or PNG images.";
        }
    }
}
