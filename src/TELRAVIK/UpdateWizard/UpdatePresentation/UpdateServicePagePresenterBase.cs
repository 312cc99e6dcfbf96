namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The presenter of a page of the main window.
    /// </summary>
    public abstract class UpdateServicePagePresenterBase
    {
        /// <summary>
        /// Fills the page when it is shown.
        /// </summary>
        public abstract void Display();
    }
}
