using System.Collections.Generic;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// An update of the catalog.
    /// </summary>
    public class UpdateBase
    {
        public UpdateBase()
        {
            WarningMessages = new List<WarningMessage>();
        }

        public string Name { get; set; }

        /// <summary>
        /// The version that identifies the update in the catalog and among the installed ones.
        /// </summary>
        public string Version { get; set; }

        public string DisplayVersion { get; set; }

        public string Description { get; set; }

        public string MoreInfoUrl { get; set; }

        /// <summary>
        /// The package's file name on the update server, relative to the catalog.
        /// </summary>
        public string Package { get; set; }

        /// <summary>
        /// The size of the package in bytes.
        /// </summary>
        public ulong Size { get; set; }

        public bool Critical { get; set; }

        /// <summary>
        /// Whether the package is already in the installer cache.
        /// </summary>
        public bool Downloaded { get; set; }

        /// <summary>
        /// Whether the vendor itself made the update.
        /// </summary>
        public bool IsVendorUpdate { get; set; }

        /// <summary>
        /// Whether installing the update needs an active service agreement.
        /// </summary>
        public bool RequiresServiceAgreement { get; set; }

        public List<WarningMessage> WarningMessages { get; private set; }
    }
}
