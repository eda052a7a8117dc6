/*
 * Opens the settings dialog from the gear and checks three things: that OK saves the key and
 * folder, that settings are refused during a run, and that a run without a key shows the
 * missing-key dialog just once.
 */
using System.Linq;
using System.Windows.Forms;
using VelriFen.Properties;
using Xunit;

namespace VelriFen.Tests
{
    public class SettingsTests : WindowTest
    {
        [Fact]
        public void GearOpensSettingsWhoseOkSavesKeyAndFolder()
        {
            Start();
            Click("settings");
            var dialog = Dialog<FormSettings>();
            dialog.Invoke(new System.Action(() =>
            {
                dialog.Controls["txtAPIKey"].Text = "typed-key";
                dialog.Controls["txtFolderPath"].Text = In;
            }));
            Answer<FormSettings>("btnOK");

            // Reload reads the saved settings back, so the values must have been saved and not
            // only kept in memory.
            Settings.Default.Reload();
            Assert.Equal("typed-key", Settings.Default.APIKey);
            Assert.Equal(In, Settings.Default.FolderPath);
        }

        [Fact]
        public void SettingsAreRefusedWithAPopupDuringARun()
        {
            Start();
            Add(Image("a.png"));
            var run = Click("btnStartClear");
            Click("settings");

            Assert.Contains("cannot be changed", Answer<FormShowPopup>("btnOK"));
            WaitFor(run);
            Assert.Equal("Finished 1 of 1 files.", Footer);
        }

        [Fact]
        public void WithoutAKeyTheRunShowsTheMissingKeyDialogOnlyOnce()
        {
            Settings.Default.APIKey = "";
            Start(wait: false);
            Answer<FormSettings>("btnCancel");
            Started();
            Add(Image("a.png"));
            var run = Click("btnStartClear");
            // Clicking the gear during the run must not raise a second missing-key dialog.
            Click("settings");

            Answer<FormMissingAPIkey>("btnClose");
            WaitFor(run);
            // Once the single dialog is closed, no missing-key dialog is left visible.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormMissingAPIkey && f.Visible);
            Assert.Equal(ColourOf(Resources.smalldelete), Status(0));
        }
    }
}
