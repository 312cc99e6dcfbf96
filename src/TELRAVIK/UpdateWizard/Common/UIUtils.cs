using System.Drawing;
using System.Windows.Forms;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Helpers for controls.
    /// </summary>
    public static class UIUtils
    {
        private static readonly Bitmap s_shield = new Icon(SystemIcons.Shield, 16, 16).ToBitmap();

        /// <summary>
        /// Shows or hides the shield that marks a button whose action needs administrator rights.
        /// </summary>
        public static void SetShieldIcon(Button button, bool showShield)
        {
            button.FlatStyle = showShield ? FlatStyle.Standard : FlatStyle.System;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Image = showShield ? s_shield : null;
        }
    }
}
