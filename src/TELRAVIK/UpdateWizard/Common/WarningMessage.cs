namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// A warning about an update, with a link to more information.
    /// </summary>
    public class WarningMessage
    {
        public WarningMessage(string text, string moreInfoText, string moreInfoUrl)
        {
            Text = text;
            MoreInfoText = moreInfoText;
            MoreInfoUrl = moreInfoUrl;
        }

        public string Text { get; private set; }

        public string MoreInfoText { get; private set; }

        public string MoreInfoUrl { get; private set; }
    }
}
