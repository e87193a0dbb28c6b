using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    public static class Util
    {
        /// <summary>
        /// Shows a message box with an OK button.
        /// </summary>
        public static void ShowAlert(string p_strTitle, string p_strMessage)
        {
            MessageBox.Show(p_strMessage, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
