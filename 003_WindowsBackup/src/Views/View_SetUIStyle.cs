/*
 * Static helpers style WinForms and IntegralUI controls for the backup program's views and keep
 * checkboxes in the restore tree consistent. NativeTabControl hooks a tab control's window
 * procedure and enlarges the area it reports for its pages. SetPanelRadius clips a control to the
 * rounded path built by GetRoundedRP, and the other helpers set colours, fonts, images and enabled
 * state on drop-downs, list columns and buttons. CheckControl2 pushes a node's checked state up to
 * its ancestors and down to its descendants. The shared checkByMouse flag stops that propagation
 * from restarting when it is re-entered. It then updates the restore panel from the checked-node
 * count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;
using System.Drawing.Drawing2D;
using WindowsBackup;
using AltoControls;

namespace WindowsBackup.Views
{
    /// <summary>
    /// Holds the two shared tab hooks, the propagation flag and the styling helpers; everything
    /// except showOnMonitor is static and is called without an instance.
    /// </summary>
    class View_SetUIStyle
    {

        /*--------Tab的樣式---------------*/
        //TabControl1.
        public static NativeTabControl NativeTabControl1;
        //TabControl2.
        public static NativeTabControl NativeTabControl2;


        /// <summary>
        /// Stays true while CheckControl2 is idle and is false only during its propagation; if
        /// setting Checked on a node calls back into CheckControl2, the nested call skips
        /// propagation.
        /// </summary>
        public static bool checkByMouse = true;


        /// <summary>
        /// TAB使用版型
        /// </summary>
        public class NativeTabControl : NativeWindow
        {
            /// <summary>
            /// Win32 tab-control messages start at 0x1300, so TCM_ADJUSTRECT is 0x1300 + 40 =
            /// 0x1328.
            /// </summary>
            const int TCM_FIRST = 0x1300;
            const int TCM_ADJUSTRECT = TCM_FIRST + 40;

            /// <summary>
            /// Four ints in left, top, right, bottom order, matching the Win32 RECT layout so
            /// GetLParam can marshal the lParam pointer into it.
            /// </summary>
            private struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            /// <summary>
            /// Runs only for the window whose handle this NativeWindow is attached to; every other
            /// message passes through unchanged.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == TCM_ADJUSTRECT)
                {
                    // Grows the rectangle by 3 pixels on every side, e.g. (10, 30, 200, 150)
                    // becomes (7, 27, 203, 153), which is 6 pixels wider and taller.
                    RECT rect = (RECT)m.GetLParam(typeof(RECT));
                    rect.Left -= 3;
                    rect.Right += 3;
                    rect.Top -= 3;
                    rect.Bottom += 3;

                    // Writes the changed struct back into the caller's lParam memory before
                    // default processing, so the base handler and the sender see the enlarged
                    // rectangle.
                    Marshal.StructureToPtr(rect, m.LParam, true);
                }

                // Default processing
                base.WndProc(ref m);
            }
        }

        /*----------下拉選單使用設定-------------*/

        /// <summary>
        /// 下拉選單關閉狀態
        /// </summary>
        /// <param name="DDLName"></param>
        public static void SetUIDropDownClosed(ComboBox DDLName)
        {
            // Closed look is grey text (102) on light grey (204); SetUIDropDown switches back to
            // black on white while the list is open.
            DDLName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            DDLName.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        }
        /// <summary>
        /// 下拉選單開啟狀態
        /// </summary>
        /// <param name="DDLName"></param>
        public static void SetUIDropDown(ComboBox DDLName)
        {
            DDLName.ForeColor = System.Drawing.Color.Black;
            DDLName.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 設定面版的圓角
        /// </summary>
        /// <param name="Cname"></param>
        /// <param name="Radius">圓角部分的半徑</param>
        public static void SetPanelRadius(Control Cname, int Radius)
        {
            GraphicsPath gp = new GraphicsPath();
            int w = 0, h = 0;

            if (Cname != null)
            {
                // Clears any earlier region first, so a control with zero width or height ends up
                // unclipped rather than keeping a stale shape.
                Cname.Region = null;
                w = Cname.Width; h = Cname.Height;

                if (w != 0 && h != 0)
                {
                    Rectangle rect = new Rectangle(0, 0, w, h);
                    // Radius becomes the side of each corner's arc box in GetRoundedRP, so the
                    // visible corner radius is half of it: Radius 20 gives 10-pixel corners.
                    gp = GetRoundedRP(rect, Radius);
                    Cname.Region = new Region(gp);
                }
            }




        }

        /// <summary>
        /// 設定圓角方法
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        public static GraphicsPath GetRoundedRP(Rectangle rect, int a)
        {
            // Builds the outline clockwise from four quarter arcs in an a-by-a box moved to each
            // corner; CloseFigure joins them with straight edges.
            int e = a;
            // For rect (0, 0, 100, 50) and a = 20, the box sits at (0,0), then (80,0), (80,30) and
            // (0,30).
            var arc = new Rectangle(rect.Location, new Size(e, e));
            var r = new GraphicsPath();
            r.AddArc(arc, 180, 90);
            // Only X moves here; Y stays at the top until the next step, so each step changes one
            // coordinate of the box.
            arc.X = rect.Right - e;
            r.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - e;
            r.AddArc(arc, 0, 90);
            // X goes back to the left edge while Y stays at the bottom, which places the last arc
            // in the bottom-left corner.
            arc.X = rect.Left;
            r.AddArc(arc, 90, 90);
            r.CloseFigure();
            return r;
        }


        /// <summary>
        /// 設定ListView的色彩與框線等細節
        /// </summary>
        /// <param name="listnameObj"></param>
        /// <param name="Column_i"></param>
        /// <param name="type"></param>
        public static void SetListViewColumnsStyle(Control listnameObj, int Column_i, string type)
        {
            // Compares the full runtime type name; any control whose name is different goes to the
            // else branch and is cast to TreeListView.
            if (listnameObj.GetType().ToString() == "LidorSystems.IntegralUI.Lists.ListView")
            {
                LidorSystems.IntegralUI.Lists.ListView listnameObj1 = (LidorSystems.IntegralUI.Lists.ListView)listnameObj;

                /* 設定底色 */
                listnameObj1.Columns[Column_i].NormalStyle.BorderColor = Color.White;
                // Every border, back and header colour is white for the normal, hover and selected
                // states, so the header image is what shows; each state loads its own copy of the
                // file from the Resources folder, and Image.FromFile throws if it is missing.
                listnameObj1.Columns[Column_i].NormalStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");

                listnameObj1.Columns[Column_i].HoverStyle.BorderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");


                listnameObj1.Columns[Column_i].SelectedStyle.BorderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");

                // "DeletePath" gives header text in the same blue (34, 80, 172) that the enabled
                // buttons use; any other type gives black text in all three states.
                if (type == "DeletePath")
                {
                    listnameObj1.Columns[Column_i].SelectedStyle.HeaderTextColor = Color.FromArgb(34, 80, 172);
                    listnameObj1.Columns[Column_i].NormalStyle.HeaderTextColor = Color.FromArgb(34, 80, 172);
                    listnameObj1.Columns[Column_i].HoverStyle.HeaderTextColor = Color.FromArgb(34, 80, 172);
                }
                else
                {
                    listnameObj1.Columns[Column_i].SelectedStyle.HeaderTextColor = Color.Black;
                    listnameObj1.Columns[Column_i].NormalStyle.HeaderTextColor = Color.Black;
                    listnameObj1.Columns[Column_i].HoverStyle.HeaderTextColor = Color.Black;
                }


                /*--設定字體大小，強制關閉系統預設風格，才看的到自行定義的文字色彩 */
                if (type != "TextAlign" && type != "DeletePath")
                {
                    // Every type except "TextAlign" and "DeletePath" loses its header text to
                    // three spaces and gets a 20-point font; those two keep their text and use 12
                    // points.
                    listnameObj1.Columns[Column_i].HeaderText = "   ";
                    listnameObj1.Columns[Column_i].FormatStyle.HeaderFont = new Font("微軟正黑體", 20);
                }
                else
                {
                    listnameObj1.Columns[Column_i].FormatStyle.HeaderFont = new Font("微軟正黑體", 12);
                }

                // Set after the column's own styles so that the column uses them instead of its
                // parent's.
                listnameObj1.Columns[Column_i].StyleFromParent = false;
                listnameObj1.ResumeUpdate();
            }
            else
            {
                // The tree branch ignores type: its text is always black, its header text is
                // always blanked and its font is 14 points.
                TreeListView listnameObj1 = (TreeListView)listnameObj;
                /* 設定底色 */
                listnameObj1.Columns[Column_i].NormalStyle.BorderColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderTextColor = Color.Black;
                listnameObj1.Columns[Column_i].NormalStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");

                listnameObj1.Columns[Column_i].HoverStyle.BorderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderTextColor = Color.Black;
                listnameObj1.Columns[Column_i].HoverStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");


                listnameObj1.Columns[Column_i].SelectedStyle.BorderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.BackColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.BackFadeColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderBorderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderFadeColor = Color.White;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderTextColor = Color.Black;
                listnameObj1.Columns[Column_i].SelectedStyle.HeaderBackImage = Image.FromFile(Application.StartupPath + "\\Resources\\listview_background.png");




                /*--設定字體大小，強制關閉系統預設風格，才看的到自行定義的文字色彩 */
                listnameObj1.Columns[Column_i].HeaderText = "   ";
                listnameObj1.Columns[Column_i].FormatStyle.HeaderFont = new Font("微軟正黑體", 14);
                listnameObj1.Columns[Column_i].StyleFromParent = false;

                listnameObj1.ResumeUpdate();
            }




        }
        /// <summary>
        /// 設定視窗出現的監視器位置
        /// </summary>
        /// <param name="showOnMonitor">要出現在那一台顯示器 0=第一台 1=第二台以此類推</param>
        /// <param name="fromname">窗體</param>
        public void showOnMonitor(int showOnMonitor, Form fromname)
        {
            // Takes a zero-based screen index; an index beyond the last screen falls back to 0,
            // e.g. index 2 with two screens uses screen 0.
            Screen[] sc;
            sc = Screen.AllScreens;

            if (showOnMonitor >= sc.Length)
            {
                showOnMonitor = 0;
            }

            // Manual start position is needed, or the form ignores Location when it is first
            // shown; the form's top-left is placed at the chosen screen's top-left.
            fromname.StartPosition = FormStartPosition.Manual;
            //第二屏显示窗口 
            fromname.Location = new System.Drawing.Point(sc[showOnMonitor].Bounds.Left, sc[showOnMonitor].Bounds.Top);
            fromname.WindowState = FormWindowState.Normal;
        }


        /// <summary>
        /// 設定Button啟用與停用的外觀
        /// </summary>
        /// <param name="butName">Button名稱</param>
        /// <param name="type">true=啟用 false=停用</param>
        public static void SetButtonEnadlebStyle_1(AltoButton butName, bool type)
        {

            // Enabled is a filled blue button, darker (35, 65, 132) in the active colours;
            // disabled is flat grey 221 with a light-grey stroke, and Enabled is turned off too.
            if (type)
            {
                butName.Active1 = Color.FromArgb(35, 65, 132);
                butName.Active2 = Color.FromArgb(35, 65, 132);
                butName.Inactive1 = Color.FromArgb(34, 80, 172);
                butName.Inactive2 = Color.FromArgb(34, 80, 172);
                butName.StrokeColor = Color.FromArgb(34, 80, 172);
                butName.ForeColor = Color.White;
                butName.Enabled = true;
            }
            else
            {
                butName.Active1 = Color.FromArgb(221, 221, 221);
                butName.Active2 = Color.FromArgb(221, 221, 221);
                butName.Inactive1 = Color.FromArgb(221, 221, 221);
                butName.Inactive2 = Color.FromArgb(221, 221, 221);
                butName.StrokeColor = Color.LightGray;
                butName.ForeColor = Color.White;
                butName.Enabled = false;
            }

            // Repaints at once so that the new colours show before the next message loop pass.
            butName.Update();
        }

        /// <summary>
        /// 設定Button啟用與停用的外觀
        /// </summary>
        /// <param name="butName">Button名稱</param>
        /// <param name="type">true=啟用 false=停用</param>
        public static void SetButtonEnadlebStyle_3(AltoButton butName, bool type)
        {

            // Outlined variant: white fill with a blue stroke and text, pale blue (236, 243, 255)
            // in the active colours; its disabled look is the same as in SetButtonEnadlebStyle_1.
            if (type)
            {
                butName.Active1 = Color.FromArgb(236, 243, 255);
                butName.Active2 = Color.FromArgb(236, 243, 255);
                butName.Inactive1 = Color.White;
                butName.Inactive2 = Color.White;
                butName.StrokeColor = Color.FromArgb(34, 80, 172);
                butName.ForeColor = Color.FromArgb(34, 80, 172);
                butName.Enabled = true;
            }
            else
            {
                butName.Active1 = Color.FromArgb(221, 221, 221);
                butName.Active2 = Color.FromArgb(221, 221, 221);
                butName.Inactive1 = Color.FromArgb(221, 221, 221);
                butName.Inactive2 = Color.FromArgb(221, 221, 221);
                butName.StrokeColor = Color.LightGray;
                butName.ForeColor = Color.White;
                butName.Enabled = false;
            }

            butName.Update();
        }

        /// <summary>
        /// 設定Button啟用與停用的外觀
        /// </summary>
        /// <param name="btnName">Button名稱</param>
        /// <param name="type">true=啟用 false=停用</param>
        public static void SetButtonEnadlebStyle_2(Button btnName, bool type)
        {
            if (type)
            {
                btnName.Enabled = true;
                // The image is chosen by the control's Name, so a button with any other name only
                // has Enabled changed; each call loads a new Bitmap from the Resources folder.
                if (btnName.Name == "Btn_Plus")
                {
                    btnName.BackgroundImage = new Bitmap(Application.StartupPath + "\\Resources\\add-r-4.png");
                }
                else if (btnName.Name == "Btn_Less")
                {
                    btnName.BackgroundImage = new Bitmap(Application.StartupPath + "\\Resources\\minus-r.png");
                }
            }
            else
            {
                btnName.Enabled = false;
                if (btnName.Name == "Btn_Plus")
                {
                    btnName.BackgroundImage = new Bitmap(Application.StartupPath + "\\Resources\\add-r-48.png");
                }
                else if (btnName.Name == "Btn_Less")
                {
                    btnName.BackgroundImage = new Bitmap(Application.StartupPath + "\\Resources\\minus-disable.png");
                }
            }
            btnName.Update();
        }


        /// <summary>
        /// 勾選子目錄
        /// </summary>
        /// <param name="e"></param>
        public static void CheckControl2(ObjectEventArgs e)
        {

            //勾選後設定
            if (checkByMouse)
            {
                // Cleared before any Checked is set so that re-entrant calls skip propagation; it
                // is restored after both passes.
                checkByMouse = false;
                // The event object must be a TreeListViewNode; parents are updated before
                // children, both from this node's current Checked value.
                TreeListViewNode currentNode = (TreeListViewNode)e.Object;

                if (null != e && !Convert.IsDBNull(e))
                {
                    // Checks/Unchecks parent nodes
                    CheckParentNode2(currentNode, currentNode.Checked);
                    //Checks/Unchecks children nodes
                    if (currentNode.Nodes.Count > 0)
                    {
                        // Passes the node's own state to the whole subtree.
                        CheckAllChildNodes2(currentNode, currentNode.Checked);
                    }
                }
                checkByMouse = true;
            }

            // Runs on every call, nested ones included, so the restore panel always reflects the
            // current number of checked nodes in the home form's restore tree.
            if (FormLoader.FormBupHome.treeListView_RestoreSET.CheckedNodes.Count > 0)
            {
                View_RestoreList.ShowRestorePanelStatus("RestoreStandBy");
            }
            else
            {
                View_RestoreList.ShowRestorePanelStatus("RestoreNoSelect");
            }
        }

        /// <summary>
        /// Check/Uncheck all children nodes
        /// </summary>
        /// <param name="pn"></param>
        /// <param name="IsChecked"></param>
        private static void CheckAllChildNodes2(TreeListViewNode pn, bool IsChecked)
        {
            // Depth-first: each child is set before its own children, so every descendant ends up
            // with the same state.
            foreach (TreeListViewNode auxpn in pn.Nodes)
            {
                auxpn.Checked = IsChecked;
                if (auxpn.Nodes.Count > 0)
                {
                    CheckAllChildNodes2(auxpn, IsChecked);
                }
            }
        }

        /// <summary>
        /// Check/Uncheck all parents nodes
        /// </summary>
        /// <param name="curNode"></param>
        /// <param name="IsChecked"></param>
        private static void CheckParentNode2(TreeListViewNode curNode, bool IsChecked)
        {
            Boolean flag = false;
            // The parent counts as checked only if all of its children, this node included, are
            // checked: with children A and B, checking A alone leaves the parent unchecked, and
            // checking B as well checks it.
            Boolean aux = true;

            if (curNode.Parent != null)
            {
                foreach (TreeListViewNode auxpn in curNode.Parent.Nodes)
                {
                    if (auxpn.Checked == false)
                    {
                        aux = false;
                        break;
                    }
                }

                // The parent's new state comes from its children alone, so unchecking any child
                // always unchecks the parent.
                curNode.Parent.Checked = aux;
                // Climbs while the parent's Level is 1 or more: from a level-2 node, the level-1
                // parent is set and the climb goes on, then the level-0 grandparent is set and the
                // climb stops.
                if (curNode.Parent.Level >= 1)
                {
                    CheckParentNode2(curNode.Parent, aux);
                }
            }
        }
    }
}
