/*
 * Reads the main presenter's error type each time the page is displayed and passes it unchanged to
 * the view, which decides how to present it.
 */
using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Shows the error the main presenter holds.
    /// </summary>
    [Pluggable("Default")]
    public class ErrorPagePresenter : UpdateServicePagePresenterBase, IErrorPagePresenter
    {
        private readonly IUpdateServicePresenter m_mainPresenter;

        public ErrorPagePresenter(IUpdateServicePresenter mainPresenter)
        {
            m_mainPresenter = mainPresenter;
        }

        public IErrorPageView View { get; set; }

        public override void Display()
        {
            View.SetError(m_mainPresenter.Error);
        }
    }
}
