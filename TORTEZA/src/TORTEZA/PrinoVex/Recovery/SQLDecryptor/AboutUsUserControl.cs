using System.Drawing;
using System.Windows.Forms;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    /// <summary>
    /// About Us view of the home page: the product's name and version.
    /// </summary>
    public class AboutUsUserControl : UserControl
    {
        public Label label_Product;

        public AboutUsUserControl()
        {
            label_Product = new Label();
            label_Product.AutoSize = true;
            label_Product.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            label_Product.Location = new Point(20, 20);
            label_Product.Text = ConfigurationManager.Title + "\nVersion " + typeof(AboutUsUserControl).Assembly.GetName().Version;
            Controls.Add(label_Product);
        }
    }
}
