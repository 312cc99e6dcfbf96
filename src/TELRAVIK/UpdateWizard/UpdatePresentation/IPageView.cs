namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// A page of the main window.
    /// </summary>
    public interface IPageView
    {
        /// <summary>
        /// Fills the page through its presenter.
        /// </summary>
        void Display();
    }
}
