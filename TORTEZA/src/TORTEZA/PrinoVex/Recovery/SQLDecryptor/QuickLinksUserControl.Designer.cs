namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    partial class QuickLinksUserControl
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
            this.linkLabel_Help = new System.Windows.Forms.LinkLabel();
            this.label_Help = new System.Windows.Forms.Label();
            this.linkLabel_OnlineSupport = new System.Windows.Forms.LinkLabel();
            this.label_OnlineSupport = new System.Windows.Forms.Label();
            this.linkLabel_KB = new System.Windows.Forms.LinkLabel();
            this.label_KB = new System.Windows.Forms.Label();
            this.linkLabel_ReportIssue = new System.Windows.Forms.LinkLabel();
            this.label_ReportIssue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // linkLabel_Help
            // 
            this.linkLabel_Help.AutoSize = true;
            this.linkLabel_Help.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_Help.Location = new System.Drawing.Point(20, 11);
            this.linkLabel_Help.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
            this.linkLabel_Help.Name = "linkLabel_Help";
            this.linkLabel_Help.Size = new System.Drawing.Size(41, 16);
            this.linkLabel_Help.TabIndex = 4;
            this.linkLabel_Help.TabStop = true;
            this.linkLabel_Help.Text = "Help";
            this.linkLabel_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Help_LinkClicked);
            // 
            // label_Help
            // 
            this.label_Help.AutoSize = true;
            this.label_Help.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Help.Location = new System.Drawing.Point(20, 34);
            this.label_Help.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(403, 16);
            this.label_Help.TabIndex = 5;
            this.label_Help.Text = "Read about PrinoVex SQL Decryptor product and its usage.";
            // 
            // linkLabel_OnlineSupport
            // 
            this.linkLabel_OnlineSupport.AutoSize = true;
            this.linkLabel_OnlineSupport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_OnlineSupport.Location = new System.Drawing.Point(20, 59);
            this.linkLabel_OnlineSupport.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
            this.linkLabel_OnlineSupport.Name = "linkLabel_OnlineSupport";
            this.linkLabel_OnlineSupport.Size = new System.Drawing.Size(115, 16);
            this.linkLabel_OnlineSupport.TabIndex = 6;
            this.linkLabel_OnlineSupport.TabStop = true;
            this.linkLabel_OnlineSupport.Text = "Online Support";
            this.linkLabel_OnlineSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_OnlineSupport_LinkClicked);
            // 
            // label_OnlineSupport
            // 
            this.label_OnlineSupport.AutoSize = true;
            this.label_OnlineSupport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OnlineSupport.Location = new System.Drawing.Point(21, 84);
            this.label_OnlineSupport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_OnlineSupport.Name = "label_OnlineSupport";
            this.label_OnlineSupport.Size = new System.Drawing.Size(474, 16);
            this.label_OnlineSupport.TabIndex = 7;
            this.label_OnlineSupport.Text = "Live chat with PrinoVex Certified Recovery expert for troubleshooting.";
            // 
            // linkLabel_KB
            // 
            this.linkLabel_KB.AutoSize = true;
            this.linkLabel_KB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_KB.Location = new System.Drawing.Point(21, 111);
            this.linkLabel_KB.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
            this.linkLabel_KB.Name = "linkLabel_KB";
            this.linkLabel_KB.Size = new System.Drawing.Size(127, 16);
            this.linkLabel_KB.TabIndex = 8;
            this.linkLabel_KB.TabStop = true;
            this.linkLabel_KB.Text = "Knowledge Base";
            this.linkLabel_KB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_KB_LinkClicked);
            // 
            // label_KB
            // 
            this.label_KB.AutoSize = true;
            this.label_KB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_KB.Location = new System.Drawing.Point(21, 139);
            this.label_KB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_KB.Name = "label_KB";
            this.label_KB.Size = new System.Drawing.Size(472, 16);
            this.label_KB.TabIndex = 9;
            this.label_KB.Text = "Articles, FAQ's, Known Issues and related material can be found here.";
            // 
            // linkLabel_ReportIssue
            // 
            this.linkLabel_ReportIssue.AutoSize = true;
            this.linkLabel_ReportIssue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_ReportIssue.Location = new System.Drawing.Point(20, 166);
            this.linkLabel_ReportIssue.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
            this.linkLabel_ReportIssue.Name = "linkLabel_ReportIssue";
            this.linkLabel_ReportIssue.Size = new System.Drawing.Size(100, 16);
            this.linkLabel_ReportIssue.TabIndex = 10;
            this.linkLabel_ReportIssue.TabStop = true;
            this.linkLabel_ReportIssue.Text = "Report Issue";
            this.linkLabel_ReportIssue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ReportIssue_LinkClicked);
            // 
            // label_ReportIssue
            // 
            this.label_ReportIssue.AutoSize = true;
            this.label_ReportIssue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ReportIssue.Location = new System.Drawing.Point(20, 192);
            this.label_ReportIssue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ReportIssue.Name = "label_ReportIssue";
            this.label_ReportIssue.Size = new System.Drawing.Size(466, 16);
            this.label_ReportIssue.TabIndex = 11;
            this.label_ReportIssue.Text = "Submit ticket related to product issues such as product not working.";
            // 
            // QuickLinksUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_ReportIssue);
            this.Controls.Add(this.linkLabel_ReportIssue);
            this.Controls.Add(this.label_KB);
            this.Controls.Add(this.linkLabel_KB);
            this.Controls.Add(this.label_OnlineSupport);
            this.Controls.Add(this.linkLabel_OnlineSupport);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.linkLabel_Help);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "QuickLinksUserControl";
            this.Size = new System.Drawing.Size(511, 365);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.LinkLabel linkLabel_Help;
        private System.Windows.Forms.Label label_Help;
        private System.Windows.Forms.LinkLabel linkLabel_OnlineSupport;
        private System.Windows.Forms.Label label_OnlineSupport;
        private System.Windows.Forms.LinkLabel linkLabel_KB;
        private System.Windows.Forms.Label label_KB;
        private System.Windows.Forms.LinkLabel linkLabel_ReportIssue;
        private System.Windows.Forms.Label label_ReportIssue;
    }
}
