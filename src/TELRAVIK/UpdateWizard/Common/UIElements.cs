using System;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The buttons and links of the main window that a page shows.
    /// </summary>
    [Flags]
    public enum UIElements
    {
        None = 0,
        Install = 1,
        StatusLabel = 2,
        Back = 4,
        Finish = 8,
        Cancel = 16,
        UpdateOptions = 32,
        ExportUpdateList = 64,
        CheckForUpdates = 128,
        SelectAll = 256,
        SelectNone = 512
    }
}
