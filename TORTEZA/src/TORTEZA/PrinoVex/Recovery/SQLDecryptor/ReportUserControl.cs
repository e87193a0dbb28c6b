using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    /// <summary>
    /// Report shown after an export: the scripts' folder, and each exported and each failed object.
    /// </summary>
    public class ReportUserControl : UserControl
    {
        public Label label_help;
        public Label label_Help_Link;
        public Label label_path;
        public LinkLabel link_label_location;
        public TextBox textBox_Report;

        public ReportUserControl()
        {
            Label label_Title = new Label();
            label_Title.AutoSize = true;
            label_Title.Font = new Font("Verdana", 14.25F);
            label_Title.Location = new Point(100, 20);
            label_Title.Text = "EXPORT REPORT";
            label_help = new Label();
            label_help.AutoSize = true;
            label_help.Location = new Point(100, 60);
            label_Help_Link = new Label();
            label_Help_Link.AutoSize = true;
            label_Help_Link.Location = new Point(100, 80);
            label_Help_Link.Text = "Open this folder to find one .sql file for each exported object.";
            label_path = new Label();
            label_path.AutoSize = true;
            label_path.Location = new Point(100, 100);
            label_path.Text = "Location :";
            link_label_location = new LinkLabel();
            link_label_location.AutoSize = true;
            link_label_location.Location = new Point(180, 100);
            textBox_Report = new TextBox();
            textBox_Report.Location = new Point(100, 130);
            textBox_Report.Size = new Size(600, 250);
            textBox_Report.Multiline = true;
            textBox_Report.ReadOnly = true;
            textBox_Report.ScrollBars = ScrollBars.Vertical;
            Controls.AddRange(new Control[] { label_Title, label_help, label_Help_Link, label_path, link_label_location, textBox_Report });
            Size = new Size(784, 423);
        }

        /// <summary>
        /// Lists the exported objects, then the failed ones with their reasons.
        /// </summary>
        public void DisplayExportResult(List<string> p_lstSuccessfullObjs, Dictionary<string, string> p_dicFailedObjs)
        {
            StringBuilder objReport = new StringBuilder();
            objReport.AppendLine("Exported objects: " + p_lstSuccessfullObjs.Count);
            foreach (string strName in p_lstSuccessfullObjs)
                objReport.AppendLine("    " + strName);
            objReport.AppendLine("Failed objects: " + p_dicFailedObjs.Count);
            foreach (KeyValuePair<string, string> objFailed in p_dicFailedObjs)
                objReport.AppendLine("    " + objFailed.Key + " : " + objFailed.Value);
            textBox_Report.Text = objReport.ToString();
        }
    }
}
