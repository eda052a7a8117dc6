namespace VelriFen
{
    partial class ZalrivanMainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalrivanMainWindow));
            this.footer = new System.Windows.Forms.Panel();
            this.lblOtherInfo = new System.Windows.Forms.Label();
            this.lblSubscriptionInfo = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.info = new System.Windows.Forms.Label();
            this.add = new System.Windows.Forms.Button();
            this.open = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlzero = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblstatus = new System.Windows.Forms.Label();
            this.lbloutfilename = new System.Windows.Forms.Label();
            this.btnshow = new System.Windows.Forms.Button();
            this.lblfile = new System.Windows.Forms.Label();
            this.btnStartClear = new System.Windows.Forms.Button();
            this.basefooter = new System.Windows.Forms.Panel();
            this.cmbOutputFormat = new System.Windows.Forms.ComboBox();
            this.lblOutputFormat = new System.Windows.Forms.Label();
            this.pnlcomboColoredBG = new System.Windows.Forms.Panel();
            this.pnlcomboTransparentBG = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.refresh = new System.Windows.Forms.Button();
            this.settings = new System.Windows.Forms.Button();
            this.timerupdate = new System.Windows.Forms.Timer(this.components);
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlzero.SuspendLayout();
            this.basefooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // footer
            // 
            this.footer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.lblOtherInfo);
            this.footer.Controls.Add(this.lblSubscriptionInfo);
            this.footer.Location = new System.Drawing.Point(0, 380);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(572, 27);
            this.footer.TabIndex = 0;
            // 
            // lblOtherInfo
            // 
            this.lblOtherInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOtherInfo.Font = new System.Drawing.Font("Segoe UI Semilight", 9.75F);
            this.lblOtherInfo.Location = new System.Drawing.Point(3, 4);
            this.lblOtherInfo.Name = "lblOtherInfo";
            this.lblOtherInfo.Size = new System.Drawing.Size(121, 19);
            this.lblOtherInfo.TabIndex = 2;
            this.lblOtherInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubscriptionInfo
            // 
            this.lblSubscriptionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubscriptionInfo.Font = new System.Drawing.Font("Segoe UI Semilight", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriptionInfo.Location = new System.Drawing.Point(130, 4);
            this.lblSubscriptionInfo.Name = "lblSubscriptionInfo";
            this.lblSubscriptionInfo.Size = new System.Drawing.Size(440, 19);
            this.lblSubscriptionInfo.TabIndex = 1;
            this.lblSubscriptionInfo.Text = "Info:";
            this.lblSubscriptionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // header
            // 
            this.header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Controls.Add(this.info);
            this.header.Location = new System.Drawing.Point(43, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(512, 40);
            this.header.TabIndex = 1;
            // 
            // info
            // 
            this.info.AutoSize = true;
            this.info.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.info.Location = new System.Drawing.Point(9, 10);
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(227, 20);
            this.info.TabIndex = 0;
            this.info.Text = "Drag images into the area below";
            // 
            // add
            // 
            this.add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.add.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.add.Image = global::VelriFen.Properties.Resources.Add;
            this.add.Location = new System.Drawing.Point(2, 0);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(38, 38);
            this.add.TabIndex = 2;
            this.add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.add.UseVisualStyleBackColor = false;
            this.add.Click += new System.EventHandler(this.add_Click);
            this.add.MouseLeave += new System.EventHandler(this.add_MouseLeave);
            this.add.MouseHover += new System.EventHandler(this.add_MouseHover);
            // 
            // open
            // 
            this.open.Filter = "Image files (*.jpg,*.jpeg,*.png)|*.jpg;*.jpeg;*.png;";
            this.open.Multiselect = true;
            this.open.Title = "Open";
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.pnlzero);
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(596, 252);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlzero
            // 
            this.pnlzero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlzero.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pnlzero.Controls.Add(this.btnDelete);
            this.pnlzero.Controls.Add(this.lblstatus);
            this.pnlzero.Controls.Add(this.lbloutfilename);
            this.pnlzero.Controls.Add(this.btnshow);
            this.pnlzero.Controls.Add(this.lblfile);
            this.pnlzero.Location = new System.Drawing.Point(0, 0);
            this.pnlzero.Name = "pnlzero";
            this.pnlzero.Size = new System.Drawing.Size(596, 39);
            this.pnlzero.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDelete.Location = new System.Drawing.Point(309, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(35, 34);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnDelete_MouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            this.btnDelete.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            // 
            // lblstatus
            // 
            this.lblstatus.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstatus.Image = global::VelriFen.Properties.Resources.Working;
            this.lblstatus.Location = new System.Drawing.Point(5, 1);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(37, 37);
            this.lblstatus.TabIndex = 3;
            this.lblstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbloutfilename
            // 
            this.lbloutfilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbloutfilename.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloutfilename.Location = new System.Drawing.Point(390, 7);
            this.lbloutfilename.Name = "lbloutfilename";
            this.lbloutfilename.Size = new System.Drawing.Size(201, 25);
            this.lbloutfilename.TabIndex = 2;
            this.lbloutfilename.Text = "Output";
            this.lbloutfilename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnshow
            // 
            this.btnshow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnshow.BackgroundImage = global::VelriFen.Properties.Resources.Search;
            this.btnshow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnshow.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnshow.FlatAppearance.BorderSize = 0;
            this.btnshow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnshow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnshow.Location = new System.Drawing.Point(350, 2);
            this.btnshow.Name = "btnshow";
            this.btnshow.Size = new System.Drawing.Size(35, 34);
            this.btnshow.TabIndex = 1;
            this.btnshow.UseVisualStyleBackColor = true;
            this.btnshow.Visible = false;
            this.btnshow.Click += new System.EventHandler(this.btnshow_Click);
            // 
            // lblfile
            // 
            this.lblfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfile.Location = new System.Drawing.Point(43, 7);
            this.lblfile.Name = "lblfile";
            this.lblfile.Size = new System.Drawing.Size(262, 25);
            this.lblfile.TabIndex = 0;
            this.lblfile.Text = "File";
            this.lblfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStartClear
            // 
            this.btnStartClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            this.btnStartClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStartClear.FlatAppearance.BorderSize = 0;
            this.btnStartClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartClear.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartClear.ForeColor = System.Drawing.Color.White;
            this.btnStartClear.Location = new System.Drawing.Point(457, 17);
            this.btnStartClear.Name = "btnStartClear";
            this.btnStartClear.Size = new System.Drawing.Size(121, 52);
            this.btnStartClear.TabIndex = 4;
            this.btnStartClear.Text = "Start";
            this.btnStartClear.UseVisualStyleBackColor = false;
            this.btnStartClear.Click += new System.EventHandler(this.btnStartClear_Click);
            // 
            // basefooter
            // 
            this.basefooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.basefooter.BackColor = System.Drawing.Color.White;
            this.basefooter.Controls.Add(this.cmbOutputFormat);
            this.basefooter.Controls.Add(this.lblOutputFormat);
            this.basefooter.Controls.Add(this.pnlcomboColoredBG);
            this.basefooter.Controls.Add(this.pnlcomboTransparentBG);
            this.basefooter.Controls.Add(this.btnStartClear);
            this.basefooter.Location = new System.Drawing.Point(0, 294);
            this.basefooter.Name = "basefooter";
            this.basefooter.Size = new System.Drawing.Size(597, 86);
            this.basefooter.TabIndex = 5;
            this.basefooter.Visible = false;
            // 
            // cmbOutputFormat
            // 
            this.cmbOutputFormat.BackColor = System.Drawing.Color.White;
            this.cmbOutputFormat.DropDownHeight = 100;
            this.cmbOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFormat.DropDownWidth = 100;
            this.cmbOutputFormat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOutputFormat.Font = new System.Drawing.Font("Tahoma", 7F);
            this.cmbOutputFormat.ForeColor = System.Drawing.Color.Black;
            this.cmbOutputFormat.IntegralHeight = false;
            this.cmbOutputFormat.ItemHeight = 11;
            this.cmbOutputFormat.Items.AddRange(new object[] {
            "PNG",
            "JPG"});
            this.cmbOutputFormat.Location = new System.Drawing.Point(13, 26);
            this.cmbOutputFormat.MaxDropDownItems = 10;
            this.cmbOutputFormat.Name = "cmbOutputFormat";
            this.cmbOutputFormat.Size = new System.Drawing.Size(50, 19);
            this.cmbOutputFormat.TabIndex = 0;
            this.cmbOutputFormat.DropDownClosed += new System.EventHandler(this.cmbOutputFormat_DropDownClosed);
            // 
            // lblOutputFormat
            // 
            this.lblOutputFormat.AutoSize = true;
            this.lblOutputFormat.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblOutputFormat.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblOutputFormat.Location = new System.Drawing.Point(11, 11);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new System.Drawing.Size(76, 12);
            this.lblOutputFormat.TabIndex = 1;
            this.lblOutputFormat.Text = "Output Format:";
            // 
            // pnlcomboColoredBG
            // 
            this.pnlcomboColoredBG.BackgroundImage = global::VelriFen.Properties.Resources.ColoredBackground_Deselect;
            this.pnlcomboColoredBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlcomboColoredBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlcomboColoredBG.Location = new System.Drawing.Point(262, 8);
            this.pnlcomboColoredBG.Name = "pnlcomboColoredBG";
            this.pnlcomboColoredBG.Size = new System.Drawing.Size(164, 72);
            this.pnlcomboColoredBG.TabIndex = 6;
            this.pnlcomboColoredBG.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlcomboColoredBG_MouseClick);
            // 
            // pnlcomboTransparentBG
            // 
            this.pnlcomboTransparentBG.BackColor = System.Drawing.Color.White;
            this.pnlcomboTransparentBG.BackgroundImage = global::VelriFen.Properties.Resources.TransparentBackground;
            this.pnlcomboTransparentBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlcomboTransparentBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlcomboTransparentBG.Location = new System.Drawing.Point(95, 8);
            this.pnlcomboTransparentBG.Name = "pnlcomboTransparentBG";
            this.pnlcomboTransparentBG.Size = new System.Drawing.Size(164, 72);
            this.pnlcomboTransparentBG.TabIndex = 5;
            this.pnlcomboTransparentBG.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlcomboTransparentBG_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // refresh
            // 
            this.refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.refresh.BackgroundImage = global::VelriFen.Properties.Resources.Refreshing;
            this.refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.refresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.refresh.FlatAppearance.BorderSize = 0;
            this.refresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refresh.Location = new System.Drawing.Point(574, 382);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(21, 22);
            this.refresh.TabIndex = 7;
            this.refresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.refresh.UseVisualStyleBackColor = false;
            this.refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // settings
            // 
            this.settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.settings.BackgroundImage = global::VelriFen.Properties.Resources.Setting;
            this.settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.settings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(249)))), ((int)(((byte)(250)))));
            this.settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settings.Location = new System.Drawing.Point(557, 0);
            this.settings.Name = "settings";
            this.settings.Size = new System.Drawing.Size(38, 38);
            this.settings.TabIndex = 6;
            this.settings.UseVisualStyleBackColor = false;
            this.settings.Click += new System.EventHandler(this.settings_Click);
            this.settings.MouseLeave += new System.EventHandler(this.settings_MouseLeave);
            this.settings.MouseHover += new System.EventHandler(this.settings_MouseHover);
            // 
            // timerupdate
            // 
            this.timerupdate.Interval = 2000;
            this.timerupdate.Tick += new System.EventHandler(this.timerupdate_Tick);
            // 
            // ZalrivanMainWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(597, 406);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.refresh);
            this.Controls.Add(this.settings);
            this.Controls.Add(this.add);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.basefooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ZalrivanMainWindow";
            this.Text = "Zalrivan for Windows";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZalrivanMainWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZalrivanMainWindow_FormClosed);
            this.Load += new System.EventHandler(this.ZalrivanMainWindow_Load);
            this.Shown += new System.EventHandler(this.ZalrivanMainWindow_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ZalrivanMainWindow_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ZalrivanMainWindow_DragEnter);
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlzero.ResumeLayout(false);
            this.basefooter.ResumeLayout(false);
            this.basefooter.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Button add;
        private System.Windows.Forms.Label info;
        private System.Windows.Forms.OpenFileDialog open;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlzero;
        private System.Windows.Forms.Label lblfile;
        private System.Windows.Forms.Button btnshow;
        private System.Windows.Forms.Label lbloutfilename;
        private System.Windows.Forms.Button btnStartClear;
        private System.Windows.Forms.Label lblSubscriptionInfo;
        private System.Windows.Forms.Label lblOtherInfo;
        private System.Windows.Forms.Panel basefooter;
        private System.Windows.Forms.Panel pnlcomboTransparentBG;
        private System.Windows.Forms.Label lblstatus;
        private System.Windows.Forms.Button settings;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button refresh;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Timer timerupdate;
        private System.Windows.Forms.Panel pnlcomboColoredBG;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.ComboBox cmbOutputFormat;
        private System.Windows.Forms.Label lblOutputFormat;
    }
}
