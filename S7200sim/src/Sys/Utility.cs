using System.Windows.Forms;

namespace Sys
{
    public static class Utility
    {
        /// <summary>
        /// Asks the question kept under the resource name Key, with Yes and No buttons.
        /// </summary>
        public static DialogResult AskYesNoLoc(IWin32Window Owner, string Key)
        {
            return MessageBox.Show(Owner, S7200sim.Properties.Resources.ResourceManager.GetString(Key),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
