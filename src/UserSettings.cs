/*
 * Loads user-editable settings from an XML file in the program's folder with XmlSerializer and
 * keeps them in one shared instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Product_Info_Checker {
    /// <summary>
    /// The settings a user edits in UserSettings.xml beside the program. The file is read once,
    /// on first use of Instance.
    /// </summary>
    public class UserSettings {
        static UserSettings instance;

        public static UserSettings Instance {
            get {
                // The file is read only on the first call, and later calls return the cached
                // object, so edits made after that are not seen. A missing or malformed file makes
                // this getter throw.
                if (instance == null) {
                    using (var reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml"))) {
                        instance = (UserSettings)new XmlSerializer(typeof(UserSettings)).Deserialize(reader);
                    }
                }
                return instance;
            }
        }

        #region Connections
        public string Server { get; set; }
        public string Database { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// XmlSerializer sets only the elements it finds, so any element left out of the file keeps
        /// its default: 0 here and false for the display flags.
        /// </summary>
        public int BranchID { get; set; }
        #endregion

        #region Display
        public bool IsWholesale { get; set; }
        public bool ShowBothPrice { get; set; }
        public bool ShowPromoQty { get; set; }
        public bool QtyPromoPerPiece { get; set; }
        #endregion

        #region Updater
        public string UpdaterUrl { get; set; }
        public string UpdaterClientId { get; set; }
        public string UpdaterClientSecret { get; set; }
        public string dbVersion { get; set; }
        #endregion
    }
}
