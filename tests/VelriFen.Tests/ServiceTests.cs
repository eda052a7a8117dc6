/*
 * Runs the window against the stub service to check the footer's credit count, the soft and hard
 * update notices, and how closing the window ends the program or a running batch.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Xunit;

namespace VelriFen.Tests
{
    /// <summary>The footer's credits, the update check, and closing the window.</summary>
    public class ServiceTests : WindowTest
    {
        [Fact]
        public void CreditsShowAfterStartAndAgainOnRefresh()
        {
            Service = new Stub(credits: "5,3,2");
            // As under a debugger, a control touched off its thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            Start();
            // The Total is 10 because 5 + 3 + 2 = 10.
            WaitFor(() => Credits == "  Credits: (Subscription: 5, Top up Plan: 3, Free Plan: 2)/Total: 10  ");

            using (var client = new HttpClient())
            using (var form = new MultipartFormDataContent { { new ByteArrayContent(File.ReadAllBytes(Image("a.png"))), "source_image_file", "a.png" }, { new StringContent("png"), "format" } })
            {
                form.Headers.Add("API-KEY", Stub.Key);
                Assert.True(client.PostAsync(Service.ApiUrl + "remove_image_background", form).Result.IsSuccessStatusCode);
            }
            Click("refresh");
            // One upload took a Subscription credit, so the Total becomes 4 + 3 + 2 = 9.
            WaitFor(() => Credits == "  Credits: (Subscription: 4, Top up Plan: 3, Free Plan: 2)/Total: 9  ");
        }

        [Fact]
        public void ASoftUpdateIsShownAndBlocksStartButNotAdding()
        {
            Service = new Stub(appVersion: "9.9.9", updateType: "soft");
            Start();
            Assert.Equal("Current app version is " + Program.VERSION + ". New version 9.9.9 is available, Please update", Answer<FormUpdateAvailableSoft>("btnClose"));
            Add(Image("a.png"));
            // Under a soft update, adding still creates the row, though the notice is shown again.
            Assert.Single(On(() => Panels));
            Answer<FormUpdateAvailableSoft>("btnClose");

            WaitFor(Click("btnStartClear"));
            Answer<FormUpdateAvailableSoft>("btnClose");
            // Start only brings the notice back: the button keeps its text and no result is
            // written.
            Assert.Equal("Start", Button);
            Assert.Empty(Directory.GetFiles(Out));
        }

        [Fact]
        public void AHardUpdateIsShownAndBlocksAddingSettingsAndStart()
        {
            Service = new Stub(appVersion: "9.9.9", updateType: "hard");
            Start();
            Answer<FormUpdateAvailableHard>("btnClose");
            Add(Image("a.png"));
            Answer<FormUpdateAvailableHard>("btnClose");

            foreach (string button in new[] { "add", "settings", "btnStartClear" })
            {
                WaitFor(Click(button));
                Answer<FormUpdateAvailableHard>("btnClose");
                // After the notice closes, no form except the main window may be visible, so the
                // clicked action opened nothing.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible && !(f is ZalrivanMainWindow));
            }
        }

        [Fact]
        public void ClosingTheWindowEndsTheProgram()
        {
            Start();
            Post(() => Window.Close());

            Assert.True(Ended());
        }

        [Fact]
        public void ClosingTheWindowDuringARunStopsTheRun()
        {
            Start();
            Add(Image("a.png"), Image("b.png"), Image("c.png"));
            var run = Click("btnStartClear");
            Post(() => Window.Close());

            WaitFor(run);
            Assert.True(Get<bool>("exited"));
            // The window's exited flag is set, and at most one result exists. The image in
            // progress may finish, but no later one starts.
            Assert.True(Directory.GetFiles(Out).Length <= 1);
        }
    }
}
