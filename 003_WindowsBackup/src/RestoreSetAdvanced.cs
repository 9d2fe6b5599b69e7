/*
 * A dialog that edits one per-user registry value, "Restore_Notice", through a single checkbox. On
 * load a stored "1" checks the box and any other non-empty value clears it. An empty or missing
 * value leaves the checkbox checked, as the designer sets it, and writes "1". Apply writes "1" or
 * "0" to match the checkbox and closes with OK. Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using static WindowsBackup.FormLoader;
using WindowsBackup.Controller;

namespace WindowsBackup
{
    public class RestoreSetAdvanced : Form
    {
        // Methods
        public RestoreSetAdvanced()
        {
            this.InitializeComponent();
        }

        private void RestoreSetAdvanced_Load(object sender, EventArgs e)
        {
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            pnl_Restore_done_notice.Paint += new PaintEventHandler(FormBupHome.Panel_Paint4);

            // Null or empty means no value has been stored yet. The key is read again on the next
            // line for the comparison.
            if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice")))
            {   
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice") == "1")
                {
                    this.CB_Restore_done_notice.Checked = true;
                }
                else
                {
                    this.CB_Restore_done_notice.Checked = false;
                }
                // Restyling after setting Checked keeps the checkbox's look in step with its
                // loaded state.
                FormReg.CheckBoxStyle(this.CB_Restore_done_notice);
            }
            else
            {
                // Here the checkbox is still checked from InitializeComponent, so storing "1"
                // makes the registry match what the user sees.
                this.CB_Restore_done_Style(this.CB_Restore_done_notice);
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice", "1");
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here, so the registry keeps the value from load or from an
            // earlier Apply.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            if (this.CB_Restore_done_notice.Checked)
            {
                // Only "1" reads back as checked on the next load; any other stored text shows
                // unchecked.
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice","1");
            }
            else
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "Restore_Notice", "0");
            }

            base.DialogResult = DialogResult.OK;
        }

        private void CB_Restore_done_notice_Click(object sender, EventArgs e)
        {
            // Runs on every click so the styling follows each toggle.
            this.CB_Restore_done_Style(this.CB_Restore_done_notice);
        }

        private void CB_Restore_done_Style(LidorSystems.IntegralUI.Controls.CheckBox sender)
        {
            FormReg.CheckBoxStyle(sender);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle3 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle commandButtonColorStyle1 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle commandButtonColorStyle2 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabStripStyle tabStripStyle1 = new LidorSystems.IntegralUI.Containers.Style.TabStripStyle();
            LidorSystems.IntegralUI.Controls.Style.ToolItemFormatStyle toolItemFormatStyle1 = new LidorSystems.IntegralUI.Controls.Style.ToolItemFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle tabPageFormatStyle2 = new LidorSystems.IntegralUI.Containers.Style.TabPageFormatStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle4 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle tabPageColorStyle5 = new LidorSystems.IntegralUI.Containers.Style.TabPageColorStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreSetAdvanced));
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle2 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle2 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            this.btn_Apply = new AltoControls.AltoButton();
            this.btn_cancel = new AltoControls.AltoButton();
            this.lab_Restore_Advance_Settings = new Label();
            this.tabControl_Restore_Advance = new LidorSystems.IntegralUI.Containers.TabControl();
            this.TabPage_Restore_Notice = new LidorSystems.IntegralUI.Containers.TabPage();
            this.pnl_Restore_done_notice = new Panel();
            this.CB_Restore_done_notice = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.tabPage1 = new LidorSystems.IntegralUI.Containers.TabPage();
            ((ISupportInitialize)(this.tabControl_Restore_Advance)).BeginInit();
            this.tabControl_Restore_Advance.SuspendLayout();
            this.TabPage_Restore_Notice.SuspendLayout();
            this.pnl_Restore_done_notice.SuspendLayout();
            ((ISupportInitialize)(this.CB_Restore_done_notice)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Apply
            // 
            this.btn_Apply.Active1 = Color.FromArgb(35, 65, 132);
            this.btn_Apply.Active2 = Color.FromArgb(35, 65, 132);
            this.btn_Apply.BackColor = Color.White;
            this.btn_Apply.DialogResult = DialogResult.OK;
            this.btn_Apply.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Apply.ForeColor = Color.White;
            this.btn_Apply.Inactive1 = Color.FromArgb(34, 80, 172);
            this.btn_Apply.Inactive2 = Color.FromArgb(34, 80, 172);
            this.btn_Apply.Location = new Point(266, 378);
            this.btn_Apply.Margin = new Padding(2, 2, 2, 2);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Radius = 5;
            this.btn_Apply.Size = new Size(176, 40);
            this.btn_Apply.Stroke = true;
            this.btn_Apply.StrokeColor = Color.FromArgb(34, 80, 172);
            this.btn_Apply.TabIndex = 86;
            this.btn_Apply.Text = "套用X";
            this.btn_Apply.Transparency = false;
            this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Active1 = Color.FromArgb(236, 243, 255);
            this.btn_cancel.Active2 = Color.FromArgb(236, 243, 255);
            this.btn_cancel.BackColor = Color.White;
            this.btn_cancel.DialogResult = DialogResult.OK;
            this.btn_cancel.Font = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.ForeColor = Color.FromArgb(34, 80, 172);
            this.btn_cancel.Inactive1 = Color.White;
            this.btn_cancel.Inactive2 = Color.White;
            this.btn_cancel.Location = new Point(74, 378);
            this.btn_cancel.Margin = new Padding(2, 2, 2, 2);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Radius = 5;
            this.btn_cancel.Size = new Size(176, 40);
            this.btn_cancel.Stroke = true;
            this.btn_cancel.StrokeColor = Color.FromArgb(34, 80, 172);
            this.btn_cancel.TabIndex = 114;
            this.btn_cancel.Text = "取消X";
            this.btn_cancel.Transparency = false;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // lab_Restore_Advance_Settings
            // 
            this.lab_Restore_Advance_Settings.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lab_Restore_Advance_Settings.ForeColor = Color.FromArgb(34, 80, 172);
            this.lab_Restore_Advance_Settings.Location = new Point(-2, 1);
            this.lab_Restore_Advance_Settings.Margin = new Padding(2, 0, 2, 0);
            this.lab_Restore_Advance_Settings.Name = "lab_Restore_Advance_Settings";
            this.lab_Restore_Advance_Settings.Size = new Size(510, 40);
            this.lab_Restore_Advance_Settings.TabIndex = 113;
            this.lab_Restore_Advance_Settings.Text = "取回進階設定X";
            this.lab_Restore_Advance_Settings.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabControl_Restore_Advance
            // 
            this.tabControl_Restore_Advance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            controlColorStyle1.BackColor = Color.White;
            controlColorStyle1.BackFadeColor = Color.White;
            controlColorStyle1.BorderColor = Color.White;
            controlColorStyle1.DropMarkerColor = Color.Blue;
            controlColorStyle1.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            this.tabControl_Restore_Advance.ColorStyle = controlColorStyle1;
            this.tabControl_Restore_Advance.Controls.Add(this.TabPage_Restore_Notice);
            this.tabControl_Restore_Advance.Cursor = Cursors.Default;
            controlFormatStyle1.BorderCornerRadius = 1;
            controlFormatStyle1.BorderLineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            controlFormatStyle1.Font = new Font("微軟正黑體", 12F);
            this.tabControl_Restore_Advance.FormatStyle = controlFormatStyle1;
            tabPageColorStyle1.BackColor = Color.WhiteSmoke;
            tabPageColorStyle1.BackFadeColor = Color.WhiteSmoke;
            tabPageColorStyle1.BackImage = WindowsBackup.Properties.Resources.bkg_status_tab_selected;
            tabPageColorStyle1.BorderColor = Color.WhiteSmoke;
            tabPageColorStyle1.TextColor = Color.Black;
            this.tabControl_Restore_Advance.HoverPageStyle = tabPageColorStyle1;
            this.tabControl_Restore_Advance.Location = new Point(9, 59);
            this.tabControl_Restore_Advance.Margin = new Padding(2, 2, 2, 2);
            this.tabControl_Restore_Advance.Name = "tabControl_Restore_Advance";
            tabPageColorStyle2.BackColor = Color.White;
            tabPageColorStyle2.BackFadeColor = Color.White;
            tabPageColorStyle2.BorderColor = Color.White;
            tabPageColorStyle2.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            tabPageColorStyle2.TextColor = Color.FromArgb(153, 153, 153);
            this.tabControl_Restore_Advance.NormalPageStyle = tabPageColorStyle2;
            tabPageFormatStyle1.Font = new Font("微軟正黑體", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            tabPageFormatStyle1.Padding = new Padding(0, 14, 0, 14);
            this.tabControl_Restore_Advance.PageFormatStyle = tabPageFormatStyle1;
            this.tabControl_Restore_Advance.Pages.AddRange(new object[] {
            this.tabPage1,
            this.TabPage_Restore_Notice});
            this.tabControl_Restore_Advance.ScrollPos = new Point(0, 0);
            this.tabControl_Restore_Advance.SelectedPage = this.TabPage_Restore_Notice;
            tabPageColorStyle3.BackColor = Color.White;
            tabPageColorStyle3.BackFadeColor = Color.White;
            tabPageColorStyle3.BorderColor = Color.White;
            tabPageColorStyle3.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            tabPageColorStyle3.TabImage = WindowsBackup.Properties.Resources.bkg_status_tab_selected_white;
            tabPageColorStyle3.TextColor = Color.Black;
            this.tabControl_Restore_Advance.SelectedPageStyle = tabPageColorStyle3;
            commandButtonColorStyle1.BorderColor = Color.White;
            this.tabControl_Restore_Advance.SelectedTabButtonStyle = commandButtonColorStyle1;
            commandButtonColorStyle2.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Glass;
            commandButtonColorStyle2.Transparency = 1;
            this.tabControl_Restore_Advance.SelectedTabStripButtonStyle = commandButtonColorStyle2;
            this.tabControl_Restore_Advance.Size = new Size(492, 314);
            this.tabControl_Restore_Advance.TabIndex = 118;
            this.tabControl_Restore_Advance.TabSpacing = 50;
            tabStripStyle1.BackColor = Color.White;
            tabStripStyle1.BackFadeColor = Color.White;
            tabStripStyle1.BorderColor = Color.White;
            tabStripStyle1.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            this.tabControl_Restore_Advance.TabStripStyle = tabStripStyle1;
            toolItemFormatStyle1.ContentSize = new Size(160, 16);
            this.tabControl_Restore_Advance.ToolItemFormatStyle = toolItemFormatStyle1;
            // 
            // TabPage_Restore_Notice
            // 
            this.TabPage_Restore_Notice.Controls.Add(this.pnl_Restore_done_notice);
            this.TabPage_Restore_Notice.Cursor = Cursors.Hand;
            tabPageFormatStyle2.Font = new Font("微軟正黑體", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TabPage_Restore_Notice.FormatStyle = tabPageFormatStyle2;
            this.TabPage_Restore_Notice.Location = new Point(0, 49);
            this.TabPage_Restore_Notice.Margin = new Padding(2, 2, 2, 2);
            this.TabPage_Restore_Notice.Name = "TabPage_Restore_Notice";
            tabPageColorStyle4.TextColor = Color.Blue;
            this.TabPage_Restore_Notice.NormalStyle = tabPageColorStyle4;
            tabPageColorStyle5.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Flat;
            this.TabPage_Restore_Notice.SelectedStyle = tabPageColorStyle5;
            this.TabPage_Restore_Notice.Size = new Size(492, 264);
            this.TabPage_Restore_Notice.TabIndex = 0;
            this.TabPage_Restore_Notice.Text = "取回通知x";
            this.TabPage_Restore_Notice.TextBounds = ((RectangleF)(resources.GetObject("TabPage_Restore_Notice.TextBounds")));
            this.TabPage_Restore_Notice.TextSize = new SizeF(67.40234F, 19.78906F);
            // 
            // pnl_Restore_done_notice
            // 
            this.pnl_Restore_done_notice.Controls.Add(this.CB_Restore_done_notice);
            this.pnl_Restore_done_notice.Location = new Point(12, 12);
            this.pnl_Restore_done_notice.Margin = new Padding(4, 4, 4, 4);
            this.pnl_Restore_done_notice.Name = "pnl_Restore_done_notice";
            this.pnl_Restore_done_notice.Size = new Size(469, 226);
            this.pnl_Restore_done_notice.TabIndex = 119;
            // 
            // CB_Restore_done_notice
            // 
            checkBoxButtonStyle1.BackColor = Color.White;
            checkBoxButtonStyle1.BackFadeColor = Color.White;
            checkBoxButtonStyle1.BorderColor = Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle1.ButtonSize = new Size(19, 19);
            checkBoxButtonStyle1.CheckColor = Color.White;
            this.CB_Restore_done_notice.CheckButtonStyle = checkBoxButtonStyle1;
            this.CB_Restore_done_notice.Checked = true;
            this.CB_Restore_done_notice.CheckState = CheckState.Checked;
            controlColorStyle2.BackColor = Color.Transparent;
            controlColorStyle2.BorderColor = Color.White;
            controlColorStyle2.TextColor = Color.Black;
            this.CB_Restore_done_notice.ColorStyle = controlColorStyle2;
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Squared;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Squared;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Squared;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Squared;
            controlFormatStyle2.BorderCornerShape = borderCornerShape1;
            controlFormatStyle2.Font = new Font("微軟正黑體", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.CB_Restore_done_notice.FormatStyle = controlFormatStyle2;
            this.CB_Restore_done_notice.Location = new Point(39, 30);
            this.CB_Restore_done_notice.Name = "CB_Restore_done_notice";
            this.CB_Restore_done_notice.Size = new Size(329, 24);
            this.CB_Restore_done_notice.TabIndex = 115;
            this.CB_Restore_done_notice.Text = "XXXXX";
            this.CB_Restore_done_notice.Click += new EventHandler(this.CB_Restore_done_notice_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Enabled = false;
            this.tabPage1.Location = new Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(0, 0);
            this.tabPage1.TabIndex = 117;
            this.tabPage1.Text = "    ";
            this.tabPage1.TextBounds = ((RectangleF)(resources.GetObject("tabPage1.TextBounds")));
            this.tabPage1.TextSize = new SizeF(4.533332F, 19.78906F);
            // 
            // RestoreSetAdvanced
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(510, 445);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.lab_Restore_Advance_Settings);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.tabControl_Restore_Advance);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "RestoreSetAdvanced";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.RestoreSetAdvanced_Load);
            ((ISupportInitialize)(this.tabControl_Restore_Advance)).EndInit();
            this.tabControl_Restore_Advance.ResumeLayout(false);
            this.TabPage_Restore_Notice.ResumeLayout(false);
            this.pnl_Restore_done_notice.ResumeLayout(false);
            ((ISupportInitialize)(this.CB_Restore_done_notice)).EndInit();
            this.ResumeLayout(false);
        }

        // Fields
        public AltoControls.AltoButton btn_Apply;
        public AltoControls.AltoButton btn_cancel;

        [AccessedThroughProperty("CB_Restore_done_notice")]
        public LidorSystems.IntegralUI.Controls.CheckBox CB_Restore_done_notice;
        [AccessedThroughProperty("lab_Restore_Advance_Settings")]
        public Label lab_Restore_Advance_Settings;
        private IContainer components;
        [AccessedThroughProperty("pnl_Restore_done_notice")]
        public Panel pnl_Restore_done_notice;
        [AccessedThroughProperty("TabPage_Restore_Notice")]
        public LidorSystems.IntegralUI.Containers.TabPage TabPage_Restore_Notice;
        [AccessedThroughProperty("tabControl_Restore_Advance")]
        public LidorSystems.IntegralUI.Containers.TabControl tabControl_Restore_Advance;
        /// <summary>
        /// A disabled, zero-size page with blank text, added ahead of TabPage_Restore_Notice in the
        /// page list.
        /// </summary>
        private LidorSystems.IntegralUI.Containers.TabPage tabPage1;
    }
}
