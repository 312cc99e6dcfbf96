/*
 * Progress and label calls the downloading presenter makes while it downloads, uncompresses and
 * installs updates.
 */
using System;
using StructureMap;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The page that shows the progress of the download, uncompress and install.
    /// </summary>
    [PluginFamily("Default")]
    public interface IDownloadingPageView : IPageView
    {
        void SetTotalProgress(int maxNumberOfBytes, int numberOfBytesDownloaded);

        /// <summary>
        /// The maximum comes first, then the current value; despite the names, the presenter passes
        /// file counts here while uncompressing.
        /// </summary>
        void SetCurrentProgress(int maxNumberOfBytes, int numberOfBytesDownloaded);

        void SetOverallLabelDownloading(int numberOfFilesDownloaded, int totalNumberOfFiles, TimeSpan timeRemaining);

        /// <summary>
        /// Used before a time estimate is available.
        /// </summary>
        void SetOverallLabelDownloading(int numberOfFilesDownloaded, int totalNumberOfFiles);

        void SetCurrentLabelDownloading(string filename, ulong numberOfBytesDownloaded, ulong totalNumberOfBytes);

        void SetOverallLabelUncompressing();

        void SetCurrentLabelUncompressing(int numberOfFilesUncompressed, int numberOfFilesActuallyUncompressed);

        void SetCurrentProgressContinuous();
    }
}
