// Stand-in for the maker's updater client and its update server, which can't be had here.
// It reads a small update manifest (see update.xml beside this file) from Url, a local file or an
// http address, and fetches the package that the manifest names into the program's folder.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;

namespace ApplicationUpdater {
    public class AppUpdater : IDisposable {
        readonly WebClient client = new WebClient();
        string package;

        public bool ManualUpdate { get; set; }
        public string Url { get; set; }
        public long ClientId { get; set; }
        public string ClientSecret { get; set; }
        public Version DbVersion { get; set; }

        /// <summary>
        /// Reads the manifest and returns true when its version is newer than the running program.
        /// A relative Url is taken from the program's folder. Throws when the manifest can't be read.
        /// </summary>
        public bool CheckForUpdates()
        {
            var manifest = new XmlDocument();
            manifest.LoadXml(client.DownloadString(ManifestUri()));
            package = manifest.SelectSingleNode("/update/package").InnerText;
            var latest = new Version(manifest.SelectSingleNode("/update/version").InnerText);
            return latest > Assembly.GetEntryAssembly().GetName().Version;
        }

        /// <summary>
        /// Fetches the package named by the manifest into the program's folder.
        /// </summary>
        public bool Start()
        {
            try {
                string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(package));
                client.DownloadFile(new Uri(ManifestUri(), package), target);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        Uri ManifestUri()
        {
            return new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), Url);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
