using System;
using System.Drawing;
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

    /// <summary>
    /// Shows the wait cursor until the next message is handled.
    /// </summary>
    public static void SetWaitCursor(Control ctrl)
    {
        Cursor.Current = Cursors.WaitCursor;
    }

    /// <summary>
    /// Turns off the pen's press-and-hold on the control's window, which would turn a tap on a
    /// tablet into a right click.
    /// </summary>
    public static void FixForTablets(Control ctrl)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            ctrl.HandleCreated += delegate { SetProp(ctrl.Handle, "MicrosoftTabletPenServiceProperty", (IntPtr)1); };
    }

    /// <summary>
    /// Gives the control and all its children the regular style of their font.
    /// </summary>
    public static void SetRegularFontRecursive(Control ctrl)
    {
        ctrl.Font = new Font(ctrl.Font, FontStyle.Regular);
        foreach (Control childCtrl in ctrl.Controls)
            SetRegularFontRecursive(childCtrl);
    }

    /// <summary>
    /// Applies the localized text to the form and its controls.
    /// </summary>
    public static void LocalizeForm(Form form)
    {
        ApplyLocalizedText(form);
    }

    /// <summary>
    /// Gives the control the system's dialog font; children without a font of their own take it.
    /// </summary>
    public static void SetManagedFonts(Control ctrl)
    {
        ctrl.Font = SystemFonts.MessageBoxFont;
    }

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool SetProp(IntPtr hWnd, string lpString, IntPtr hData);

    private static ResourceManager RM = new ResourceManager( "TELRAVIK.UpdateWizard.UpdateView.Properties.Resources", Assembly.GetExecutingAssembly() );
}
