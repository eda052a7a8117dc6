/*
 * Starts the window with chosen settings to check the first-run welcome, when settings open by
 * themselves, and the FIRSTRUN marker file beside the program.
 */
using System.IO;
using System.Windows.Forms;
using VelriFen.Properties;
using Xunit;

namespace VelriFen.Tests
{
    public class StartTests : WindowTest
    {
        [Fact]
        public void FirstStartWelcomesThenOpensSettingsAndAMissingKeyRetryReopensThem()
        {
            Settings.Default.FirstRun = "";
            Settings.Default.APIKey = "";
            Start(wait: false);

            Answer<FormWelcome>("btnOK");
            Dialog<FormSettings>();
            // FirstRun is already marked while the settings dialog is still open.
            Assert.Equal("done", Settings.Default.FirstRun);
            Answer<FormSettings>("btnCancel");
            // Cancelling settings with no key brings up the missing-key dialog, and Retry opens
            // settings again.
            Answer<FormMissingAPIkey>("btnRetry");
            Answer<FormSettings>("btnCancel");
            Started();
            Settings.Default.Reload();
            Assert.Equal("done", Settings.Default.FirstRun);
        }

        [Fact]
        public void LaterStartOpensSettingsWhileTheFolderIsEmpty()
        {
            Settings.Default.FolderPath = "";
            Start(wait: false);

            Answer<FormSettings>("btnCancel");
            Started();
        }

        [Fact]
        public void FirstRunMarkerBesideTheProgramWipesKeyFolderAndFirstRunOnce()
        {
            // The settings are saved first, so the Reload below shows what startup wrote over
            // them.
            Settings.Default.Save();
            string marker = Path.Combine(Application.StartupPath, "FIRSTRUN");
            File.WriteAllText(marker, "");
            try
            {
                Start(wait: false);
                Answer<FormWelcome>("btnCancel");
                Assert.False(File.Exists(marker));
                Settings.Default.Reload();
                Assert.Equal(new[] { "", "", "" }, new[] { Settings.Default.FirstRun, Settings.Default.APIKey, Settings.Default.FolderPath });
            }
            finally
            {
                // The marker is removed here too in case startup left it, so later tests don't
                // start with it.
                File.Delete(marker);
            }
        }
    }
}
