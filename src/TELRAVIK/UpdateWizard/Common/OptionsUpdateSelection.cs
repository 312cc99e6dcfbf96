namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The kinds of update a check finds.
    /// </summary>
    public enum OptionsUpdateSelection
    {
        ALL,
        CRITICAL
    }
}
