/*
 * Tests the main window's batch run. Each test adds image files made in the test, runs the batch
 * and checks the window's state afterwards: the footer text, the caption of the single start/clear
 * button, each row's output size, status icon and show button, and the files written to the output
 * folder.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelriFen.Properties;
using Xunit;

namespace VelriFen.Tests
{
    public class BatchTests : WindowTest
    {
        [Fact]
        public void StartSavesEachResultAndShowsItsSizeTickAndShowButton()
        {
            Start();
            Add(Image("a.png", 40, 30), Image("b.png", 50, 20));
            Run();
            Assert.Equal("Finished 2 of 2 files.", Footer);
            Assert.Equal("Clear list", Button);
            Assert.Equal(new[] { "40 x 30", "50 x 20" }, new[] { Output(0), Output(1) });
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(ColourOf(Resources.smallcorrect), Status(i));
                Assert.True(On(() => Part<Button>(i, "btnoutput_" + i).Visible));
            }
            // The server replaces every pixel close to the colour of the top-left pixel, so in a
            // png with no colour given, the corner comes back with alpha 0. The pixel at (20, 15)
            // is expected to stay opaque black.
            using (var result = new Bitmap(Path.Combine(Out, "a_pred.png")))
            {
                Assert.Equal(0, result.GetPixel(0, 0).A);
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), result.GetPixel(20, 15));
            }
            Assert.True(File.Exists(Path.Combine(Out, "b_pred.png")));
        }

        [Fact]
        public void StopEndsTheRunAfterItsRowAndStartResumesFromTheNextRow()
        {
            Start();
            Add(Image("a.png"), Image("b.png"), Image("c.png"));
            // Clicked once row 0 has started, the same button acts as Stop. The run still finishes
            // that row, so a_pred.png is the only file written.
            WhenStarted(0, () => Click("btnStartClear"));
            Run();

            Assert.Equal("Start", Button);
            Assert.Equal(new[] { "a_pred.png" }, Directory.GetFiles(Out).Select(Path.GetFileName));
            // The second run resumes at b, so the footer counts only b and c ("2 of 2"). With a's
            // earlier result, that makes three files.
            WhenStarted(2, () => Click("btnStartClear"));
            Run();
            Assert.Equal("Finished 2 of 2 files.", Footer);
            Assert.Equal(3, Directory.GetFiles(Out).Length);

            // Stopped during the last row, the list has no row left to resume.
            Run();
            Assert.Equal("Clear list", Button);
            Assert.Equal("40 x 30", Output(0));
        }

        [Fact]
        public void ClearListAfterAFinishedRunEmptiesTheList()
        {
            Start();
            string a = Image("a.png");
            Add(a);
            Run();
            // After a finished run the button reads Clear list. This click removes every row and
            // hides the footer, so the same file can be added again as a new row.
            WaitFor(Click("btnStartClear"));

            Assert.Empty(On(() => Panels));
            Assert.False(On(() => Get<Panel>("basefooter").Visible));
            Add(a);
            Assert.Single(On(() => Panels));
        }

        [Fact]
        public void ShowButtonOfARowAddedBesideAListedFileOpensThatRowsResult()
        {
            Start();
            string a = Image("a.png"), b = Image("b.png");
            Add(a);
            // a is already listed, so only b becomes a new row, at index 1. The show button at
            // that index must open b's result.
            Add(a, b);
            Run();

            string result = Path.Combine(Out, "b_pred.png"), opened = Path.Combine(Out, "opened");
            Assert.True(On(() => Part<Button>(1, "btnoutput_1").Visible));
            // Mono opens no document with its program, but it runs an executable: the result is
            // made a script that records that it was opened.
            File.WriteAllText(result, "#!/bin/sh\necho \"$0\" > '" + opened + "'\n");
            Process.Start("chmod", "+x \"" + result + "\"").WaitForExit();
            On(() => Part<Button>(1, "btnoutput_1").PerformClick());

            // The script writes its own path when run, so the recorded text must equal b's result
            // path.
            Assert.Equal(result, WaitFor(() => File.Exists(opened) ? File.ReadAllText(opened).Trim() : null));
        }
    }
}
