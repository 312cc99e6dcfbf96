/*
 * Decides entitlement from the licence server's agreement end date, asking the server only about
 * updates that need an agreement.
 */
using System;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Asks the licence server for the service agreements of the updates that need one.
    /// </summary>
    [Pluggable("Default")]
    public class SerialNumberManager : ISerialNumberManager
    {
        private readonly LicenseServer m_licenseServer = new LicenseServer();

        public bool IsUserEntitledToUpdate(UpdateBase update)
        {
            if (!update.RequiresServiceAgreement)
                return true;
            DateTime? endDate = GetServiceAgreementEndDate(update);
            // No end date means not entitled; an agreement ending today still counts, since the
            // end date is compared with today's date at midnight.
            return endDate.HasValue && endDate.Value >= DateTime.Today;
        }

        public DateTime? GetServiceAgreementEndDate(UpdateBase update)
        {
            DateTime endDate;
            return m_licenseServer.TryGetServiceAgreement(update.Name, out endDate) ? endDate : (DateTime?)null;
        }
    }
}
