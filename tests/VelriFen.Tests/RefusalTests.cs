/*
 * Covers runs that must not upload or that the service rejects: oversized and already-converted
 * files, a missing or wrong key, no credits, a bad upload and a dropped connection. Each test
 * checks a row's output text and status icon, a popup's message, or which result files exist.
 */
using System.IO;
using VelriFen.Properties;
using Xunit;

namespace VelriFen.Tests
{
    /// <summary>What a run does when it may not upload, or when the service fails it.</summary>
    public class RefusalTests : WindowTest
    {
        [Fact]
        public void TooBigFilesAndExistingResultsAreSkippedWithoutAnUpload()
        {
            Start();
            string big = Path.Combine(In, "big.png");
            // This file is 12 × 1024 × 1024 zero bytes, and a file of this size must already count
            // as too large.
            File.WriteAllBytes(big, new byte[12 * 1024 * 1024]);
            string done = Image("done.png");
            // An empty file under the result name is enough for the row to be skipped.
            File.WriteAllText(Path.Combine(Out, "done_pred.png"), "");
            Add(big, done);
            Run();

            Assert.Equal("source image file larger than 12mb", Output(0));
            Assert.Equal(ColourOf(Resources.smalldelete), Status(0));
            Assert.Equal("Skipped: File already exists", Output(1));
            Assert.Equal(ColourOf(Resources.Warning), Status(1));
            // The count is still 100, so neither row spent a credit. An upload costs one, as the
            // refresh test in ServiceTests shows.
            Assert.Contains("Subscription: 100,", Credits);
        }

        [Fact]
        public void WithoutAKeyTheMissingKeyDialogFollowsTheRun()
        {
            Settings.Default.APIKey = "";
            Start(wait: false);
            // With no key, startup opens settings, and cancelling them lets the window finish
            // starting.
            Answer<FormSettings>("btnCancel");
            Started();
            Add(Image("a.png"));
            var run = Click("btnStartClear");

            // The missing-key dialog comes up for the run and must be closed before the wait on
            // the click can end.
            Answer<FormMissingAPIkey>("btnClose");
            WaitFor(run);
            Assert.Equal(ColourOf(Resources.smalldelete), Status(0));
        }

        [Fact]
        public void AnInvalidKeyIsReportedAfterTheRun()
        {
            Settings.Default.APIKey = "wrong-key";
            Start();
            Add(Image("a.png"));
            var run = Click("btnStartClear");

            // Answer returns the popup's text. No result is written for the rejected key.
            Assert.Equal("You have inserted invalid API key", Answer<FormShowPopup>("btnOK"));
            WaitFor(run);
            Assert.False(File.Exists(Path.Combine(Out, "a_pred.png")));
        }

        [Fact]
        public void NoCreditsLeftIsReportedAfterTheRun()
        {
            Service = new Stub(credits: "0,0,0");
            Start();
            Add(Image("a.png"));
            var run = Click("btnStartClear");

            Assert.Equal("No Credits Remaining . Please Purchase credits to Continue.", Answer<FormShowPopup>("btnOK"));
            WaitFor(run);
            Assert.Equal(ColourOf(Resources.smalldelete), Status(0));
        }

        [Fact]
        public void AServiceErrorShowsOnItsRowAndTheRunGoesOn()
        {
            Start();
            string broken = Path.Combine(In, "broken.png");
            // Text in a .png file makes the service reject that row only, and the next image still
            // succeeds and shows its size.
            File.WriteAllText(broken, "not an image");
            Add(broken, Image("b.png"));
            Run();

            Assert.Equal("400 Bad Request", Output(0));
            Assert.Equal(ColourOf(Resources.smalldelete), Status(0));
            Assert.Equal("40 x 30", Output(1));
        }

        [Fact]
        public void AnUnreachableServiceStopsTheRun()
        {
            Start();
            Add(Image("a.png"), Image("b.png"));
            // Disposing the stub as row 0 starts cuts the connection mid-run. The popup follows,
            // the button returns to Start and no file is written.
            WhenStarted(0, Service.Dispose);
            var run = Click("btnStartClear");

            Assert.Equal("No internet connection.", Answer<FormShowPopup>("btnOK"));
            WaitFor(run);
            Assert.Equal("Start", Button);
            Assert.Empty(Directory.GetFiles(Out));
        }
    }
}
