using System.Windows.Forms;
using TELRAVIK.UpdateWizard.UpdatePresentation;

public partial class UpdateServicePageControl : System.Windows.Forms.UserControl, IPageView
{
    /// <summary>
    /// The presenter of the page; each page returns its own.
    /// </summary>
    public virtual UpdateServicePagePresenterBase GetPresenter()
    {
        return null;
    }


    public virtual void Display()
    {
        // BeginInvoke needs a window handle; before one exists, the work runs directly on the
        // calling thread.
        if (this.IsHandleCreated)
        {
            // BeginInvoke queues DisplayInternal on the UI thread and returns at once, so the
            // display runs later, not before this call returns.
            this.BeginInvoke(new DisplayInvoker(DisplayInternal));
            return;
        }
        // Otherwise, invoke as normal
        this.DisplayInternal();
    }

    private void DisplayInternal()
    {
        ControlHelper.SetWaitCursor(this);
        this.GetPresenter().Display();
    }

    private delegate void DisplayInvoker();
}
