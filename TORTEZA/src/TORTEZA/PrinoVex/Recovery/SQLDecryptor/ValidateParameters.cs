using System.IO;

namespace SysStartUpHelper
{
    public static class ValidateParameters
    {
        /// <summary>
        /// Deletes the activation file, so the product asks for a new activation key.
        /// </summary>
        public static void DeletePCFFile(string p_strPath)
        {
            File.Delete(p_strPath);
        }
    }
}
