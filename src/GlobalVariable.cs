/*
 * Holds process-wide settings in static fields; the test setup shows them filled from
 * UserSettings.xml. Any code can read or change them, and a change lasts for the rest of the
 * process.
 */
namespace Product_Info_Checker {
    internal class GlobalVariable {
        #region Connections
        public static string server;
        public static string database;
        public static string userid;
        public static string password;
        public static string branchid;
        #endregion

        #region Display
        public static bool iswholesale;
        public static bool showbothprice;
        public static bool showpromoqty;
        public static bool promoqtypp;
        #endregion

        #region Updater
        public static string UpdaterUrl;
        public static string UpdaterClientId;
        public static string UpdaterClientSecret;
        public static string dbVersion;
        #endregion
    }
}
