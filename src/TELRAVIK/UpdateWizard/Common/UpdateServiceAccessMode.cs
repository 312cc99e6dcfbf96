using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The service is disabled by a global site-admin lock or a local admin disable.
    /// </summary>
    [Pluggable("Default")]
    public class UpdateServiceAccessMode : IUpdateServiceAccessMode
    {
        public bool IsEnabled()
        {
            return UpdateConstants.SiteAdminDisable != SiteAdminModes.UPDATESERVICE_ADMIN_GLOBAL_LOCK
                && !UpdateConstants.LocalAdminDisable;
        }
    }
}
