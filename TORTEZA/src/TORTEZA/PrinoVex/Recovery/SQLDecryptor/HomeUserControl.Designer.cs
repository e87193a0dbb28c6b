namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    partial class HomeUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeUserControl));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel_HomePage = new System.Windows.Forms.TableLayoutPanel();
            this.panel_HomePage = new System.Windows.Forms.Panel();
            this.webBrowser_Updates = new System.Windows.Forms.WebBrowser();
            this.panel_HomePageButtons = new System.Windows.Forms.Panel();
            this.button_Exit = new System.Windows.Forms.Button();
            this.ReActivation_Button = new System.Windows.Forms.Button();
            this.button_Prerequisite = new System.Windows.Forms.Button();
            this.button_Buy = new System.Windows.Forms.Button();
            this.button_AboutUs = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.button_QuickLinks = new System.Windows.Forms.Button();
            this.label_HomePageTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel_HomePage.SuspendLayout();
            this.panel_HomePage.SuspendLayout();
            this.panel_HomePageButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "UI-home-quick-links.gif");
            this.imageList.Images.SetKeyName(1, "UI-home-software-updates.gif");
            this.imageList.Images.SetKeyName(2, "UI-home-about-us.gif");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel_HomePage
            // 
            this.tableLayoutPanel_HomePage.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_HomePage.ColumnCount = 2;
            this.tableLayoutPanel_HomePage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.36364F));
            this.tableLayoutPanel_HomePage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.63636F));
            this.tableLayoutPanel_HomePage.Controls.Add(this.panel_HomePage, 1, 0);
            this.tableLayoutPanel_HomePage.Controls.Add(this.panel_HomePageButtons, 0, 0);
            this.tableLayoutPanel_HomePage.Location = new System.Drawing.Point(59, 18);
            this.tableLayoutPanel_HomePage.Name = "tableLayoutPanel_HomePage";
            this.tableLayoutPanel_HomePage.RowCount = 1;
            this.tableLayoutPanel_HomePage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_HomePage.Size = new System.Drawing.Size(620, 285);
            this.tableLayoutPanel_HomePage.TabIndex = 3;
            // 
            // panel_HomePage
            // 
            this.panel_HomePage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_HomePage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_HomePage.BackColor = System.Drawing.Color.Transparent;
            this.panel_HomePage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_HomePage.BackgroundImage")));
            this.panel_HomePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_HomePage.Controls.Add(this.webBrowser_Updates);
            this.panel_HomePage.Location = new System.Drawing.Point(133, 25);
            this.panel_HomePage.Margin = new System.Windows.Forms.Padding(1, 25, 0, 0);
            this.panel_HomePage.Name = "panel_HomePage";
            this.panel_HomePage.Size = new System.Drawing.Size(487, 260);
            this.panel_HomePage.TabIndex = 0;
            // 
            // webBrowser_Updates
            // 
            this.webBrowser_Updates.Location = new System.Drawing.Point(-1, -3);
            this.webBrowser_Updates.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser_Updates.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Updates.Name = "webBrowser_Updates";
            this.webBrowser_Updates.ScriptErrorsSuppressed = true;
            this.webBrowser_Updates.Size = new System.Drawing.Size(370, 260);
            this.webBrowser_Updates.TabIndex = 0;
            this.webBrowser_Updates.Url = new System.Uri("http://www.vendor.example/pupdates.html", System.UriKind.Absolute);
            this.webBrowser_Updates.Visible = false;
            this.webBrowser_Updates.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_Updates_DocumentCompleted);
            // 
            // panel_HomePageButtons
            // 
            this.panel_HomePageButtons.Controls.Add(this.button_Exit);
            this.panel_HomePageButtons.Controls.Add(this.ReActivation_Button);
            this.panel_HomePageButtons.Controls.Add(this.button_Prerequisite);
            this.panel_HomePageButtons.Controls.Add(this.button_Buy);
            this.panel_HomePageButtons.Controls.Add(this.button_AboutUs);
            this.panel_HomePageButtons.Controls.Add(this.buttonStart);
            this.panel_HomePageButtons.Controls.Add(this.button_QuickLinks);
            this.panel_HomePageButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_HomePageButtons.Location = new System.Drawing.Point(0, 0);
            this.panel_HomePageButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_HomePageButtons.Name = "panel_HomePageButtons";
            this.panel_HomePageButtons.Size = new System.Drawing.Size(132, 285);
            this.panel_HomePageButtons.TabIndex = 0;
            // 
            // button_Exit
            // 
            this.button_Exit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Exit.Location = new System.Drawing.Point(26, 94);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(90, 27);
            this.button_Exit.TabIndex = 13;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // ReActivation_Button
            // 
            this.ReActivation_Button.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.ReActivation_Button.Location = new System.Drawing.Point(24, 226);
            this.ReActivation_Button.Name = "ReActivation_Button";
            this.ReActivation_Button.Size = new System.Drawing.Size(90, 28);
            this.ReActivation_Button.TabIndex = 8;
            this.ReActivation_Button.Text = "ReActivation";
            this.ReActivation_Button.UseVisualStyleBackColor = true;
            this.ReActivation_Button.Visible = false;
            this.ReActivation_Button.Click += new System.EventHandler(this.ReActivation_Button_Click);
            // 
            // button_Prerequisite
            // 
            this.button_Prerequisite.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Prerequisite.Location = new System.Drawing.Point(26, 53);
            this.button_Prerequisite.Name = "button_Prerequisite";
            this.button_Prerequisite.Size = new System.Drawing.Size(90, 27);
            this.button_Prerequisite.TabIndex = 12;
            this.button_Prerequisite.Text = "Pre-requisite";
            this.button_Prerequisite.UseVisualStyleBackColor = true;
            this.button_Prerequisite.Click += new System.EventHandler(this.button_Prerequisite_Click);
            // 
            // button_Buy
            // 
            this.button_Buy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Buy.Location = new System.Drawing.Point(26, 184);
            this.button_Buy.Margin = new System.Windows.Forms.Padding(10);
            this.button_Buy.Name = "button_Buy";
            this.button_Buy.Size = new System.Drawing.Size(90, 28);
            this.button_Buy.TabIndex = 8;
            this.button_Buy.Text = "Buy";
            this.button_Buy.UseVisualStyleBackColor = true;
            this.button_Buy.Visible = false;
            this.button_Buy.Click += new System.EventHandler(this.button_Buy_Click);
            // 
            // button_AboutUs
            // 
            this.button_AboutUs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_AboutUs.Location = new System.Drawing.Point(26, 51);
            this.button_AboutUs.Margin = new System.Windows.Forms.Padding(10);
            this.button_AboutUs.Name = "button_AboutUs";
            this.button_AboutUs.Size = new System.Drawing.Size(90, 30);
            this.button_AboutUs.TabIndex = 10;
            this.button_AboutUs.Text = "About Us";
            this.button_AboutUs.UseVisualStyleBackColor = true;
            this.button_AboutUs.Visible = false;
            this.button_AboutUs.Click += new System.EventHandler(this.button_AboutUs_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(26, 10);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(10);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(90, 30);
            this.buttonStart.TabIndex = 9;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // button_QuickLinks
            // 
            this.button_QuickLinks.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_QuickLinks.Location = new System.Drawing.Point(24, 134);
            this.button_QuickLinks.Margin = new System.Windows.Forms.Padding(10);
            this.button_QuickLinks.Name = "button_QuickLinks";
            this.button_QuickLinks.Size = new System.Drawing.Size(90, 30);
            this.button_QuickLinks.TabIndex = 7;
            this.button_QuickLinks.Text = "Quick Links";
            this.button_QuickLinks.UseVisualStyleBackColor = true;
            this.button_QuickLinks.Visible = false;
            this.button_QuickLinks.Click += new System.EventHandler(this.button_QuickLinks_Click);
            // 
            // label_HomePageTitle
            // 
            this.label_HomePageTitle.AutoSize = true;
            this.label_HomePageTitle.BackColor = System.Drawing.Color.FromArgb(34, 146, 218);
            this.label_HomePageTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_HomePageTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_HomePageTitle.Image = ((System.Drawing.Image)(resources.GetObject("label_HomePageTitle.Image")));
            this.label_HomePageTitle.Location = new System.Drawing.Point(192, 17);
            this.label_HomePageTitle.Name = "label_HomePageTitle";
            this.label_HomePageTitle.Size = new System.Drawing.Size(121, 23);
            this.label_HomePageTitle.TabIndex = 4;
            this.label_HomePageTitle.Text = "Quick Links";
            this.label_HomePageTitle.Visible = false;
            // 
            // HomeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label_HomePageTitle);
            this.Controls.Add(this.tableLayoutPanel_HomePage);
            this.Name = "HomeUserControl";
            this.Size = new System.Drawing.Size(784, 423);
            this.Load += new System.EventHandler(this.HomeUserControl_Load);
            this.tableLayoutPanel_HomePage.ResumeLayout(false);
            this.panel_HomePage.ResumeLayout(false);
            this.panel_HomePageButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_HomePage;
        private System.Windows.Forms.Panel panel_HomePage;
        private System.Windows.Forms.Panel panel_HomePageButtons;
        private System.Windows.Forms.Button button_AboutUs;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button button_QuickLinks;
        private System.Windows.Forms.Label label_HomePageTitle;
        private System.Windows.Forms.WebBrowser webBrowser_Updates;
        private System.Windows.Forms.Button button_Buy;
        private System.Windows.Forms.Button button_Prerequisite;
        private System.Windows.Forms.Button ReActivation_Button;
        private System.Windows.Forms.Button button_Exit;
    }
}
