using System;
using System.Windows.Forms;
using VelriFen.Properties;

namespace VelriFen
{
    /// <summary>
    /// Edits the API key and the output folder. OK saves both, Cancel leaves them as they were.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
            txtAPIKey.Text = Settings.Default.APIKey;
            txtFolderPath.Text = Settings.Default.FolderPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            dlgFolder.SelectedPath = txtFolderPath.Text;
            if (dlgFolder.ShowDialog() == DialogResult.OK)
            {
                txtFolderPath.Text = dlgFolder.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.APIKey = txtAPIKey.Text;
            Settings.Default.FolderPath = txtFolderPath.Text;
            Settings.Default.Save();
        }
    }
}
