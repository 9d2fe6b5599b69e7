using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using WindowsBackup.Controller;

namespace WindowsBackup {
    public partial class FormMsgPOPUP : Form {

        #region FormMsgPOPUP

        public FormMsgPOPUP() {

            InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }
        #endregion

        #region 開啟官方網站升級方案

        /// <summary>
        /// Opens the upgrade page; the dialog stays open until the user closes it.
        /// </summary>
        private void btn_upgrade_Click(object sender, EventArgs e) {
            string u = Controller.Account.GetURLMarketing("12");
            Views.View_RegUI.Open_Url(u);

        }


        #endregion


    }
}
