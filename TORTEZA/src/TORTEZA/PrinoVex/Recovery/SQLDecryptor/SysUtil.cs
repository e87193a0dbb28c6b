using System.Windows.Forms;

namespace SysFramework.Tools
{
    public enum Choice { YesNo = MessageBoxButtons.YesNo }

    public enum IconType { Questionmark = MessageBoxIcon.Question }

    public static class SysUtil
    {
        /// <summary>
        /// Shows a message box with the buttons and icon asked for, and returns the answer.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_Choice, IconType p_IconType)
        {
            return MessageBox.Show(p_strMessage, p_strTitle, (MessageBoxButtons)p_Choice, (MessageBoxIcon)p_IconType);
        }
    }
}
