using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Product_Info_Checker {
    public partial class frmLoad : Form {
        #region Default

        public frmLoad(string message, string title)
        {
            InitializeComponent();
            Message = message;
            Text = title;
        }

        public BackgroundWorker BackgroundWorker {
            get { return bgwLoad; }
        }

        public string Message {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// The caller fills DoWork before showing the form; the work starts once the form is on
        /// screen, and the form closes itself when the work is done.
        /// </summary>
        private void frmLoad_Shown(object sender, EventArgs e)
        {
            bgwLoad.RunWorkerAsync();
        }

        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
