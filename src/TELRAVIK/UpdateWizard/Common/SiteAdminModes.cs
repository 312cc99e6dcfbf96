namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The lock a site administrator can put on the update service.
    /// </summary>
    public enum SiteAdminModes
    {
        UPDATESERVICE_ADMIN_NONE,
        UPDATESERVICE_ADMIN_GLOBAL_LOCK
    }
}
