using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page shown when no update applies holds only fixed text and links.
    /// </summary>
    [Pluggable("Default")]
    public class NoUpdatesAvailablePagePresenter : UpdateServicePagePresenterBase, INoUpdatesAvailablePagePresenter
    {
        public INoUpdatesAvailablePageView View { get; set; }

        public override void Display()
        {
        }
    }
}
