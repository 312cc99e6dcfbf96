using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdateEngine
{
    /// <summary>
    /// Finds the updates of the update server's catalog that apply, and downloads, uncompresses
    /// and installs them through the installer cache.
    /// </summary>
    [Pluggable("Default")]
    public class UpdateEngine
    {
        private readonly IUpdateOptions m_options;
        private readonly ILaunchProcess m_launcher;

        public UpdateEngine(IUpdateOptions options, ILaunchProcess launcher)
        {
            m_options = options;
            m_launcher = launcher;
        }

        /// <summary>
        /// Whether the last catalog read names a newer version of the update service itself.
        /// </summary>
        public bool UpdateServiceUpdateAvailable { get; private set; }

        private static Uri CatalogUri
        {
            get { return new Uri(new Uri(UpdateConstants.UpdateServerUrl), "catalog.xml"); }
        }

        private static string CachedCatalogPath
        {
            get { return Path.Combine(UpdateConstants.UserDataPath, "catalog.xml"); }
        }

        private static string InstalledPath
        {
            get { return Path.Combine(UpdateConstants.MachineDataPath, "installed.txt"); }
        }

        private static string CachePath
        {
            get { return Path.Combine(UpdateConstants.MachineDataPath, "Cache"); }
        }

        /// <summary>
        /// Fetches the catalog from the update server and keeps it as the cached catalog.
        /// </summary>
        /// <returns>The updates that apply and are not installed yet.</returns>
        public List<UpdateBase> CheckForUpdates()
        {
            string catalog;
            using (var client = new WebClient())
            {
                catalog = client.DownloadString(CatalogUri);
            }
            List<UpdateBase> updates = ReadCatalog(catalog);
            Directory.CreateDirectory(UpdateConstants.UserDataPath);
            File.WriteAllText(CachedCatalogPath, catalog);
            return updates.Where(update => !IsInstalled(update)).ToList();
        }

        /// <summary>
        /// Reads the cached catalog.
        /// </summary>
        /// <returns>The updates that apply, installed ones too; null without a cached catalog.</returns>
        public List<UpdateBase> LoadCachedCatalog()
        {
            return File.Exists(CachedCatalogPath) ? ReadCatalog(File.ReadAllText(CachedCatalogPath)) : null;
        }

        public bool IsInstalled(UpdateBase update)
        {
            return File.Exists(InstalledPath) && File.ReadAllLines(InstalledPath).Contains(Key(update));
        }

        /// <summary>
        /// Identifies an update across catalogs.
        /// </summary>
        public static string Key(UpdateBase update)
        {
            return update.Name + " " + update.Version;
        }

        /// <summary>
        /// Downloads the update's package into the installer cache, unless it is there already.
        /// </summary>
        /// <param name="update">The update.</param>
        /// <param name="progress">Called with the bytes downloaded and the bytes in all.</param>
        public void Download(UpdateBase update, Action<ulong, ulong> progress)
        {
            string package = PackagePath(update);
            if (File.Exists(package))
                return;
            Directory.CreateDirectory(CacheFolder(update));
            using (WebResponse response = WebRequest.Create(new Uri(CatalogUri, update.Package)).GetResponse())
            using (Stream source = response.GetResponseStream())
            using (FileStream target = File.Create(package + ".part"))
            {
                ulong total = response.ContentLength > 0 ? (ulong)response.ContentLength : update.Size;
                ulong done = 0;
                var buffer = new byte[16384];
                int read;
                progress(done, total);
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    target.Write(buffer, 0, read);
                    done += (ulong)read;
                    progress(done, total);
                }
            }
            File.Move(package + ".part", package);
        }

        /// <summary>
        /// Uncompresses the update's package in the installer cache.
        /// </summary>
        /// <param name="update">The update.</param>
        /// <param name="progress">Called with the files uncompressed and the files in all.</param>
        public void Uncompress(UpdateBase update, Action<int, int> progress)
        {
            string folder = FilesFolder(update);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            using (ZipArchive archive = ZipFile.OpenRead(PackagePath(update)))
            {
                int done = 0;
                progress(done, archive.Entries.Count);
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(folder, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (entry.Name.Length > 0)
                        entry.ExtractToFile(target);
                    progress(++done, archive.Entries.Count);
                }
            }
        }

        /// <summary>
        /// Installs the uncompressed update through the installer and remembers it when the
        /// installer succeeds. Without the installer cache, the package is removed afterwards.
        /// </summary>
        /// <returns>Whether the installer succeeded.</returns>
        public bool Install(UpdateBase update)
        {
            int exitCode = m_launcher.Launch(UpdateConstants.InstallerExe, "\"" + FilesFolder(update) + "\"", true, true);
            if (exitCode == -1)
                throw new InvalidOperationException("The installer could not be started: " + UpdateConstants.InstallerExe);
            if (exitCode == 0)
                File.AppendAllText(InstalledPath, Key(update) + Environment.NewLine);
            if (!UpdateConstants.InstallerCacheEnabled)
                Directory.Delete(CacheFolder(update), true);
            return exitCode == 0;
        }

        /// <summary>
        /// Removes the installer cache, folder by folder.
        /// </summary>
        /// <param name="progress">Called with the folders done and the folders in all.</param>
        /// <returns>The folders that could not be removed.</returns>
        public List<string> RemoveCache(Action<int, int> progress)
        {
            var failed = new List<string>();
            string[] folders = Directory.Exists(CachePath) ? Directory.GetDirectories(CachePath) : new string[0];
            for (int i = 0; i < folders.Length; i++)
            {
                try
                {
                    Directory.Delete(folders[i], true);
                }
                catch (IOException)
                {
                    failed.Add(folders[i]);
                }
                catch (UnauthorizedAccessException)
                {
                    failed.Add(folders[i]);
                }
                progress(i + 1, folders.Length);
            }
            return failed;
        }

        private List<UpdateBase> ReadCatalog(string catalog)
        {
            XElement root = XDocument.Parse(catalog).Root;
            XElement updateService = root.Element("updateService");
            UpdateServiceUpdateAvailable = updateService != null
                && new Version((string)updateService.Attribute("version")) > UpdateConstants.UpdateServiceVersion;

            var updates = new List<UpdateBase>();
            foreach (XElement element in root.Elements("update"))
            {
                var update = new UpdateBase
                {
                    Name = (string)element.Attribute("name"),
                    Version = (string)element.Attribute("version"),
                    DisplayVersion = (string)element.Attribute("displayVersion") ?? (string)element.Attribute("version"),
                    Description = (string)element.Element("description"),
                    MoreInfoUrl = (string)element.Attribute("moreInfoUrl"),
                    Package = (string)element.Attribute("package"),
                    Size = (ulong)element.Attribute("size"),
                    Critical = (bool?)element.Attribute("critical") ?? false,
                    IsVendorUpdate = (bool?)element.Attribute("vendor") ?? false,
                    RequiresServiceAgreement = (bool?)element.Attribute("serviceAgreement") ?? false
                };
                foreach (XElement warning in element.Elements("warning"))
                {
                    update.WarningMessages.Add(new WarningMessage((string)warning.Attribute("text"),
                        (string)warning.Attribute("moreInfoText"), (string)warning.Attribute("moreInfoUrl")));
                }
                update.Downloaded = File.Exists(PackagePath(update));
                if (update.Critical || m_options.UpdateSelection != OptionsUpdateSelection.CRITICAL)
                    updates.Add(update);
            }
            return updates;
        }

        private static string CacheFolder(UpdateBase update)
        {
            return Path.Combine(CachePath, Path.GetFileNameWithoutExtension(update.Package));
        }

        private static string PackagePath(UpdateBase update)
        {
            return Path.Combine(CacheFolder(update), Path.GetFileName(update.Package));
        }

        private static string FilesFolder(UpdateBase update)
        {
            return Path.Combine(CacheFolder(update), "files");
        }
    }
}
