namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The errors the error page tells apart; each names its Error_&lt;name&gt;_Title and _Description texts.
    /// </summary>
    public enum ErrorType
    {
        CheckingForUpdatesError,
        DownloadError,
        InstallError,
        Unknown
    }
}
