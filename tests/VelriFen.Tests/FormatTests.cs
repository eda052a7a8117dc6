/*
 * Drives the main window through its output-format and background controls, then runs one image
 * and opens the saved result to check its format and the colour of its top-left corner.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelriFen.Properties;
using Xunit;

namespace VelriFen.Tests
{
    public class FormatTests : WindowTest
    {
        [Fact]
        public void JpgForcesAWhiteBackgroundAndCrossesOutTransparent()
        {
            Start();
            On(() =>
            {
                // Index 1 selects JPG. Setting SelectedIndex does not raise the drop-down-closed
                // handler, so the test invokes that handler directly.
                Get<ComboBox>("cmbOutputFormat").SelectedIndex = 1;
                Call("cmbOutputFormat_DropDownClosed", Window, EventArgs.Empty);
            });
            Assert.Equal(BorderStyle.FixedSingle, On(() => Get<Panel>("pnlcomboColoredBG").BorderStyle));
            // The transparent option's panel must now show the delete icon's colour, crossing that
            // option out for JPG.
            Assert.Equal(ColourOf(Resources.smalldelete), On(() => ((Bitmap)Get<Panel>("pnlcomboTransparentBG").BackgroundImage).GetPixel(80, 34)));
            Add(Image("a.png"));
            Run();

            using (var result = new Bitmap(Path.Combine(Out, "a_pred.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg, result.RawFormat);
                Color corner = result.GetPixel(0, 0);
                // JPEG is lossy, so the white corner is checked against a threshold rather than an
                // exact colour.
                Assert.True(corner.R > 240 && corner.G > 240 && corner.B > 240, corner.ToString());
            }
        }

        [Fact]
        public void ColouredBackgroundSendsTheColourChosenInTheDialog()
        {
            Start();
            var dialog = Get<ColorDialog>("dlgColor");
            // The click opens the colour dialog modally, so the click only completes once that
            // dialog is answered below.
            var done = Click("pnlcomboColoredBG", panel => Call("pnlcomboColoredBG_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Form form = Dialog<Form>();
            form.Invoke(new Action(() =>
            {
                dialog.Color = Color.FromArgb(0, 128, 255);
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
            WaitFor(done);
            Add(Image("a.png"));
            Run();

            using (var result = new Bitmap(Path.Combine(Out, "a_pred.png")))
            {
                // PNG keeps colours exactly, so the corner must equal the chosen colour at full
                // opacity.
                Assert.Equal(Color.FromArgb(255, 0, 128, 255), result.GetPixel(0, 0));
            }
        }
    }
}
