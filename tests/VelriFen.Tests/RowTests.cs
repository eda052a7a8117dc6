/*
 * Deletes rows from the main window's list and checks three things: how the remaining rows are
 * laid out, that deletion is ignored while a run is going, and that a run skips deleted rows.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VelriFen.Tests
{
    public class RowTests : WindowTest
    {
        [Fact]
        public void DeleteHidesItsRowMovesTheRowsBelowUpAndRestripes()
        {
            Start();
            Add(Image("a.png"), Image("b.png"), Image("c.png"));
            Point second = On(() => Panels[1].Location);
            On(() => Part<Button>(1, "btndelete_1").PerformClick());

            Assert.False(On(() => Panels[1].Visible));
            // Row 2 takes the place row 1 had and, now second, is painted white.
            Assert.Equal(second, On(() => Panels[2].Location));
            Assert.Equal(Color.White, On(() => Panels[2].BackColor));
        }

        [Fact]
        public void DeleteIsRefusedDuringARun()
        {
            Start();
            Add(Image("a.png"), Image("b.png"));
            var run = Click("btnStartClear");
            // Posted rather than run directly, so the delete is queued while the run is under way.
            Post(() => Part<Button>(1, "btndelete_1").PerformClick());
            WaitFor(run);

            Assert.True(On(() => Panels[1].Visible));
            Assert.Equal("Finished 2 of 2 files.", Footer);
        }

        [Fact]
        public void AHiddenRowIsPassedOverByTheRun()
        {
            Start();
            Add(Image("a.png"), Image("b.png"));
            On(() => Part<Button>(0, "btndelete_0").PerformClick());
            Run();

            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Out, "a_pred.png")));
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Out, "b_pred.png")));
            // The hidden row still counts toward the total, giving 1 of 2.
            Assert.Equal("Finished 1 of 2 files.", Footer);
        }
    }
}
