/*
 * Runs a three-page borderless intro window: the left mouse button drags it, arrow pictures switch
 * between tab pages OB1 to OB3, and every close path hides the form and calls
 * View_Tool.createIcon("done", "backup") instead of disposing it. OOBEShowDialog is the entry
 * point: it puts up a maximized, 60% opaque black form, then shows FormLoader.FormOOBE modally,
 * owned by that form. The instance is rebuilt only if it has been disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsBackup.Views;

namespace WindowsBackup
{
    public partial class FormOOBE : Form
    {
        #region 視窗拖移變數
        /// <summary>
        /// Set only on a left press and cleared only on a left release; MouseMove moves the window
        /// only while it is true.
        /// </summary>
        private bool isWndMove = false;   // 紀錄是否可移動                        
        /// <summary>
        /// curr_x and curr_y hold the last screen cursor position, so each move applies just the
        /// change since the previous event.
        /// </summary>
        private int curr_x;
        private int curr_y;
        #endregion
        private Form OOBEoverlay;
        #region 初始化
        public FormOOBE()
        {
            InitializeComponent();      // 初始化
        }
        #endregion

        #region 畫面載入
        private void FormOOBE_Load(object sender, EventArgs e)
        {         
            this.MinimizeBox = false;                                   
            this.MaximizeBox = false;                                   
            this.FormBorderStyle = FormBorderStyle.None;
            View_SetUIStyle.NativeTabControl1 = new View_SetUIStyle.NativeTabControl();
            View_SetUIStyle.NativeTabControl2 = new View_SetUIStyle.NativeTabControl();
            // Reading Handle creates the tab control's window handle if it does not exist yet;
            // both wrappers are attached to that same handle.
            View_SetUIStyle.NativeTabControl1.AssignHandle(TabControl_OOBE.Handle);
            View_SetUIStyle.NativeTabControl2.AssignHandle(TabControl_OOBE.Handle);
            //隱藏TabControl（還是可以使用鍵盤切Tab）
            TabControl_OOBE.ItemSize = new Size(0, 1);
            // Load runs once per instance, so a hidden and reshown form keeps whichever page was
            // last selected.
            TabControl_OOBE.SelectedTab = OB1;

            PB_Close1.BackColor = Color.Transparent;        //把右上交叉的圖變成透明的
            // Reparenting onto the banner lets the transparent background show the banner image;
            // Location (525,15) is now measured inside the banner.
            PB_Close1.Parent = picbox_oobe1;

            PB_Close2.BackColor = Color.Transparent;        //把右上交叉的圖變成透明的
            PB_Close2.Parent = picbox_oobe2;

            PB_Close3.BackColor = Color.Transparent;        //把右上交叉的圖變成透明的
            PB_Close3.Parent = picbox_oobe3;
        }
        #endregion

        #region 視窗移動
        private void FormOOBE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // MousePosition is in screen coordinates, unlike e.Location, so the stored point
                // stays valid while the form itself moves.
                curr_x = MousePosition.X;
                curr_y = MousePosition.Y;
                isWndMove = true;
            }
        }

        private void FormOOBE_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                curr_x = 0;
                curr_y = 0;
                isWndMove = false;
            }
        }

        private void FormOOBE_MouseMove(object sender, MouseEventArgs e)
        {
            if (isWndMove == true)
            {
                // Example: press at (100,100), move to (105,98): the form shifts 5 right and 2 up,
                // then (105,98) becomes the new reference.
                this.Left = this.Left + (MousePosition.X - curr_x);
                this.Top = this.Top + (MousePosition.Y - curr_y);
                curr_x = MousePosition.X;
                curr_y = MousePosition.Y;
            }
        }
        #endregion

        #region 點OB手點換頁
        private void PBox_OOBE1_Click(object sender, EventArgs e)           // OB1換頁
        {
            TabControl_OOBE.SelectedTab = OB2;
            View_Tool.createIcon("done", "backup");            //icon改成藍色
        }

        private void PBox_OOBE2_Click(object sender, EventArgs e)           // OB2換OB3
        {
            TabControl_OOBE.SelectedTab = OB3;
        }

        private void PBox_OOBE22_Click(object sender, EventArgs e)          // OB2返回OB1
        {
            TabControl_OOBE.SelectedTab = OB1;
        }
        private void PBox_OOBE3_Click(object sender, EventArgs e)           // OB3回OB2
        {
            TabControl_OOBE.SelectedTab = OB2;
        }
        #endregion
        #region 結束（OK，X）==》想要在結束時做更動用PB_Close2_Click，其他按鈕用FormOOBE_FormClosing
        /// <summary>
        /// Wired to all three close pictures and the start button on OB3.
        /// </summary>
        private void PB_Close2_Click(object sender, EventArgs e)
        {
            this.Hide();           
            View_Tool.createIcon("done", "backup");            //icon改成藍色
        }
        private void FormOOBE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled and turned into a hide; other reasons,
            // such as application exit, close normally.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
            View_Tool.createIcon("done", "backup");            //icon改成藍色
        }
        #endregion
        #region 開啟畫面與底層蒙版
        public void OOBEShowDialog()
        {
            // True when the overlay is null (null != false) or already disposed, so a second call
            // while the overlay is still open does nothing.
            if (OOBEoverlay?.IsDisposed != false)
            {
                // Disposal at the end of the block, after ShowDialog returns, removes the dimming
                // layer.
                using (OOBEoverlay = new Form())           // OOBEoverlay.Dispose(); 的意思
                {
                    OOBEoverlay.FormBorderStyle = FormBorderStyle.None;
                    OOBEoverlay.BackColor = Color.Black;                        //背景顏色
                    OOBEoverlay.Opacity = 0.6;                            //透明度
                    OOBEoverlay.WindowState = FormWindowState.Maximized;        //視窗狀態（最大化）
                    OOBEoverlay.ShowInTaskbar = false;                            // 工作列不顯示
                    OOBEoverlay.Show();
                    OOBEoverlay.Location = FormLoader.FormBupHome.Location;
                    if (FormLoader.FormOOBE?.IsDisposed == true)
                    {
                        // A disposed instance is replaced, and its language text is applied before
                        // it is shown.
                        FormLoader.FormOOBE = new FormOOBE();
                        View_LoadUI.IniLangUI_OOBE();                                      // OOBE語言
                        // Owning the dialog keeps it above the overlay; ShowDialog blocks until
                        // the dialog is hidden.
                        FormLoader.FormOOBE.Owner = OOBEoverlay;
                        FormLoader.FormOOBE.ShowDialog();
                    }
                    else
                    {
                        FormLoader.FormOOBE.Owner = OOBEoverlay;
                        FormLoader.FormOOBE.StartPosition = FormStartPosition.CenterScreen;    //指定視窗啟始畫面（預設在螢幕中央）
                        FormLoader.FormOOBE.ShowDialog();
                    }
                }
            }
        }
        #endregion
    }
}
