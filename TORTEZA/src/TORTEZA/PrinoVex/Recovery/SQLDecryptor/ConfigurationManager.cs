using System.IO;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    /// <summary>
    /// Settings the screens read.
    /// </summary>
    public static class ConfigurationManager
    {
        public static string Title = "PrinoVex SQL Decryptor";
        public static string BuyOnlineSite = "http://www.vendor.example/";
        /// <summary>
        /// The help page shipped beside the program.
        /// </summary>
        public static string HelpFile = Path.Combine(Path.GetDirectoryName(typeof(ConfigurationManager).Assembly.Location), "Help.html");
        /// <summary>
        /// Set when the product is licensed; nothing in this program grants a licence.
        /// </summary>
        public static bool m_blVersionFlag = false;
        /// <summary>
        /// Number of arguments the program was started with.
        /// </summary>
        public static int m_intArgCount = 0;
    }
}
