using System;
using System.Linq;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// Fills the list with the updates of the main presenter.
    /// </summary>
    [Pluggable("Default")]
    public class ListOfUpdatesPagePresenter : UpdateServicePagePresenterBase, IListOfUpdatesPagePresenter
    {
        private readonly IUpdateServicePresenter m_mainPresenter;
        private readonly UpdateEngine.UpdateEngine m_engine;
        private readonly ISerialNumberManager m_serialNumberManager;

        public ListOfUpdatesPagePresenter(IUpdateServicePresenter mainPresenter, UpdateEngine.UpdateEngine engine,
            ISerialNumberManager serialNumberManager)
        {
            m_mainPresenter = mainPresenter;
            m_engine = engine;
            m_serialNumberManager = serialNumberManager;
        }

        public IListOfUpdatesPageView View { get; set; }

        /// <summary>
        /// Adds each update to its section; one that needs a service agreement the user doesn't
        /// have gets a warning saying why and starts unchecked. Vendor updates start checked, installed
        /// ones collapsed.
        /// </summary>
        public override void Display()
        {
            View.Clear();
            foreach (UpdateBase update in m_mainPresenter.Updates)
            {
                bool entitled = m_serialNumberManager.IsUserEntitledToUpdate(update);
                if (!entitled)
                {
                    DateTime? endDate = m_serialNumberManager.GetServiceAgreementEndDate(update);
                    if (endDate.HasValue)
                        View.AddSspExpiredWarningToUpdate(update, endDate.Value);
                    else
                        View.AddSspNotFoundWarningToUpdate(update);
                }
                View.AddUpdate(update, update.IsVendorUpdate && entitled, m_engine.IsInstalled(update));
            }
            CalculateStatusLabel();
        }

        /// <summary>
        /// The size counts only the checked updates that are not downloaded yet.
        /// </summary>
        public void CalculateStatusLabel()
        {
            var checkedUpdates = View.GetCheckedUpdates().ToList();
            ulong size = 0;
            foreach (UpdateBase update in checkedUpdates.Where(update => !update.Downloaded))
                size += update.Size;
            m_mainPresenter.View.SetStatusLabel(checkedUpdates.Count, size);
        }
    }
}
