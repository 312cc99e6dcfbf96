using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;

public partial class RemovingCacheDialog : Form
{
    public RemovingCacheDialog()
    {
        InitializeComponent();
        ControlHelper.LocalizeForm(this);
        
    }

    /// <summary>
    /// Maximum is set before Value; the ProgressBar throws if Value falls outside Minimum..Maximum,
    /// e.g. index 5 with total 3.
    /// </summary>
    public void SetProgress(int index, int total)
    {
        checkingProgress.Maximum = total;
        checkingProgress.Value = index;
        // The cache is removed without a message loop running, so the dialog paints here.
        Application.DoEvents();
    }

}
