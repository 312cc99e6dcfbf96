#region

using System;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

#endregion

/// <summary>
/// The downloading page view.
/// </summary>
[Pluggable("Default")]
public partial class DownloadingPage : UpdateServicePageControl, IDownloadingPageView
{
    private readonly IDownloadingPagePresenter m_presenter;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DownloadingPage"/> class.
    /// </summary>
    public DownloadingPage()
    {
        // The presenter gets this view before InitializeComponent runs, so the controls are still
        // null while View is being assigned.
        m_presenter = ObjectFactory.GetInstance<IDownloadingPagePresenter>();
        m_presenter.View = this;
        InitializeComponent();
    }

    #region UpdateServicePageControl Members

    /// <summary>
    /// Gets the presenter of the page.
    /// </summary>
    /// <returns>The presenter of the page.</returns>
    public override UpdateServicePagePresenterBase GetPresenter()
    {
        // Throws InvalidCastException if the resolved presenter does not derive from
        // UpdateServicePagePresenterBase.
        return (UpdateServicePagePresenterBase)m_presenter;
    }

    #endregion

    #region IDownloadingPageView Members

    /// <summary>
    /// Sets the total progress.
    /// </summary>
    /// <param name="maxNumberOfBytes">
    /// The max number of byte that are going to be downloaded.
    /// </param>
    /// <param name="numberOfBytesDownloaded">
    /// The number of bytes that have currently been downloaded.
    /// </param>
    public void SetTotalProgress(int maxNumberOfBytes, int numberOfBytesDownloaded)
    {
        // This method takes the maximum first, but the progress bar takes the downloaded count
        // first, so the two arguments are swapped on purpose.
        totalProgress.SetProgress(numberOfBytesDownloaded, maxNumberOfBytes);
    }

    /// <summary>
    /// Sets the current progress of updates being downloaded.
    /// </summary>
    /// <param name="maxNumberOfBytes">     
    /// The max number of byte that are going to be downloaded.
    /// </param>
    /// <param name="numberOfBytesDownloaded">
    /// The number of bytes that have currently been downloaded.
    /// </param>
    public void SetCurrentProgress(int maxNumberOfBytes, int numberOfBytesDownloaded)
    {
        // Leaves the continuous mode started by SetCurrentProgressContinuous before showing a
        // fixed value.
        currentProgress.StopProgress();
        currentProgress.SetProgress(numberOfBytesDownloaded, maxNumberOfBytes);
    }

    /// <summary>
    /// Sets the total label for downloading, with a time remaining label.
    /// </summary>
    /// <param name="numberOfFilesDownloaded">The Number Of Files Downloaded.</param>
    /// <param name="totalNumberOfFiles">Total Number Of Files.</param>
    /// <param name="timeRemaining"> The time remaining.</param>
    public void SetOverallLabelDownloading(int numberOfFilesDownloaded, int totalNumberOfFiles, TimeSpan timeRemaining)
    {
        // Whole hours, Minutes and Seconds are used, without padding, so days count as hours.
        // For example, 1 day 2 h 5 min 7 s shows as "26:5:7".
        string time = string.Format(
                "{0}:{1}:{2}",
                (int)timeRemaining.TotalHours,
                timeRemaining.Minutes,
                timeRemaining.Seconds);
        
        overallLabel.Text = string.Format(
            Resources.OverallDownloadStatus,
            numberOfFilesDownloaded,
            totalNumberOfFiles,
            time);
    }

    /// <summary>
    /// Sets the total label for downloading without the time remaining.
    /// </summary>
    /// <param name="numberOfFilesDownloaded">The Number Of Files Downloaded.</param>
    /// <param name="totalNumberOfFiles">Total Number Of Files.</param>
    public void SetOverallLabelDownloading(int numberOfFilesDownloaded, int totalNumberOfFiles)
    {
        overallLabel.Text = string.Format(
            Resources.OverallDownloadStatusNoTime,
            numberOfFilesDownloaded,
            totalNumberOfFiles);
    }

    /// <summary>
    /// Sets the current label for downloading.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <param name="numberOfBytesDownloaded">The number of bytes downloaded.</param>
    /// <param name="totalNumberOfBytes">Total number of bytes.</param>
    public void SetCurrentLabelDownloading(string filename, ulong numberOfBytesDownloaded, ulong totalNumberOfBytes)
    {
        // Byte counts here are ulong and are formatted as sizes, unlike the int values given to
        // the progress bars.
        currentLabel.Text = string.Format(
            Resources.CurrentDownloadStatus,
            filename,
            SizeFormatter.FormatBytes(numberOfBytesDownloaded),
            SizeFormatter.FormatBytes(totalNumberOfBytes));
    }

    /// <summary>
    /// Sets the total label for the uncompressing stage.
    /// </summary>
    public void SetOverallLabelUncompressing()
    {
        overallLabel.Text = Resources.OverallUncompressStatus;
    }

    /// <summary>
    /// Sets the current label for uncompressing.
    /// </summary>
    /// <param name="numberOfFilesUncompressed">The number of files uncompressed.</param>
    /// <param name="numberOfFilesActuallyUncompressed">The number of files actually uncompressed.</param>
    public void SetCurrentLabelUncompressing(int numberOfFilesUncompressed, int numberOfFilesActuallyUncompressed)
    {
        currentLabel.Text = string.Format(
            Resources.CurrentUncompressingStatus,
            numberOfFilesUncompressed,
            numberOfFilesActuallyUncompressed);
    }  

    /// <summary>
    /// Sets the current progress into a continuous loop mode.
    /// </summary>
    public void SetCurrentProgressContinuous()
    {
        currentProgress.StartProgress();
        // The label is cleared because the looping bar has no per-file figures to show.
        currentLabel.Text = string.Empty;
    }

    #endregion
}
