using System;
using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Tells whether the user may install an update that needs a service agreement.
    /// </summary>
    [PluginFamily("Default")]
    public interface ISerialNumberManager
    {
        bool IsUserEntitledToUpdate(UpdateBase update);

        /// <summary>
        /// The end date of the update's service agreement, or null when the licence server
        /// reports none.
        /// </summary>
        DateTime? GetServiceAgreementEndDate(UpdateBase update);
    }
}
