using System.Windows.Forms;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    /// <summary>
    /// Software updates view of the home page; nothing shows it.
    /// </summary>
    public class UpdatesUserControl : UserControl
    {
    }
}
