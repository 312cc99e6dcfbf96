// Stand-in for the vendor's licence server, which can't be had here. It refuses every request, so
// no update that needs a service agreement is ever entitled.
using System;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Client of the licence server that keeps the users' service agreements.
    /// </summary>
    public class LicenseServer
    {
        /// <summary>
        /// Asks for the service agreement that covers a product.
        /// </summary>
        /// <returns>false: the stand-in refuses every request.</returns>
        public bool TryGetServiceAgreement(string product, out DateTime endDate)
        {
            endDate = DateTime.MinValue;
            return false;
        }
    }
}
