using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

public class ControlHelper
{
    /// <summary>
    /// The key is "Control_" plus the control's Name, applied recursively to every child. A missing
    /// key keeps the designer text. Link handling applies only to the exact LinkLabel type.
    /// </summary>
    public static void ApplyLocalizedText(Control ctrl)
    {
        string resourceString = RM.GetString(string.Format("Control_{0}", ctrl.Name));
        if (resourceString != null)
        {
            ctrl.Text = resourceString;

            if (ctrl.GetType() == typeof(System.Windows.Forms.LinkLabel))
            {
                string linkText = RM.GetString(string.Format("Control_{0}_Link", ctrl.Name));
                // The link starts where {0} sits in the template. For example, "Read our {0}" with
                // "policy" gives LinkArea(9, 6) and the text "Read our policy".
                if (linkText != null)
                {
                    ((System.Windows.Forms.LinkLabel)ctrl).LinkArea = new System.Windows.Forms.LinkArea(resourceString.IndexOf("{0}"), linkText.Length);
                    ctrl.Text = string.Format(resourceString, linkText);
                }
            }
        }

        foreach (Control childCtrl in ctrl.Controls)
            ApplyLocalizedText(childCtrl);
    }

    private static ResourceManager RM = new ResourceManager( "TELRAVIK.UpdateWizard.UpdateView.Properties.Resources", Assembly.GetExecutingAssembly() );
}
