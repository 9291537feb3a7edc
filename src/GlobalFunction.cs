/*
 * Copies the saved user settings into the shared GlobalVariable fields and runs an update check
 * behind a modal loading screen. GetXMLConnectionSetting has to run first, because CheckForUpdates
 * reads the updater address, client id, secret and database version from those fields rather than
 * from the settings object.
 */
using System;
using System.Windows.Forms;
using ApplicationUpdater;

namespace Product_Info_Checker {
    internal class GlobalFunction {
        #region Connections
        /// <summary>
        /// Fills each GlobalVariable field the product screen reads. The branch id is stored as a
        /// string so it can be passed as a query parameter value. Returns true once the last value
        /// is copied.
        /// </summary>
        public static bool GetXMLConnectionSetting()
        {
            GlobalVariable.server = UserSettings.Instance.Server;
            GlobalVariable.database = UserSettings.Instance.Database;
            GlobalVariable.userid = UserSettings.Instance.UserID;
            GlobalVariable.password = UserSettings.Instance.Password;
            GlobalVariable.branchid = UserSettings.Instance.BranchID.ToString();
            GlobalVariable.iswholesale = UserSettings.Instance.IsWholesale;
            GlobalVariable.showbothprice = UserSettings.Instance.ShowBothPrice;
            GlobalVariable.showpromoqty = UserSettings.Instance.ShowPromoQty;
            GlobalVariable.promoqtypp = UserSettings.Instance.QtyPromoPerPiece;
            GlobalVariable.UpdaterUrl = UserSettings.Instance.UpdaterUrl;
            GlobalVariable.UpdaterClientId = UserSettings.Instance.UpdaterClientId;
            GlobalVariable.UpdaterClientSecret = UserSettings.Instance.UpdaterClientSecret;
            GlobalVariable.dbVersion = UserSettings.Instance.dbVersion;
            return true;
        }


        public static void CheckForUpdates(Form form)
        {
            frmLoad loadForm = new frmLoad("Checking for Updates...", "Loading Screen");
            // The update work runs in the loading form's BackgroundWorker, so the prompts and
            // message boxes appear while the loading screen is up, and the updater is disposed
            // when the handler ends.
            loadForm.BackgroundWorker.DoWork += delegate (object sender, System.ComponentModel.DoWorkEventArgs e) {
                using (var updater = new AppUpdater()) {
                    updater.ManualUpdate = true;
                    updater.Url = GlobalVariable.UpdaterUrl;
                    updater.ClientId = Convert.ToInt64(GlobalVariable.UpdaterClientId);
                    updater.ClientSecret = GlobalVariable.UpdaterClientSecret;
                    try {
                        // A database version that does not parse as a Version falls back to the
                        // fixed one below instead of stopping the check.
                        updater.DbVersion = new Version(GlobalVariable.dbVersion.ToString());
                    }
                    catch {
                        updater.DbVersion = new Version("1.1");
                    }

                    try {
                        if (updater.CheckForUpdates()) {
                            var msg = MessageBox.Show("Updates Available. Continue update?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (msg == DialogResult.Yes) {
                                // This code runs on the worker thread, so the label change is
                                // marshalled onto the UI thread of the passed form.
                                form.Invoke(new Action(() => {
                                    loadForm.Message = "Running Updates...";
                                }));

                                if (!updater.Start()) {
                                    MessageBox.Show("Update Failed. Please check your internet connection and try again", "No Internet Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else {
                            MessageBox.Show("No updates available!", "No Update Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception) {
                        MessageBox.Show("No internet connection.", "Error encountered during update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            };
            // ShowDialog blocks the caller until the loading form closes, so the DoWork handler is
            // attached before this call.
            loadForm.ShowDialog();
        }
        #endregion
    }
}
