using VelriFen.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
namespace VelriFen
{
    public partial class ZalrivanMainWindow : Form
    {
        /// <summary>
        /// Source paths in the order their rows were added; position i here is row i in panels and
        /// entry i in lstfileoutpaths. Entries stay when a row is deleted, since deletion only
        /// hides the row, and all three lists are emptied together only by Clear list.
        /// </summary>
        private List<string> filepaths = new List<string>();
        /// <summary>
        /// Row panels stacked inside pnlMain. Each panel's Name is its own position in this list as
        /// text, which btnDelete_Click compares with the number parsed from a delete button's name.
        /// </summary>
        private List<Panel> panels = new List<Panel>();
        /// <summary>
        /// One entry per row the run loop has reached: first a random number string as a
        /// placeholder, then, when the download works, the path ProcessImage saved the result to.
        /// B_Click opens the entry at the row's index, so the positions must stay aligned with
        /// filepaths.
        /// </summary>
        private List<string> lstfileoutpaths = new List<string>();
        /// <summary>
        /// First row the next Start processes. A stopped run sets it to the first row it did not
        /// reach, a finished run sets it to filepaths.Count so a later Start visits only rows added
        /// afterwards, and Clear list sets it back to 0.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// True while no run is active or once a stop has been asked for; Start sets it false. The
        /// run loop checks it before each row, ProcessImage sets it true on a service error so the
        /// run ends after the current row, and the delete and settings handlers read it to tell
        /// whether a run is in progress.
        /// </summary>
        private bool basefooterstartstop = true;

        /// <summary>
        /// Set by settings_Click when it shows the missing-key form during a run, so the end of
        /// that run does not show the same form a second time; each Start resets it.
        /// </summary>
        private bool noapikeyonceshown = false;

        /// <summary>
        /// Set by timerupdate_Tick when the service reports a soft update whose version differs
        /// from Program.VERSION; while set, a Start click only re-arms the update check.
        /// </summary>
        private bool isupdateavailablesoft = false;
        /// <summary>
        /// Hard-update counterpart; while set, the add, Start and settings clicks only re-arm the
        /// update check, which shows the hard-update form again. Each tick clears both flags before
        /// asking the service, so they stay set only while the service still reports an update.
        /// </summary>
        private bool isupdateavailablehard = false;
        /// <summary>
        /// Version text shown in the hard-update form.
        /// </summary>
        private string versionfromupdate_hard = "";
        /// <summary>
        /// Set when the window is closing; the row loops, the add loop and the download retries
        /// test it so they stop pumping messages and return.
        /// </summary>
        private bool exited = false;
        /// <summary>
        /// Colour sent as bg_color_code when the coloured-background panel is selected. It keeps
        /// this initial value until pnlcomboColoredBG_MouseClick runs, which sets White when called
        /// from code or the colour dialog's value when clicked.
        /// </summary>
        private Color colour = Color.Magenta;
        private System.Random r = new System.Random(DateTime.Now.Millisecond * Convert.ToInt32(DateTime.Now.ToOADate() / 1000.0));
        /// <summary>
        /// RefreshCredits swaps the refresh button's images only while this is true.
        /// </summary>
        private bool norefresh = true;

        public ZalrivanMainWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hover colour for the add button, the same value InitializeComponent gives its
        /// MouseOverBackColor; the border takes the back colour so no outline shows around the flat
        /// button.
        /// </summary>
        private void add_MouseHover(object sender, EventArgs e)
        {
            try
            {
                add.BackColor = Color.FromArgb(226, 230, 234);
                add.FlatAppearance.BorderColor = add.BackColor;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores the resting colour InitializeComponent gives the add button, border included.
        /// </summary>
        private void add_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                add.BackColor = Color.FromArgb(248, 249, 250);
                add.FlatAppearance.BorderColor = add.BackColor;
            }
            catch
            {
            }
        }
        /// <summary>
        /// With a hard update pending, this re-arms timerupdate, so the hard-update form appears
        /// again about 2 seconds later, instead of opening files. Otherwise it shows the
        /// multi-select image dialog and adds the chosen files as rows.
        /// </summary>
        private void add_Click(object sender, EventArgs e)
        {
            if (isupdateavailablehard == true)
            {
                timerupdate.Enabled = true;
            }
            else
            {
                try
                {
                    DialogResult opendialogout = DialogResult.Cancel;
                    try
                    {
                        // If the dialog cannot be shown, the result stays Cancel and nothing is
                        // added.
                        opendialogout = open.ShowDialog();
                    }
                    catch
                    {
                    }
                    if (opendialogout == DialogResult.OK)
                    {
                        string[] files = open.FileNames;
                        try
                        {
                            // PerformOnArrayFiles skips paths already listed, so choosing the same
                            // files again adds no rows.
                            this.PerformOnArrayFiles(files);
                        }
                        catch
                        {
                        }
                        // The footer with the Start button appears only once at least one row
                        // exists; the text goes back to Start so that after a finished run (Clear
                        // list) the next click runs the newly added rows.
                        if (filepaths.Count > 0)
                        {
                            btnStartClear.Text = "Start";
                            btnStartClear.Visible = true;
                            basefooter.Visible = true;
                        }
                    }
                }
                catch
                {
                }
                // PerformOnArrayFiles sets the wait cursor; this puts the arrow back even when
                // adding threw.
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Adds one row per new path by copying the hidden-layout template pnlzero. Paths already
        /// in filepaths are skipped, so adding the same file twice gives one row. Each row's panel
        /// and buttons carry the row's index in panels, the same index that filepaths and
        /// lstfileoutpaths give it, in their names. btnDelete_Click and the run loop find controls
        /// by those names.
        /// </summary>
        private void PerformOnArrayFiles(string[] arr)
        {
            // Wait cursor for the whole batch; it is reset at the end unless the window is
            // closing.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Arms a one-shot version check, which timerupdate_Tick runs after its 2-second
            // interval.
            timerupdate.Enabled = true;
            // Template children are read once for the whole batch. Each branch below matches a
            // child by Name, so the order this query yields them in does not change which controls
            // a row gets.
            var controls_in_pnlzero = pnlzero.Controls.Cast<Control>().AsParallel();
            for (int i = 0; i < arr.Length; i++)
            {
                // DoEvents inside this loop lets FormClosing run meanwhile; once exited is set the
                // batch ends.
                if (exited == true)
                {
                    break;
                }
                // Duplicate paths are ignored, including repeats within arr, since each new path
                // is added to filepaths before the next one is checked.
                if (filepaths.Contains(arr[i]) == true)
                {
                }
                else
                {
                    try
                    {
                        // The template row with its File and Output captions stays shown above the
                        // added rows.
                        pnlzero.Visible = true;
                        string file = arr[i];
                        string fname = Path.GetFileName(file);

                        Point loc = pnlzero.Location;
                        Size s = pnlzero.Size;
                        AnchorStyles anchor = pnlzero.Anchor;

                        // Each new row takes the template's size and anchor; its position is set
                        // below.
                        Panel pnlsub = new Panel { Size = s, Anchor = anchor };
                        // Stripes follow i, the position in arr, rather than the number of rows;
                        // btnDelete_Click later restripes by visible rows.
                        if (i % 2 == 0)
                        {
                            pnlsub.BackColor = Color.WhiteSmoke;
                        }
                        else
                        {
                            pnlsub.BackColor = Color.White;
                        }
                        // Rows stack downward one height apart: with the template at (0, 0) and 39
                        // high, the first row goes to y = 39 and every later one 39 below the last
                        // row in panels, hidden rows included.
                        if (panels.Count == 0)
                        {
                            pnlsub.Location = new Point(loc.X, loc.Y + s.Height);
                        }
                        else
                        {
                            loc = panels[panels.Count - 1].Location;
                            pnlsub.Location = new Point(loc.X, loc.Y + s.Height);
                        }
                        
                        //cloning controls - main file panel

                        foreach(Control c in controls_in_pnlzero)
                            {
                            if (c.Name == "lblfile")
                            {
                                Label lblsrc = (Label)c;
                                // The file name is shown in a regular-weight copy of the
                                // template's bold font.
                                Font f1 = new Font(lblsrc.Font, FontStyle.Regular);
                               
                                // Labels keep the template's names, so the run loop finds a row's
                                // labels by the plain names lbloutfilename and lblstatus, while
                                // its buttons get the row index as a suffix.
                                Label lblfl = new Label
                                {
                                    Text = fname, AutoSize = false, Size = lblsrc.Size, Location = lblsrc.Location, Anchor = lblsrc.Anchor, Font = f1, Name = lblsrc.Name
                                };
                                pnlsub.Controls.Add(lblfl);
                            }
                            else if (c.Name == "lbloutfilename")
                            {
                                Label lblsrc = (Label)c;
                                Font f1 = new Font(lblsrc.Font, FontStyle.Regular);

                                Label lbloutfilesp = new Label
                                {
                                    Text = "", AutoSize = false, Size = lblsrc.Size, Location = lblsrc.Location, Anchor = lblsrc.Anchor, Font = f1, Name = lblsrc.Name
                                };
                                pnlsub.Controls.Add(lbloutfilesp);
                            }
                            else if (c.Name == "lblstatus")
                            {
                                Label lblsrc = (Label)c;
                                
                                Label lblstatuscopy = new Label
                                {
                                    Text = "", AutoSize = false, Size = lblsrc.Size, Location = lblsrc.Location, Anchor = lblsrc.Anchor, Font = lblsrc.Font, Name = lblsrc.Name
                                };
                                // Each row gets its own copy of the Working image. The label
                                // starts at x = -100, left of the row's edge and so out of sight,
                                // until the run loop moves it to (3, 2) when it reaches the row.
                                lblstatuscopy.Image = (Bitmap)VelriFen.Properties.Resources.Working.Clone();
                                lblstatuscopy.ImageAlign = ContentAlignment.MiddleCenter;
                                lblstatuscopy.Visible = true;
                                lblstatuscopy.Location = new Point(-100,0);
                                pnlsub.Controls.Add(lblstatuscopy);
                            }
                            else if (c.Name == "btnshow")
                            {
                                Button bsrc = (Button)c;
                                // btnoutput_N with N = panels.Count before this row is added,
                                // which is this row's index in panels, filepaths and
                                // lstfileoutpaths; B_Click parses N back out of the name.
                                Button b = new Button
                                {
                                    Text = bsrc.Text, Size = bsrc.Size, Location = bsrc.Location, Anchor = bsrc.Anchor, Name = "btnoutput_" + panels.Count.ToString(), FlatStyle = bsrc.FlatStyle, BackColor = bsrc.BackColor
                                };
                                b.FlatAppearance.BorderColor = bsrc.FlatAppearance.BorderColor;
                                b.FlatAppearance.BorderSize = bsrc.FlatAppearance.BorderSize;
                                b.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.Search.Clone();
                                b.BackgroundImageLayout = ImageLayout.Center;
                                if (i % 2 == 0)
                                {
                                    b.BackColor = Color.WhiteSmoke;
                                }
                                else
                                {
                                    b.BackColor = Color.White;
                                }
                                // Hidden until the run loop shows it after a successful download.
                                b.Visible = false;
                                b.Click += new System.EventHandler(this.B_Click);
                                pnlsub.Controls.Add(b);
                            }
                            else if (c.Name == "btnDelete")
                            {
                                Button btnsrc = (Button)c;
                                // btndelete_N with the same N as the output button;
                                // btnDelete_Click parses it to find and hide the row, and the run
                                // loop hides this button when it reaches the row.
                                Button b1 = new Button
                                {
                                    Text = btnsrc.Text, Size = btnsrc.Size, Location = btnsrc.Location, Anchor = btnsrc.Anchor, Name = "btndelete_" + panels.Count.ToString(), FlatStyle = btnsrc.FlatStyle, BackColor = btnsrc.BackColor
                                };
                                b1.FlatAppearance.BorderColor = btnsrc.FlatAppearance.BorderColor;
                                b1.FlatAppearance.BorderSize = btnsrc.FlatAppearance.BorderSize;
                                // No icon at rest; the enter and hover handlers show the delete
                                // icon while the pointer is over the button, and leave clears it.
                                b1.BackgroundImage = null;
                                b1.BackgroundImageLayout = ImageLayout.Center;
                                if (i % 2 == 0)
                                {
                                    b1.BackColor = Color.WhiteSmoke;
                                }
                                else
                                {
                                    b1.BackColor = Color.White;
                                }
                                b1.Visible = true;
                                b1.Click += new System.EventHandler(this.btnDelete_Click);
                                b1.MouseEnter += new System.EventHandler(this.btnDelete_MouseEnter);
                                b1.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
                                b1.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
                                pnlsub.Controls.Add(b1);
                            }
                        }

                        // Holds the row index as text for btnDelete_Click's match.
                        pnlsub.Name = panels.Count.ToString();

                        panels.Add(pnlsub);

                        pnlMain.Controls.Add(pnlsub);
                        // Lets the new row paint before the next file is handled.
                        Application.DoEvents();
                        // Added after the panel, so filepaths[i] and panels[i] refer to the same
                        // row.
                        filepaths.Add(file);
                        if (filepaths.Count > 0)
                        {
                            basefooter.Visible = true;
                        }
                    }
                    catch
                    {

                    }
                    // Every 50th position (i = 0, 50, 100, ...) pumps messages and scrolls pnlMain
                    // to the bottom, so a long batch keeps its newest rows in view without
                    // scrolling on every file.
                    if (i % 50 == 0)
                    {
                        try
                        {
                            Application.DoEvents();
                            pnlMain.VerticalScroll.Value = pnlMain.VerticalScroll.Maximum;
                            Application.DoEvents();
                        }
                        catch
                        {

                        }
                        
                    }
                }
            }
            if (exited == false)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Opens a finished row's output: the N parsed from btnoutput_N, for example 4 from
        /// btnoutput_4, selects lstfileoutpaths[4], which ProcessImage set to the downloaded file's
        /// path before the run loop made this button visible. The path is passed to Process.Start;
        /// any error is ignored.
        /// </summary>
        private void B_Click(object sender, EventArgs e)
        {
            try
            {
                string btnname = ((Button)sender).Name;
                int i = Convert.ToInt32(btnname.Replace("btnoutput_", ""));
                string file = lstfileoutpaths[i];
                Process.Start(file);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// The button's Text is its state: Start runs the rows from index on, Stop or Stopping asks
        /// the running loop to end, and Clear list removes every row. A Stop click is handled by a
        /// second call of this method nested inside the running call's DoEvents, while the first
        /// call is still in its loop.
        /// </summary>
        private void btnStartClear_Click(object sender, EventArgs e)
        {
            // A pending hard or soft update blocks the run; re-arming timerupdate shows the update
            // form again after its 2-second interval.
            if (isupdateavailablehard == true)
            {
                timerupdate.Enabled = true;
            }
            else if (isupdateavailablesoft == true)
            {
                timerupdate.Enabled = true;
            }
            else
            {
                try
                {
                    lblOtherInfo.Text = "";
                    if (btnStartClear.Text == "Start")
                    {
                        btnStartClear.Text = "Stop";
                        // Marks the run active; a Stop click or a service error in ProcessImage
                        // sets it back to true, which ends the loop before the next row.
                        basefooterstartstop = false;
                        basefooter.Enabled = true;

                        // Settings stays clickable during a run, but settings_Click then shows
                        // only a key or info popup instead of the settings form; add and refresh
                        // stay off until the run ends.
                        settings.Enabled = true;
                        add.Enabled = false;
                        refresh.Enabled = false;

                        noapikeyonceshown = false;
                        bool isvalidkey = false;
                        string format = "png";
                        // Index 1 (JPG) gives jpg; index 0 (PNG) and any other value, including -1
                        // for no selection, give png.
                        if (cmbOutputFormat.SelectedIndex == 0)
                        {
                            format = "png";
                        }
                        else if (cmbOutputFormat.SelectedIndex == 1)
                        {
                            format = "jpg";
                        }
                        else 
                        {
                            format = "png";
                        }
                        string hexcolorcode = "";
                        int R = colour.R;
                        int G = colour.G;
                        int B = colour.B;
                        string hexR = R.ToString("X2");
                        string hexG = G.ToString("X2");
                        string hexB = B.ToString("X2");
                        // Colour as #RRGGBB with two upper-case hex digits per channel: R = 255, G
                        // = 0, B = 128 gives #FF0080. ProcessImage sends it only when the
                        // coloured-background panel is selected.
                        hexcolorcode = "#" + hexR + hexG + hexB;

                        int creditlimit_subscplan = 0;
                        int creditlimit_pay_as_you_go = 0;
                        int creditlimit_other = 0;
                        // A blocking check on the UI thread before the first row; the key flag and
                        // three credit counts it fills decide whether rows are sent at all.
                        getKeyandCreditcheck(ref isvalidkey,ref creditlimit_subscplan,ref creditlimit_pay_as_you_go,ref creditlimit_other);


                        bool status = false;
                        string message = "";
                        string image = "";
                        string prepend = "";
                        prepend = Settings.Default.Prepend;
                        int subscription_plan_remain_credit = 0;
                        int pay_as_you_go_plan_remain_credit = 0;
                        int other_remain_credit = 0;
                        // Output folder from settings; both the already-exists test and the
                        // download target use it.
                        string prefolder = VelriFen.Properties.Settings.Default.FolderPath;
                        int numfinished = 0;
                        // begins is the first row of this run; it seeds the placeholder generator
                        // and is the base of the 'of N files' count.
                        int begins = index;

                        // Seeded with begins, so runs from the same start row draw the same
                        // sequence of placeholder numbers.
                        System.Random randomer = new System.Random(begins);

                        // The first row not yet reached, which becomes index if this run ends
                        // early.
                        int resumeindex = 0;
                        // Lock taken by each processing task; the UI thread waits for one row's
                        // task to end before starting the next.
                        object lck = new object();
                        for (int i = begins; i < filepaths.Count; i++)
                        {
                            if (exited == true)
                            {
                                return;
                            }
                            // A stop request is seen here, before the row's work starts, so the
                            // row in progress finishes first and this row becomes the resume
                            // point.
                            if (basefooterstartstop == true)
                            {
                                resumeindex = i;
                                break;
                            }
                            // If the run ends after this row, Start resumes at the next one.
                            resumeindex = i + 1;
                            Task tsk = null;
                            try
                            {
                                Application.DoEvents();
                                // The row's delete button is hidden once the loop reaches the row,
                                // so it cannot be deleted while it is being processed.
                                foreach (Control c in panels[i].Controls)
                                {
                                    try
                                    {
                                        if (c.Name == "btndelete_" + (i).ToString())
                                        {
                                            Button btndelete = (Button)c;
                                            btndelete.Visible = false;
                                            Application.DoEvents();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                Application.DoEvents();
                            }
                            catch
                            {
                            }
                            Application.DoEvents();

                            try
                            {
                                // Moves the row's status label from its off-panel start into view,
                                // showing the Working image.
                                foreach (Control c in panels[i].Controls)
                                {
                                    try
                                    {
                                        if (c.Name == "lblstatus")
                                        {
                                            c.Visible = true;
                                            c.Location = new Point(3, 2);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            catch
                            {
                            }
                            Application.DoEvents();
                            tsk = new Task(() => { });
                            try
                            {
                                string file = filepaths[i];
                                string fname = Path.GetFileName(file);
                                string fname_without_ext = Path.GetFileNameWithoutExtension(file);
                                // Name tested for an existing output: folder F and file cat.jpg
                                // give F\cat_pred.png. This test uses the _pred.png name whatever
                                // the chosen format, while the download is saved under the name
                                // taken from the service's URL.
                                string newfile_fname = prefolder + "\\" + fname_without_ext + "_pred.png";
                                // Draws random numbers until one is not already in
                                // lstfileoutpaths, which becomes this row's placeholder.
                                int getnextrnd = randomer.Next();
                                string getnextrndstring = getnextrnd.ToString();
                                while (lstfileoutpaths.Contains(getnextrndstring) == true)
                                {
                                    getnextrnd = randomer.Next();
                                    getnextrndstring = getnextrnd.ToString();
                                }
                                // Added before the visibility test, so a deleted row also takes an
                                // entry and lstfileoutpaths[i] stays this row's slot for
                                // ProcessImage and B_Click.
                                lstfileoutpaths.Add(getnextrndstring);

                                // Rows hidden by btnDelete_Click are passed over without sending
                                // or counting them.
                                if (panels[i].Visible == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    bool toobig = true;
                                    FileInfo fileInfo = new FileInfo(file);
                                    // 12582912 bytes is 12 × 1024 × 1024; a file of exactly that
                                    // size already counts as too big.
                                    if (fileInfo.Length < 12582912 /*12 mb*/)
                                    {
                                        toobig = false;
                                    }

                                    // Only files under the limit whose _pred.png name is absent
                                    // from the output folder are sent; the two skip cases get
                                    // their own row messages further down.
                                    if (toobig == false && File.Exists(newfile_fname) == false)
                                    {
                                        try
                                        {
                                            // Sending needs a valid key and at least one of the
                                            // three credit counts above zero; otherwise no request
                                            // is made and the row gets the error image, with the
                                            // popup after the loop saying why.
                                            if (((isvalidkey == true) && ((creditlimit_subscplan > 0) | (creditlimit_pay_as_you_go > 0) | (creditlimit_other > 0))))
                                            {
                                                // Set to true by ProcessImage, through the captured
                                                // local, once the result file is downloaded.
                                                bool succeeded = false;
                                                Application.DoEvents();
                                                // ProcessImage runs on a pool thread. Its ref
                                                // arguments are locals captured by this lambda, so
                                                // the message, credit and success values it writes
                                                // are the ones this method reads after the polling
                                                // loop sees the task end.
                                                tsk =
                                                     Task.Factory.StartNew(() =>
                                                     {
                                                         lock (lck)
                                                         {
                                                             Action action = () =>
                                                             {
                                                                 try
                                                                 {
                                                                     // Cleared so the row shows only this attempt's error
                                                                     // text.
                                                                     message = "";
                                                                     ProcessImage(ref creditlimit_subscplan, ref creditlimit_pay_as_you_go, ref creditlimit_other, ref status, ref message, ref image, prepend, ref subscription_plan_remain_credit, ref pay_as_you_go_plan_remain_credit, ref other_remain_credit, prefolder, i, file, fname, ref succeeded,format,hexcolorcode);
                                                                 }
                                                                 catch
                                                                 {
                                                                 }

                                                             };
                                                             action();
                                                         }

                                                     });
                                                try
                                                {
                                                    bool cond = true;
                                                    int checkfailed = 0;
                                                    int failedpasses = 0;
                                                    // This polls the task every 15 ms and pumps messages
                                                    // in between, so the window keeps painting and a
                                                    // Stop click can get through. If checking the task
                                                    // throws once, every later pass adds to failedpasses.
                                                    // After 600 such passes (at least 600 × 15 ms = 9 s)
                                                    // the loop gives up.
                                                    while (cond == true)
                                                    {
                                                        bool stoppolling = false;
                                                        try
                                                        {
                                                            Application.DoEvents();
                                                            try
                                                            {
                                                                if (tsk == null)
                                                                {
                                                                    stoppolling = true;
                                                                }
                                                                if ((tsk.IsCompleted == true) | (tsk.IsCanceled == true) | (tsk.IsFaulted == true))
                                                                {
                                                                    stoppolling = true;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                checkfailed = 1;
                                                            }

                                                            Application.DoEvents();
                                                            Application.DoEvents();
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        if (checkfailed == 1)
                                                        {
                                                            failedpasses += 1;
                                                        }
                                                        if (failedpasses > 600)
                                                        { 
                                                            stoppolling = true;
                                                        }

                                                        

                                                        if (stoppolling == true)
                                                        {
                                                            cond = false;
                                                        }
                                                        Thread.Sleep(15);
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                

                                                try
                                                {
                                                    // A further wait of at most 10 seconds; exceptions
                                                    // from a faulted task are swallowed, so a failure
                                                    // shows only through succeeded and message.
                                                    tsk.Wait(10000);
                                                }
                                                catch
                                                {

                                                }
                                                Thread.Sleep(100);

                                                if (succeeded == true)
                                                {
                                                    bool loop2 = false;
                                                    // The credit recheck runs in the background and
                                                    // writes into the same locals; DisplayCredits below
                                                    // does not wait for it and shows the counts as they
                                                    // are at that moment.
                                                    Task.Factory.StartNew(() =>
                                                    {
                                                        try
                                                        {
                                                            getKeyandCreditcheck(ref isvalidkey, ref creditlimit_subscplan, ref creditlimit_pay_as_you_go, ref creditlimit_other);
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    });
                                                    try
                                                    {
                                                        DisplayCredits(creditlimit_subscplan, creditlimit_pay_as_you_go, creditlimit_other);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        // numfinished counts successes only, while the total
                                                        // counts every row from begins on: begins = 3 with
                                                        // 10 rows gives 'Finished 1 of 7 files.' after the
                                                        // first success, whatever the skipped rows.
                                                        lblOtherInfo.Text = "Finished " + (numfinished + 1).ToString() + " of " + (filepaths.Count - begins).ToString() + " files.";
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    numfinished += 1;
                                                    loop2 = true;
                                                    while (loop2 == false)
                                                    {
                                                        Application.DoEvents();
                                                        System.Threading.Thread.Sleep(100);
                                                    }

                                                }

                                                if (succeeded == true)
                                                {
                                                    try
                                                    {
                                                        Application.DoEvents();
                                                        foreach (Control c in panels[i].Controls)
                                                        {
                                                            try
                                                            {
                                                                if (c.Name == "lblstatus")
                                                                {
                                                                    Label lblstatus = (Label)c;
                                                                    // Success: the status shows the check image and the
                                                                    // row's output button appears, which opens
                                                                    // lstfileoutpaths[i] through B_Click.
                                                                    lblstatus.Image = (Bitmap)VelriFen.Properties.Resources.smallcorrect.Clone();
                                                                    Application.DoEvents();
                                                                }
                                                            }
                                                            catch
                                                            {

                                                            }
                                                            try
                                                            {
                                                                if (c.Name == "btnoutput_" + (i).ToString())
                                                                {
                                                                    Button btnoutput = (Button)c;
                                                                    btnoutput.Visible = true;
                                                                    btnoutput.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.Search.Clone();
                                                                    btnoutput.BackgroundImageLayout = ImageLayout.Center;
                                                                    Application.DoEvents();
                                                                }
                                                            }
                                                            catch
                                                            {

                                                            }
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    // Failure after sending: the row shows message in
                                                    // red, which ProcessImage filled with the last
                                                    // download error, the service's error text or the
                                                    // status line, and the status shows the error image.
                                                    foreach (Control c in panels[i].Controls)
                                                    {
                                                        try
                                                        {
                                                            if (c.Name == "lbloutfilename")
                                                            {
                                                                Label lbloutfileinfo = (Label)c;
                                                                lbloutfileinfo.Text = message;
                                                                lbloutfileinfo.ForeColor = Color.Red;
                                                                Application.DoEvents();
                                                            }
                                                        }
                                                        catch
                                                        {

                                                        }
                                                        try
                                                        {
                                                            if (c.Name == "lblstatus")
                                                            {
                                                                Label lblstatus = (Label)c;
                                                                lblstatus.Image = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
                                                                Application.DoEvents();
                                                            }
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // No valid key or no credits: the output text is a
                                                // run of spaces, so the row shows only the error
                                                // image; the popup after the loop gives the reason.
                                                foreach (Control c in panels[i].Controls)
                                                {
                                                    try
                                                    {
                                                        if (c.Name == "lbloutfilename")
                                                        {
                                                            Label lbloutfileinfo = (Label)c;
                                                            lbloutfileinfo.Text = "                ";
                                                            lbloutfileinfo.ForeColor = Color.Red;
                                                            Application.DoEvents();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {
                                                        if (c.Name == "lblstatus")
                                                        {
                                                            Label lblstatus = (Label)c;
                                                            lblstatus.Image = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
                                                            Application.DoEvents();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // Skipped rows are neither sent nor counted as finished; a
                                        // file over the size limit gets grey text and the error
                                        // image.
                                        if (toobig == true)
                                        {
                                            foreach (Control c in panels[i].Controls)
                                            {
                                                try
                                                {
                                                    if (c.Name == "lbloutfilename")
                                                    {
                                                        Label lbloutfileinfo = (Label)c;
                                                        lbloutfileinfo.Text = "source image file larger than 12mb";
                                                        lbloutfileinfo.ForeColor = Color.DarkGray;
                                                        Application.DoEvents();
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                try
                                                {
                                                    if (c.Name == "lblstatus")
                                                    {
                                                        Label lblstatus = (Label)c;
                                                        lblstatus.Image = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
                                                        Application.DoEvents();
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                        else
                                        {
                                            foreach (Control c in panels[i].Controls)
                                            {
                                                try
                                                {
                                                    if (c.Name == "lbloutfilename")
                                                    {
                                                        Label lbloutfileinfo = (Label)c;
                                                        lbloutfileinfo.Text = "Skipped: File already exists";
                                                        lbloutfileinfo.ForeColor = Color.DarkGray;
                                                        Application.DoEvents();
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                try
                                                {
                                                    if (c.Name == "lblstatus")
                                                    {
                                                        Label lblstatus = (Label)c;
                                                        // An existing output gets the warning image rather
                                                        // than the error image, marking the row as skipped
                                                        // rather than failed.
                                                        lblstatus.Image = (Bitmap)VelriFen.Properties.Resources.Warning.Clone();
                                                        Application.DoEvents();
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }

                                    }

                                }

                            }
                            catch
                            {
                            }
                            Application.DoEvents();
                        }
                        // The loop ended early, by Stop or by ProcessImage stopping the run after
                        // a service error. Credits are checked again, a popup covers a missing or
                        // invalid key or empty credits, and index keeps the first row not reached
                        // so the next Start resumes there.
                        if (basefooterstartstop == true)
                        {
                            Application.DoEvents();

                            try
                            {
                                getKeyandCreditcheck(ref isvalidkey, ref creditlimit_subscplan, ref creditlimit_pay_as_you_go, ref creditlimit_other);
                            }
                            catch
                            {
                            }
                            try
                            {
                                DisplayCredits(creditlimit_subscplan, creditlimit_pay_as_you_go, creditlimit_other);
                            }
                            catch
                            {
                            }

                            if (isvalidkey == false)
                            {
                                if (string.IsNullOrEmpty(Settings.Default.APIKey) == true)
                                {
                                    // Skipped when settings_Click already showed this form during
                                    // the run.
                                    if (noapikeyonceshown == false)
                                    {
                                        FormMissingAPIkey fm = new FormMissingAPIkey();
                                        fm.ShowDialog();
                                    }
                                }
                                else
                                {
                                    FormShowPopup fm = new FormShowPopup();
                                    fm.lblInfo.Text = "You have inserted invalid API key";
                                    fm.ShowDialog();
                                }
                            }
                            else
                            {
                                if ((isvalidkey == true) && (!((creditlimit_subscplan >0) |( creditlimit_pay_as_you_go>0) | (creditlimit_other>0))))
                                {
                                    FormShowPopup fm = new FormShowPopup();
                                    fm.lblInfo.Text = "No Credits Remaining . Please Purchase credits to Continue.";
                                    fm.ShowDialog();
                                }
                            }
                            // Text goes from Stop or Stopping straight to Start here, so the
                            // Stopping block at the end of this call does not run for the outer
                            // call.
                            btnStartClear.Text = "Start";
                            index = resumeindex;
                            Application.DoEvents();
                        }
                        else
                        {
                            // All rows were visited: the same credit check and popups follow, then
                            // the button offers Clear list and index moves past every row, so a
                            // later Start runs only rows added afterwards.
                            Application.DoEvents();

                            try
                            {
                                getKeyandCreditcheck(ref isvalidkey, ref creditlimit_subscplan, ref creditlimit_pay_as_you_go, ref creditlimit_other);
                            }
                            catch
                            {
                            }
                            try
                            {
                                DisplayCredits(creditlimit_subscplan, creditlimit_pay_as_you_go, creditlimit_other);
                            }
                            catch
                            {
                            }
                            if (isvalidkey == false)
                            {
                                if (string.IsNullOrEmpty(Settings.Default.APIKey) == true)
                                {
                                    if (noapikeyonceshown == false)
                                    {
                                        FormMissingAPIkey fm = new FormMissingAPIkey();
                                        fm.ShowDialog();
                                    }
                                }
                                else
                                {
                                    FormShowPopup fm = new FormShowPopup();
                                    fm.lblInfo.Text = "You have inserted invalid API key";
                                    fm.ShowDialog();
                                }
                            }
                            else
                            {
                                if ((isvalidkey == true) && (!((creditlimit_subscplan > 0) | (creditlimit_pay_as_you_go > 0) | (creditlimit_other > 0))))
                                {
                                    FormShowPopup fm = new FormShowPopup();
                                    fm.lblInfo.Text = "No Credits Remaining . Please Purchase credits to Continue.";
                                    fm.ShowDialog();
                                }
                            }
                            btnStartClear.Text = "Clear list";
                            index = filepaths.Count;
                            Application.DoEvents();
                        }

                        // Either way the run is over: the flag returns to idle and the controls
                        // turned off at Start are enabled again.
                        basefooterstartstop = true;
                        basefooter.Enabled = true;
                        settings.Enabled = true;
                        add.Enabled = true;
                        refresh.Enabled = true;
                    }
                    else if (btnStartClear.Text == "Stop" | btnStartClear.Text == "Stopping")
                    {
                        // Disabling basefooter also disables btnStartClear, which sits inside it,
                        // so further clicks wait; the running loop sees basefooterstartstop before
                        // its next row.
                        basefooter.Enabled = false;
                        basefooterstartstop = true;
                        // This nested call reaches the Stopping block after the try, which enables
                        // the footer, add, settings and refresh again at once, while the outer
                        // call is still finishing its current row.
                        btnStartClear.Text = "Stopping";
                    }
                    else if (btnStartClear.Text == "Clear list")
                    {
                        // Clear list removes every row from pnlMain and empties all three lists
                        // together so their positions stay in step; the template row and a hidden
                        // footer are the empty layout.
                        index = 0;
                        try
                        {
                            foreach (Panel p in panels)
                            {
                                try
                                {
                                    pnlMain.Controls.Remove(p);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {

                        }
                        panels.Clear();
                        filepaths.Clear();
                        lstfileoutpaths.Clear();
                        pnlzero.Visible = true;
                        btnStartClear.Visible = true;
                        basefooter.Visible = false;
                        Application.DoEvents();
                    }

                }
                catch
                {
                }
                // Reached by the nested Stop call. If no rows are left, the empty layout is
                // restored as Clear list leaves it.
                if (btnStartClear.Text == "Stopping")
                {
                    basefooterstartstop = true;
                    basefooter.Enabled = true;
                    settings.Enabled = true;
                    add.Enabled = true;
                    refresh.Enabled = true;

                    if (panels.Count == 0)
                    {
                        pnlzero.Visible = true;
                        btnStartClear.Visible = true;
                        basefooter.Visible = false;
                        Application.DoEvents();
                    }
                }
            }
        }
        
        /// <summary>
        /// Delegate used with Invoke so the footer credit label is set on the UI thread.
        /// </summary>
        private delegate void deltext(string text);
        private void settext(string text)
        {
            lblSubscriptionInfo.Text = text;
        }

        /// <summary>
        /// Same idea for any label; ProcessImage uses it for a row's image size.
        /// </summary>
        private delegate void deltextlabel(string text,Label lbl);
        private void settextlabel(string text, Label lbl)
        {
            lbl.Text = text;
        }
        /// <summary>
        /// Builds the footer credit line and sets it through Invoke, so pool threads can call it.
        /// Example: 5, 10 and 0 give '  Credits: (Subscription: 5, Top up Plan: 10, Free Plan:
        /// 0)/Total: 15  '. Exceptions are ignored.
        /// </summary>
        private void DisplayCredits(int creditlimit_subscplan, int creditlimit_pay_as_you_go, int creditlimit_other)
        {
            try
            {
                string displaytext = "  Credits: " + "(Subscription: " + creditlimit_subscplan.ToString() + ", Top up Plan: " + creditlimit_pay_as_you_go.ToString() + ", Free Plan: " + creditlimit_other.ToString() + ")/Total: " + (creditlimit_subscplan + creditlimit_pay_as_you_go + creditlimit_other).ToString() + "  "; 
                deltext d = new deltext(settext); this.Invoke(d, new object[] { displaytext });
            }
            catch (Exception)
            {

            }
        }
        
        /// <summary>
        /// Sends one file to the service and, on a 200 reply, downloads the result into prefolder
        /// and stores its path in lstfileoutpaths[i]. The outcome goes back through ref parameters:
        /// succeeded, and message for the row's error text. During a run, an error reply with a 2xx
        /// status, or any exception, sets basefooterstartstop so the loop stops after this row. The
        /// credit refs are passed through but not written here.
        /// </summary>
        private void ProcessImage(ref int creditlimit_subscplan, ref int creditlimit_pay_as_you_go, ref int creditlimit_other, ref bool status, ref string message, ref string image, string prepend, ref int subscription_plan_remain_credit, ref int pay_as_you_go_plan_remain_credit, ref int other_remain_credit, string prefolder, int i, string file, string fname, ref bool succeeded,string format,string hexcolorcode)
        {
            try
            {
                // A new client for each image.
                var httpClient = new HttpClient();

                // Form fields: the file's bytes under source_image_file with its file name, and
                // frequenteraug set to windows.
                var multipartFormDataContent = new MultipartFormDataContent
                    {
                        {
                            new ByteArrayContent(
                                File.ReadAllBytes(file)),
                            "source_image_file",fname
                        },
                        {
                            new StringContent("windows"),"frequenteraug"
                        }
                    };
                // A FixedSingle border marks the coloured-background panel as selected (see
                // pnlcomboColoredBG_MouseClick); only then is the colour sent, and without it no
                // colour field goes with the request.
                if (pnlcomboColoredBG.BorderStyle == BorderStyle.FixedSingle)
                {
                    multipartFormDataContent.Add(new StringContent(hexcolorcode), "bg_color_code");
                }
                else
                {
                    //will be transparent
                }
                // png or jpg, as chosen by the Start handler from cmbOutputFormat.
                multipartFormDataContent.Add(new StringContent(format), "format");

                // Added to the content headers, so the key is sent with this request.
                multipartFormDataContent.Headers.Add("API-KEY", Settings.Default.APIKey);

                // 30 minutes, the upper bound for one upload and its reply.
                httpClient.Timeout = new TimeSpan(00, 30, 00);
                httpClient.DefaultRequestHeaders.MaxForwards = 9999;

                httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/59.0.3071.115 Safari/537.36");
                httpClient.DefaultRequestHeaders.ExpectContinue = true;
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                httpClient.DefaultRequestHeaders.CacheControl.MinFresh = new TimeSpan(00, 30, 00);
                httpClient.DefaultRequestHeaders.CacheControl.MaxAge = new TimeSpan(00, 30, 00);
                httpClient.DefaultRequestHeaders.CacheControl.SharedMaxAge = new TimeSpan(00, 30, 00);
                httpClient.DefaultRequestHeaders.CacheControl.ProxyRevalidate = true;
                httpClient.DefaultRequestHeaders.CacheControl.MustRevalidate = true;

                // Blocking call on the pool thread; meanwhile the UI thread is polling the task
                // and pumping messages.
                var httpResponseMessage = httpClient.PostAsync(Settings.Default.ApiUrl + "remove_image_background",multipartFormDataContent).Result;
                Application.DoEvents();
                if (httpResponseMessage.IsSuccessStatusCode == true)
                {
                    bool safe = false;
                    
                    // Only 200 counts as a result; any other success code takes the error branch
                    // below.
                    if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        safe = true;
                    }
                    else
                    {
                        safe = false;
                    }

                    if (safe == true)
                    {

                        var contents = httpResponseMessage.Content.ReadAsStringAsync().Result;
                        // The body is read as text: the output_image_url key with its colon, then
                        // every quote and brace, is removed, leaving the bare URL. Colons inside
                        // the URL stay, since only the key with its colon is replaced.
                        image = contents.Replace("\"output_image_url\":", "").Trim();
                        image = image.Replace("\"", "").Replace("{", "").Replace("}", "").Trim();

                        // The local name is the last segment of the URL path: a URL ending in
                        // /x/cat_out.png gives prefolder\cat_out.png.
                        string localurl = prefolder + image.Replace("/", "\\");

                        // Spaces become %20 for the Uri; other characters are passed as they are.
                        string remotehost = image.Replace(" ", "%20");
                        string sname = Path.GetFileName(localurl);
                        string ssname = Path.Combine(prefolder, sname);

                        // Up to 5 download attempts; the loop ends on the first success or when
                        // the window is closing.
                        int cnt = 5;
                        while ((cnt > 0) && (succeeded == false))
                        {
                            if (exited == true)
                            {
                                return;
                            }
                            cnt = cnt - 1;
                            try
                            {
                                WebClient wc = new WebClient();
                                wc.DownloadFile(new Uri(remotehost), ssname);
                                Application.DoEvents();
                                // The row's placeholder becomes the real path, which B_Click
                                // opens.
                                lstfileoutpaths[i] = ssname;

                                try
                                {
                                    // Fills the row's output label with the downloaded image size,
                                    // for example 1200 x 800, through Invoke since this runs on a
                                    // pool thread.
                                    var controls_in_panel = panels[i].Controls.Cast<Control>().AsParallel();
                                    foreach (Control c in controls_in_panel)
                                    {
                                        try
                                        {
                                            if (c.Name == "lbloutfilename")
                                            {
                                                Label lbloutfileinfo = (Label)c;
                                                string width = "";
                                                string height = "";
                                                // Image.FromFile keeps the file open while the Image
                                                // object exists, so it is disposed once its size is read.
                                                Image img = Image.FromFile(ssname);
                                                width = img.Width.ToString();
                                                height = img.Height.ToString();
                                                img.Dispose();
                                                string dim = width + " x " + height;
                                                deltextlabel d = new deltextlabel(settextlabel); this.Invoke(d, new object[] { dim, lbloutfileinfo });
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }

                                }
                                catch
                                {

                                }
                                // Set even if the size could not be read, since the file itself
                                // was saved.
                                succeeded = true;
                            }
                            catch (Exception exdownload)
                            {
                                // The row shows why the last attempt failed.
                                message = exdownload.GetBaseException().Message;
                            }
                            // The one-second pause also follows a successful attempt, so each
                            // downloaded image adds at least a second.
                            Thread.Sleep(1000);
                        }
                    }
                    else
                    {
                         var contents = httpResponseMessage.Content.ReadAsStringAsync().Result;
                        // Error text with the error key, quotes and braces removed; it stays the
                        // row message unless the status code has one of the fixed texts below.
                        message = contents.Replace("\"error\":", "").Trim();
                        message = message.Replace("\"", "").Replace("{", "").Replace("}", "");
                        int statuscode = (int)httpResponseMessage.StatusCode;
                        if (statuscode == 400)
                        {
                            message = "Invalid parameters or unable to process input image file (No credit deducted)";
                        }
                        else if (statuscode == 401)
                        {
                            message = "API-KEY missing or invalid API-KEY (No credit deducted)";
                        }
                        else if (statuscode == 402)
                        {
                            message = "No credits remaining (No credit deducted)";
                        }
                        else if (statuscode == 429)
                        {
                            message = "Api rate limit crossed (No credit deducted)";
                        }
                        succeeded = false;
                        // Only during a run: the run is stopped and the message shown once, since
                        // the loop ends before the next row.
                        if (basefooterstartstop == false)
                        {
                            basefooterstartstop = true;
                            FormShowPopup fm = new FormShowPopup();
                            fm.lblInfo.Text = message;
                            fm.ShowDialog();
                        }
                    }
                }
                else
                {
                    int statuscode = (int)httpResponseMessage.StatusCode;

                    // Non-success replies give the code and reason as the row message, for example
                    // 404 Not Found, and the run carries on with the next row.
                    message = statuscode.ToString() + " " + httpResponseMessage.ReasonPhrase;
                }
            }
            catch (Exception)
            {
                // Any exception here, whether reading the file, sending or parsing, stops an
                // active run with the 'No internet connection.' popup.
                if (basefooterstartstop == false)
                {
                    basefooterstartstop = true;
                    FormShowPopup fm = new FormShowPopup();
                    fm.lblInfo.Text = "No internet connection.";
                    fm.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Asks the service whether Settings.Default.APIKey is valid and, if so, for the three
        /// credit counts. It sets isvalidkey only to true, on an exact success reply, and leaves it
        /// unchanged otherwise, so callers start from false; the counts change only when the credit
        /// reply parses. Both requests block the calling thread until the reply arrives, and every
        /// exception is swallowed, so a network failure leaves the inputs as they were.
        /// </summary>
        private static void getKeyandCreditcheck(ref bool isvalidkey, ref int creditlimit_subscplan, ref int creditlimit_pay_as_you_go, ref int creditlimit_other)
        {

            
            //verifycheck
            try
            {
                var httpClient = new HttpClient();

                var multipartFormDataContent = new MultipartFormDataContent
                    {
                        {
                            new StringContent(Settings.Default.APIKey),
                            "api_key"
                        }
                    };


                var httpResponseMessage = httpClient.PostAsync(Settings.Default.ApiUrl + "api_key_verification",
                    multipartFormDataContent).Result;
                Application.DoEvents();
                if (httpResponseMessage.IsSuccessStatusCode == true)
                {
                    var contents = httpResponseMessage.Content.ReadAsStringAsync().Result;
                    // Exact text comparison, spacing and field order included; any other body
                    // leaves isvalidkey as it was.
                    if (contents == @"{""status"": true, ""message"": ""success""}")
                    {
                        isvalidkey = true;
                    }

                }
                else
                {


                }
            }
            catch (Exception)
            {
            }



            //creditcheck
            try
            {
                // Credits are fetched only for a key that is valid, whether just now or as passed
                // in.
                if (isvalidkey == true)
                {
                    var httpClient = new HttpClient();

                    var multipartFormDataContent = new MultipartFormDataContent
                    {
                        {
                            new StringContent(Settings.Default.APIKey),
                            "api_key"
                        }
                    };


                    var httpResponseMessage = httpClient.PostAsync(Settings.Default.ApiUrl + "credit_check",
                        multipartFormDataContent).Result;
                    Application.DoEvents();
                    if (httpResponseMessage.IsSuccessStatusCode == true)
                    {
                        var contents = httpResponseMessage.Content.ReadAsStringAsync().Result;
                        // The reply is split on commas and read by position. Example:
                        // {"subscription_plan_remain_credit": 5, "pay_as_you_go_plan_remain_credit":
                        // 10, "other_remain_credit": 0} gives 5, 10 and 0. The key text must match
                        // exactly.
                        string[] words = contents.Split(new char[] { ',' });
                        {
                            string remaining_credit_first = words[0].Replace("{\"subscription_plan_remain_credit\":", "").Trim();

                            string remaining_credit_second = words[1].Replace("\"pay_as_you_go_plan_remain_credit\":", "").Trim();

                            string remaining_credit_third = words[2].Replace("\"other_remain_credit\":", "").Replace("}", "").Trim();

                            // Parsed in order; if a later count fails to parse, the earlier ones
                            // keep their new values and the rest keep the old.
                            creditlimit_subscplan = Convert.ToInt32(remaining_credit_first);
                            creditlimit_pay_as_you_go = Convert.ToInt32(remaining_credit_second);
                            creditlimit_other = Convert.ToInt32(remaining_credit_third);
                        }
                    }
                    else
                    {


                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// InitializeComponent enables timer1; it is turned off here and on again at the end of
        /// ZalrivanMainWindow_Shown, after the settings dialogs, so the first credit refresh uses
        /// the key entered there.
        /// </summary>
        private void ZalrivanMainWindow_Load(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            ServicePointManager.Expect100Continue = true;
            // Process-wide protocol settings made before any request is sent.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Runs once from Shown. A FIRSTRUN file next to the executable clears the saved first-run
        /// mark, key and folder and is deleted, so the welcome flow runs again. FirstRun is marked
        /// only when FormWelcome returns OK, so otherwise the welcome shows on the next start too.
        /// On later starts the settings form opens when the folder or the key is empty.
        /// </summary>
        private static void CheckForValidSettings()
        {
            try
            {
                System.Windows.Forms.DialogResult diagout = System.Windows.Forms.DialogResult.None;
                try
                {
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + "FIRSTRUN") == true)
                    {
                        try
                        {
                            Settings.Default.FirstRun = "";
                            Settings.Default.APIKey = "";
                            Settings.Default.FolderPath = "";
                            Settings.Default.Save();

                        }
                        catch
                        {
                        }
                        System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\" + "FIRSTRUN");
                    }
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(Settings.Default.FirstRun) == true)
                {
                    FormWelcome fwl = new FormWelcome();
                    diagout = fwl.ShowDialog();
                    if (diagout == DialogResult.OK)
                    {
                        Settings.Default.FirstRun = "done";
                        Settings.Default.Save();
                        FormSettings fs = new FormSettings();
                        fs.ShowDialog();
                        if (string.IsNullOrEmpty(Settings.Default.APIKey) == true)
                        {
                            FormMissingAPIkey fm = new FormMissingAPIkey();
                            DialogResult g = fm.ShowDialog();
                            // Retry on the missing-key form opens the settings form once more.
                            if (g == DialogResult.Retry)
                            {
                                FormSettings fss = new FormSettings();
                                fss.ShowDialog();
                            }
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(Settings.Default.FolderPath) | string.IsNullOrEmpty(Settings.Default.APIKey))
                    {
                        FormSettings fs = new FormSettings();
                        fs.ShowDialog();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The settings check comes before the timers are enabled, so the credit refresh and
        /// version check run with the settings the user just entered.
        /// </summary>
        private void ZalrivanMainWindow_Shown(object sender, EventArgs e)
        {
            // Moves the template's status icon out of sight to the left, matching the start
            // position of the rows' status labels.
            lblstatus.Location = new Point(-100,0);

            CheckForValidSettings();

            timer1.Enabled = true;
            
            timerupdate.Enabled = true;


            // Selects the transparent background from code; SelectedIndex is still -1 here, so the
            // transparent branch is taken.
            pnlcomboTransparentBG_MouseClick(null, null);

            // PNG by default; AssignXMark then applies that format's background rules.
            cmbOutputFormat.SelectedIndex = 0;
            AssignXMark();
        }
        /// <summary>
        /// Only file drops are given the Copy effect, which allows them to be dropped on the
        /// window.
        /// </summary>
        private void ZalrivanMainWindow_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the list of image paths from dropped files and folders on a pool task while the
        /// UI thread pumps messages, then adds them as rows through PerformOnArrayFiles. Files
        /// ending in .jpg, .jpeg or .png, in any letter case, are kept and others counted as
        /// skipped. Example: a folder with a.PNG, b.jpg and notes.txt gives 2 added and 1 skipped,
        /// and the skipped-files form then shows both counts.
        /// </summary>
        private void ZalrivanMainWindow_DragDrop(object sender, DragEventArgs e)
        {
            string[] dragfiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            List<string> files = dragfiles.ToList();
            List<string> lst = new List<string>();
            int countskipped = 0;
            int countadded = 0;
            bool completed = false;
            Task tsk = Task.Factory.StartNew(() =>
            {

            try
            {
                Object obl = new Object();
                // Each item is handled under obl, so lst and both counters are changed by one
                // thread at a time.
                var files_aspar = files.AsParallel();
                    try
                    {
                        foreach (string file in files_aspar)
                        {
                            lock (obl)
                            {
                                try
                                {
                                    // Dropped folders are searched with all their subfolders.
                                    if (Directory.Exists(file) == true)
                                    {
                                        string[] subfiles = Directory.GetFiles(file, "*.*", SearchOption.AllDirectories);
                                        try
                                        {
                                            foreach (string s in subfiles)
                                            {
                                                try
                                                {
                                                    if (s.ToLower().EndsWith(".jpg") | s.ToLower().EndsWith(".jpeg") | s.ToLower().EndsWith(".png"))
                                                    {
                                                        lst.Add(s);
                                                        countadded += 1;
                                                    }
                                                    else
                                                    {
                                                        countskipped += 1;
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                       
                                    }
                                    else
                                    {
                                        if (file.ToLower().EndsWith(".jpg") | file.ToLower().EndsWith(".jpeg") | file.ToLower().EndsWith(".png"))
                                        {
                                            lst.Add(file);
                                            countadded += 1;
                                        }
                                        else
                                        {
                                            countskipped += 1;
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            // Set after the try blocks, so the wait below ends even if the search failed.
            completed = true;
        });
            // Pumps messages every 100 ms until the search is done, keeping the window responsive.
            while (completed == false)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            try
            {
                tsk.Wait();
            }
            catch
            {
                
            }

            string[] lststr = lst.ToArray();

            // Duplicates of listed paths are dropped there, though countadded still includes them.
            this.PerformOnArrayFiles(lststr);

            try
            {
                if (filepaths.Count > 0)
                {
                    btnStartClear.Text = "Start";
                    btnStartClear.Visible = true;
                    basefooter.Visible = true;
                }
                // The form appears only when something was skipped.
                if (countskipped > 0)
                {
                    FormSkippedAddedFiles s1 = new FormSkippedAddedFiles();
                    s1.countadded = countadded;
                    s1.countskipped = countskipped;
                    s1.StartPosition = FormStartPosition.CenterParent;
                    Application.DoEvents();
                    s1.ShowDialog();
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With a hard update pending, re-arms the version check. During a run the settings form is
        /// not opened: with no key the missing-key form appears and noapikeyonceshown is set so the
        /// run's end does not show it again, and with a key a FormShowPopup with its default text
        /// appears. When idle the settings form opens, then the missing-key form if the key is
        /// still empty, and timer1 is re-armed so credits refresh 3 seconds later.
        /// </summary>
        private void settings_Click(object sender, EventArgs e)
        {
            if (isupdateavailablehard == true)
            {
                timerupdate.Enabled = true;
            }
            else if (basefooterstartstop == false)
            {
                if (string.IsNullOrEmpty(Settings.Default.APIKey) == true)
                {
                    noapikeyonceshown = true;
                    FormMissingAPIkey fm = new FormMissingAPIkey();
                    fm.ShowDialog();
                }
                else
                {
                    FormShowPopup fm = new FormShowPopup();
                    fm.ShowDialog();
                }
                
            }
            else
            {

                try
                {
                    FormSettings fs = new FormSettings();
                    fs.ShowDialog();
                    if (string.IsNullOrEmpty(Settings.Default.APIKey) == true)
                    {
                        FormMissingAPIkey fm = new FormMissingAPIkey();
                        DialogResult g = fm.ShowDialog();
                        if (g == DialogResult.Retry)
                        {
                            FormSettings fss = new FormSettings();
                            fss.ShowDialog();
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    timer1.Enabled = true;
                }
                catch
                {
                }
                
            }
        }

        /// <summary>
        /// Same hover colour as the add button, border included.
        /// </summary>
        private void settings_MouseHover(object sender, EventArgs e)
        {
            try
            {
                settings.BackColor = Color.FromArgb(226, 230, 234);
                settings.FlatAppearance.BorderColor = settings.BackColor;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores the resting colour InitializeComponent gives the settings button.
        /// </summary>
        private void settings_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                settings.BackColor = Color.FromArgb(248, 249, 250);
                settings.FlatAppearance.BorderColor = settings.BackColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is called from thread-pool threads. The credit lookup runs in a further task, and
        /// DisplayCredits marshals its result to the UI thread, as Invoke does for the refresh
        /// button, which shows its busy image while the check runs.
        /// </summary>
        private void RefreshCredits()
        {
            try
            {
                if (norefresh == true)
                {
                    this.Invoke(new Action(() =>
                    {
                        // A blank bitmap covers the background icon while the Refreshing image
                        // goes into Image; the task below swaps them back once the check is done.
                        refresh.BackgroundImage = new System.Drawing.Bitmap(refresh.Width, refresh.Height);
                        refresh.Image = (Bitmap)VelriFen.Properties.Resources.Refreshing.Clone();
                    }));
                }
                Application.DoEvents();
                bool isvalidkey = false;
                int creditlimit_subscplan = 0;
                int creditlimit_pay_as_you_go = 0;
                int creditlimit_other = 0;
                // Results go into these locals and straight to DisplayCredits; the caller does not
                // wait for this task.
                Task tsk = Task.Factory.StartNew(() => {

                    try
                    {
                        // The key flag starts false, so for a key that is not valid the credits
                        // stay 0 and the footer shows Total: 0.
                        getKeyandCreditcheck(ref isvalidkey, ref creditlimit_subscplan, ref creditlimit_pay_as_you_go, ref creditlimit_other);
                    }
                    catch
                    {
                    }
                    if (norefresh == true)
                    {
                        this.Invoke(new Action(() =>
                        {
                            refresh.Image = new System.Drawing.Bitmap( refresh.Width,refresh.Height);
                            refresh.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.Refreshing.Clone();
                        }));
                    }
                    DisplayCredits(creditlimit_subscplan, creditlimit_pay_as_you_go, creditlimit_other);
                });
                
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// One-shot: the timer turns itself off, so the next refresh needs Shown or settings_Click
        /// to enable it again, and it then fires after its 3-second interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.RefreshCredits();
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Runs the refresh off the UI thread; the button is disabled during a run.
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.RefreshCredits();
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// exited stops the message-pumping loops. Application.Exit in FormClosed ends the message
        /// loop those loops are running inside; it is not called here, since Application.Exit
        /// raises FormClosing again.
        /// </summary>
        private void ZalrivanMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                exited = true;
            }
            catch
            {
            }
        }

        private void ZalrivanMainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                exited = true;
                Application.Exit();
            }
            catch
            {
            }
        }

        private void btnshow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes a row by hiding it and moving each visible row below it up one slot; the row
        /// stays in panels and filepaths, and the run loop passes over hidden rows. Ignored during
        /// a run and for the template's own button.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (basefooterstartstop == false)
                {
                    return;
                }
                string name = ((Button)sender).Name;
                if (name == "btnDelete")
                {
                    return;
                }

                // btndelete_5 gives row 5.
                int deletedrow = Convert.ToInt32(name.Replace("btndelete_", ""));
                
                // Walks from the last row up to the deleted one. Each row takes the location of
                // the nearest visible row above it, which shifts the rows below the deleted one up
                // by a slot; the deleted row moves too, then is hidden and the walk stops. Example
                // with rows 0 to 3 visible and row 1 deleted: row 3 takes row 2's place, row 2
                // takes row 1's, row 1 takes row 0's and is hidden.
                for (int i = panels.Count-1; i >= 0; i--)
                {
                    int jstvisb = -1;
                    try
                    {
                        for (int i1 = i - 1; i1 >= 0; i1--)
                        {
                            if (panels[i1].Visible == true)
                            {
                                jstvisb = i1;
                                break;
                            }
                        }
                        // With no visible row above, jstvisb stays -1, the indexer throws and the
                        // catch leaves that row where it is.
                        panels[i].Location = panels[jstvisb].Location;
                        Application.DoEvents();
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Row names equal their index, so this matches the panel at position
                        // deletedrow.
                        if (panels[i].Name==deletedrow.ToString())
                        {
                            panels[i].Visible = false;
                            Application.DoEvents();
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
                // Restripes by visible position: with rows 0 to 2 and row 1 hidden, row 0 becomes
                // WhiteSmoke and row 2 White. The row's output and delete buttons get the same
                // colour as their row.
                int numvisible = 0;
                for (int i = 0; i < panels.Count; i++)
                {
                    try
                    {
                        if (panels[i].Visible == false)
                        {
                            continue;
                        }
                        if (numvisible % 2 == 0)
                        {
                            panels[i].BackColor = Color.WhiteSmoke;

                        }
                        else
                        {
                            panels[i].BackColor = Color.White;
                        }
                        foreach (Control c in panels[i].Controls)
                        {
                            try
                            {
                               
                                if (c.Name == "btnoutput_" + (i).ToString())
                                {
                                    Button btnoutput = (Button)c;
                                    if (numvisible % 2 == 0)
                                    {
                                        btnoutput.BackColor = Color.WhiteSmoke;
                                    }
                                    else
                                    {
                                        btnoutput.BackColor = Color.White;
                                    }
                                    Application.DoEvents();
                                }
                            }
                            catch
                            {

                            }
                            try
                            {

                                if (c.Name == "btndelete_" + (i).ToString())
                                {
                                    Button btndelete= (Button)c;
                                    if (numvisible % 2 == 0)
                                    {
                                        btndelete.BackColor = Color.WhiteSmoke;
                                    }
                                    else
                                    {
                                        btndelete.BackColor = Color.White;
                                    }
                                    Application.DoEvents();
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {
                    }
                    numvisible += 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignored during a run and for the template button; clears the icon shown on enter or
        /// hover.
        /// </summary>
        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (basefooterstartstop == false)
                {
                    return;
                }
                string name = ((Button)sender).Name;
                if (name == "btnDelete")
                {
                    return;
                }
                ((Button)sender).BackgroundImage = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the delete icon while the pointer rests on a row's delete button, except during a
        /// run or on the template button.
        /// </summary>
        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (basefooterstartstop == false)
                {
                    return;
                }
                string name = ((Button)sender).Name;
                if (name == "btnDelete")
                {
                    return;
                }
                ((Button)sender).BackgroundImage = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Same as the hover handler, so the icon appears as soon as the pointer enters.
        /// </summary>
        private void btnDelete_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (basefooterstartstop == false)
                {
                    return;
                }
                string name = ((Button)sender).Name;
                if (name == "btnDelete")
                {
                    return;
                }
                ((Button)sender).BackgroundImage = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
            }
            catch
            {
            }

        }
        
        /// <summary>
        /// One-shot version check: the timer is turned off and both update flags cleared, then the
        /// get_app_version reply is tested. A reply marked soft or hard whose version differs from
        /// Program.VERSION sets the matching flag and shows its form; any other reply, or a failed
        /// request, leaves both flags false. The request blocks the UI thread until it returns.
        /// </summary>
        private void timerupdate_Tick(object sender, EventArgs e)
        {
            
            timerupdate.Enabled = false;
            if (isupdateavailablehard == true)
            {
                timerupdate.Enabled = false;
            }
            if (isupdateavailablesoft == true)
            {
                timerupdate.Enabled = false;
            }
            isupdateavailablesoft = false;
            isupdateavailablehard = false;
            try
            {
                var httpClient = new HttpClient();

                var multipartFormDataContent = new MultipartFormDataContent
                 {
                        {
                        new StringContent("windows"),
                        "app_type"
                        }
                 };


                var httpResponseMessage =
                    httpClient.PostAsync(Settings.Default.ApiUrl + "get_app_version", multipartFormDataContent).Result;
                Application.DoEvents();
                if (httpResponseMessage.IsSuccessStatusCode == true)
                {
                        var contents = httpResponseMessage.Content.ReadAsStringAsync().Result;
                    
                    // Both branches need the status, message and windows app_type fields in this
                    // exact spacing, with the update_type field last and followed by the closing
                    // brace.
                    if (contents.Contains("{\"status\": true,") == true && contents.Contains("\"message\": \"success\",") == true && contents.Contains("\"app_type\": \"windows\",") == true && contents.Contains("\"update_type\": \"soft\"}")==true)
                    {
                        // The version is the text from app_version up to update_type with quotes,
                        // colons, commas and the key removed: "app_version": "V", "update_type"
                        // gives V. Any other field between the two would stay in the result.
                        string newversion = contents.Substring(contents.IndexOf("app_version"));
                        
                        newversion = newversion.Substring(0, newversion.IndexOf("update_type"));
                        newversion=newversion.Replace("\"", "").Replace(":", "").Replace(",", "").Replace("app_version", "").Replace("update_type","").Trim();

                        // Any difference counts, so a service version older than Program.VERSION
                        // also raises the form.
                        if (newversion != Program.VERSION)
                        {
                            isupdateavailablesoft = true;
                            FormUpdateAvailableSoft s1 = new FormUpdateAvailableSoft();
                            s1.lblInfo.Text = "Current app version is " + Program.VERSION + ". New version " + newversion + " is available, Please update";
                            s1.ShowDialog();
                        }
                    }
                    else if (contents.Contains("{\"status\": true,") == true && contents.Contains("\"message\": \"success\",") == true && contents.Contains("\"app_type\": \"windows\",") == true && contents.Contains("\"update_type\": \"hard\"}") == true)
                    {
                        string newversion = contents.Substring(contents.IndexOf("app_version"));
                        newversion = newversion.Substring(0, newversion.IndexOf("update_type"));
                        newversion = newversion.Replace("\"", "").Replace(":", "").Replace(",", "").Replace("app_version", "").Replace("update_type", "").Trim();
                        if (newversion != Program.VERSION)
                        {
                            isupdateavailablehard = true;
                            versionfromupdate_hard = newversion;
                            FormUpdateAvailableHard s2 = new FormUpdateAvailableHard();
                            s2.lblInfo.Text = "Current app version is " + Program.VERSION + ". New version " + versionfromupdate_hard + " is available, Please update";
                            s2.ShowDialog();
                        }
                    }

                    

                }
                
            }
            catch
            {
            }

            try
            {
                if (isupdateavailablesoft == true)
                {
                    timerupdate.Enabled = false;
                }

            }
            catch
            {

            }
            try
            {
                if (isupdateavailablehard == true)
                {
                    timerupdate.Enabled = false;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// JPG has no transparency, so with JPG chosen this hands over to the coloured choice with
        /// the same sender: a click opens the colour dialog and a call from code sets White.
        /// Otherwise the transparent panel is selected, marked by its FixedSingle border, which
        /// ProcessImage reads.
        /// </summary>
        private void pnlcomboTransparentBG_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (cmbOutputFormat.SelectedIndex == 1)
                {
                    pnlcomboColoredBG_MouseClick(sender, e);
                }
                else
                {
                    pnlcomboTransparentBG.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.TransparentBackground.Clone();
                    pnlcomboTransparentBG.BorderStyle = BorderStyle.FixedSingle;

                    pnlcomboColoredBG.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.ColoredBackground_Deselect.Clone();
                    pnlcomboColoredBG.BorderStyle = BorderStyle.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the coloured background. A null sender means a call from code and sets White
        /// without asking; a click opens the colour dialog. The dialog's result is not checked, so
        /// colour takes whatever dlgColor.Color holds when it closes.
        /// </summary>
        private void pnlcomboColoredBG_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                pnlcomboColoredBG.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.ColoredBackground.Clone();
                pnlcomboColoredBG.BorderStyle = BorderStyle.FixedSingle;

                pnlcomboTransparentBG.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.TransparentBackground_Deselect.Clone();
                pnlcomboTransparentBG.BorderStyle = BorderStyle.None;
                if (sender == null)
                {
                    colour = Color.White;
                }
                else
                {
                    dlgColor.AnyColor = true;
                    dlgColor.AllowFullOpen = true;
                    dlgColor.FullOpen = true;
                    dlgColor.SolidColorOnly = true;
                    dlgColor.ShowDialog();
                    colour = dlgColor.Color;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the format list closes, so the background choice follows the chosen format.
        /// </summary>
        private void cmbOutputFormat_DropDownClosed(object sender, EventArgs e)
        {
            AssignXMark();
        }

        /// <summary>
        /// For JPG, forces the coloured choice and draws the delete icon centred on a copy of the
        /// transparent icon. For PNG, selects transparent and restores the plain icon, so choosing
        /// PNG also drops a coloured selection. With no selection (-1) only the plain icon is
        /// restored.
        /// </summary>
        private void AssignXMark()
        {
            try
            {
                if (cmbOutputFormat.SelectedIndex == 1)
                {
                    if (cmbOutputFormat.SelectedIndex == 1)
                    {
                        // Reached from code, so switching the format to JPG resets colour to
                        // White.
                        pnlcomboColoredBG_MouseClick(null, null);
                    }
                    //insert cross mark in transparent icon
                    Bitmap img = (Bitmap)pnlcomboTransparentBG.BackgroundImage.Clone();
                    Bitmap cross = (Bitmap)VelriFen.Properties.Resources.smalldelete.Clone();
                    int imgcrosstx=0;
                    int imgcrossty=0;
                    int w = img.Width;
                    int h = img.Height;
                    int cw = cross.Width;
                    int ch = cross.Height;
                    //calculate top left tx and ty
                    imgcrosstx = ((w / 2) - (cw / 2));
                    // Top-left corner that centres the cross, using integer division: a 100 × 60
                    // icon and a 20 × 20 cross give (40, 20), and pixels 40 to 59 across by 20 to
                    // 39 down are copied.
                    imgcrossty = ((h / 2) - (ch / 2));
                    for (int i = imgcrosstx; i < imgcrosstx+cw; i++)
                    {
                        for (int j = imgcrossty; j < imgcrossty+ch; j++)
                        {
                            try
                            {
                                // Pixels that fall outside img throw and are skipped, so a cross
                                // larger than the icon is clipped.
                                img.SetPixel(i, j, cross.GetPixel(i - imgcrosstx, j - imgcrossty));
                            }
                            catch
                            {

                            }
                        }
                    }
                    pnlcomboTransparentBG.BackgroundImage = (Bitmap)img.Clone();
                }
                else
                {
                    if (cmbOutputFormat.SelectedIndex == 0)
                    {
                        pnlcomboTransparentBG_MouseClick(null, null);
                    }
                    // Restores the icon without the cross.
                    pnlcomboTransparentBG.BackgroundImage = (Bitmap)VelriFen.Properties.Resources.TransparentBackground.Clone();
                }
            }
            catch
            {
            }
        }
    }
}
