namespace WindowsBackup
{
    partial class FormOIDCRegister
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle1 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle checkBoxButtonStyle2 = new LidorSystems.IntegralUI.Controls.Style.CheckBoxButtonStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle2 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle2 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonFormatStyle commandButtonFormatStyle1 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonFormatStyle();
            LidorSystems.IntegralUI.Controls.CommandButton commandButton1 = new LidorSystems.IntegralUI.Controls.CommandButton();
            LidorSystems.IntegralUI.Controls.Style.ControlStripStyle controlStripStyle1 = new LidorSystems.IntegralUI.Controls.Style.ControlStripStyle();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle3 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle3 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle4 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
            LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle4 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle commandButtonColorStyle1 = new LidorSystems.IntegralUI.Controls.Style.CommandButtonColorStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOIDCRegister));
            this.lab_note2 = new System.Windows.Forms.Label();
            this.lab_OIDC_Register_Birthday = new System.Windows.Forms.Label();
            this.CB_OIDC_Register_CountryList = new System.Windows.Forms.ComboBox();
            this.lab_note1 = new System.Windows.Forms.Label();
            this.lab_OIDC_Register_Country_Region = new System.Windows.Forms.Label();
            this.lab_OIDC_register_title = new System.Windows.Forms.Label();
            this.txt_OIDC_Sign_In_email = new System.Windows.Forms.TextBox();
            this.lab_OIDC_BriveriaCloudID = new System.Windows.Forms.Label();
            this.lab_OIDC_EULA4 = new System.Windows.Forms.Label();
            this.lab_OIDC_EULA3 = new System.Windows.Forms.Label();
            this.CB_OIDC_Sign_In_Privacy4 = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.CB_OIDC_Sign_In_Privacy3 = new LidorSystems.IntegralUI.Controls.CheckBox();
            this.btn_OIDC_Sign_In_Success = new AltoControls.AltoButton();
            this.lab_VN1umber = new System.Windows.Forms.Label();
            this.dtp_OIDC_birthday = new LidorSystems.IntegralUI.Controls.DateTimePicker();
            this.lab_note3 = new System.Windows.Forms.Label();
            this.lab_Email = new System.Windows.Forms.Label();
            this.lab_BriveriaCloudID = new System.Windows.Forms.Label();
            this.pic_OIDC_register = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CB_OIDC_Sign_In_Privacy4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_OIDC_Sign_In_Privacy3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_OIDC_birthday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_OIDC_birthday.DropDownCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OIDC_register)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_note2
            // 
            this.lab_note2.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_note2.ForeColor = System.Drawing.Color.FromArgb(255, 69, 58);
            this.lab_note2.Location = new System.Drawing.Point(440, 326);
            this.lab_note2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_note2.Name = "lab_note2";
            this.lab_note2.Size = new System.Drawing.Size(16, 24);
            this.lab_note2.TabIndex = 99;
            this.lab_note2.Text = "*";
            // 
            // lab_OIDC_Register_Birthday
            // 
            this.lab_OIDC_Register_Birthday.AutoSize = true;
            this.lab_OIDC_Register_Birthday.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_Register_Birthday.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_Register_Birthday.Location = new System.Drawing.Point(460, 326);
            this.lab_OIDC_Register_Birthday.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_Register_Birthday.Name = "lab_OIDC_Register_Birthday";
            this.lab_OIDC_Register_Birthday.Size = new System.Drawing.Size(48, 24);
            this.lab_OIDC_Register_Birthday.TabIndex = 95;
            this.lab_OIDC_Register_Birthday.Text = "生日";
            // 
            // CB_OIDC_Register_CountryList
            // 
            this.CB_OIDC_Register_CountryList.BackColor = System.Drawing.Color.White;
            this.CB_OIDC_Register_CountryList.DropDownHeight = 160;
            this.CB_OIDC_Register_CountryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_OIDC_Register_CountryList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_OIDC_Register_CountryList.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_OIDC_Register_CountryList.ForeColor = System.Drawing.Color.Black;
            this.CB_OIDC_Register_CountryList.FormattingEnabled = true;
            this.CB_OIDC_Register_CountryList.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.CB_OIDC_Register_CountryList.IntegralHeight = false;
            this.CB_OIDC_Register_CountryList.Location = new System.Drawing.Point(460, 285);
            this.CB_OIDC_Register_CountryList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_OIDC_Register_CountryList.MaxDropDownItems = 20;
            this.CB_OIDC_Register_CountryList.Name = "CB_OIDC_Register_CountryList";
            this.CB_OIDC_Register_CountryList.Size = new System.Drawing.Size(305, 37);
            this.CB_OIDC_Register_CountryList.TabIndex = 93;
            this.CB_OIDC_Register_CountryList.DropDown += new System.EventHandler(this.CB_OIDC_Register_CountryList_DropDown);
            this.CB_OIDC_Register_CountryList.DropDownClosed += new System.EventHandler(this.CB_OIDC_Register_CountryList_DropDownClosed);
            this.CB_OIDC_Register_CountryList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_OIDC_Register_CountryList_KeyPress);
            // 
            // lab_note1
            // 
            this.lab_note1.AutoSize = true;
            this.lab_note1.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_note1.ForeColor = System.Drawing.Color.FromArgb(255, 69, 58);
            this.lab_note1.Location = new System.Drawing.Point(440, 258);
            this.lab_note1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_note1.Name = "lab_note1";
            this.lab_note1.Size = new System.Drawing.Size(25, 31);
            this.lab_note1.TabIndex = 92;
            this.lab_note1.Text = "*";
            // 
            // lab_OIDC_Register_Country_Region
            // 
            this.lab_OIDC_Register_Country_Region.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_Register_Country_Region.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_Register_Country_Region.Location = new System.Drawing.Point(460, 258);
            this.lab_OIDC_Register_Country_Region.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_Register_Country_Region.Name = "lab_OIDC_Register_Country_Region";
            this.lab_OIDC_Register_Country_Region.Size = new System.Drawing.Size(306, 24);
            this.lab_OIDC_Register_Country_Region.TabIndex = 91;
            this.lab_OIDC_Register_Country_Region.Text = "國家/地區";
            // 
            // lab_OIDC_register_title
            // 
            this.lab_OIDC_register_title.AutoSize = true;
            this.lab_OIDC_register_title.Font = new System.Drawing.Font("微軟正黑體", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_register_title.ForeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.lab_OIDC_register_title.Location = new System.Drawing.Point(455, 50);
            this.lab_OIDC_register_title.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_register_title.Name = "lab_OIDC_register_title";
            this.lab_OIDC_register_title.Size = new System.Drawing.Size(288, 50);
            this.lab_OIDC_register_title.TabIndex = 90;
            this.lab_OIDC_register_title.Text = "驗證帳號資訊X";
            // 
            // txt_OIDC_Sign_In_email
            // 
            this.txt_OIDC_Sign_In_email.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txt_OIDC_Sign_In_email.Location = new System.Drawing.Point(461, 215);
            this.txt_OIDC_Sign_In_email.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_OIDC_Sign_In_email.Name = "txt_OIDC_Sign_In_email";
            this.txt_OIDC_Sign_In_email.Size = new System.Drawing.Size(300, 30);
            this.txt_OIDC_Sign_In_email.TabIndex = 105;
            // 
            // lab_OIDC_BriveriaCloudID
            // 
            this.lab_OIDC_BriveriaCloudID.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_BriveriaCloudID.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_BriveriaCloudID.Location = new System.Drawing.Point(460, 123);
            this.lab_OIDC_BriveriaCloudID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_BriveriaCloudID.Name = "lab_OIDC_BriveriaCloudID";
            this.lab_OIDC_BriveriaCloudID.Size = new System.Drawing.Size(306, 24);
            this.lab_OIDC_BriveriaCloudID.TabIndex = 104;
            this.lab_OIDC_BriveriaCloudID.Text = "BRIVERIA Cloud ID X";
            // 
            // lab_OIDC_EULA4
            // 
            this.lab_OIDC_EULA4.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_EULA4.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_EULA4.Location = new System.Drawing.Point(488, 456);
            this.lab_OIDC_EULA4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_EULA4.Name = "lab_OIDC_EULA4";
            this.lab_OIDC_EULA4.Size = new System.Drawing.Size(273, 26);
            this.lab_OIDC_EULA4.TabIndex = 114;
            this.lab_OIDC_EULA4.Text = "我願意";
            this.lab_OIDC_EULA4.Visible = false;
            // 
            // lab_OIDC_EULA3
            // 
            this.lab_OIDC_EULA3.Font = new System.Drawing.Font("微軟正黑體", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_OIDC_EULA3.ForeColor = System.Drawing.Color.Black;
            this.lab_OIDC_EULA3.Location = new System.Drawing.Point(488, 407);
            this.lab_OIDC_EULA3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_OIDC_EULA3.Name = "lab_OIDC_EULA3";
            this.lab_OIDC_EULA3.Size = new System.Drawing.Size(273, 40);
            this.lab_OIDC_EULA3.TabIndex = 113;
            this.lab_OIDC_EULA3.Text = "我願意";
            // 
            // CB_OIDC_Sign_In_Privacy4
            // 
            checkBoxButtonStyle1.Alignment = LidorSystems.IntegralUI.VerticalAlignment.Top;
            checkBoxButtonStyle1.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle1.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle1.CheckColor = System.Drawing.Color.White;
            this.CB_OIDC_Sign_In_Privacy4.CheckButtonStyle = checkBoxButtonStyle1;
            this.CB_OIDC_Sign_In_Privacy4.Checked = true;
            this.CB_OIDC_Sign_In_Privacy4.CheckState = System.Windows.Forms.CheckState.Checked;
            controlColorStyle1.TextColor = System.Drawing.Color.Black;
            this.CB_OIDC_Sign_In_Privacy4.ColorStyle = controlColorStyle1;
            controlFormatStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CB_OIDC_Sign_In_Privacy4.FormatStyle = controlFormatStyle1;
            this.CB_OIDC_Sign_In_Privacy4.Location = new System.Drawing.Point(461, 454);
            this.CB_OIDC_Sign_In_Privacy4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_OIDC_Sign_In_Privacy4.Name = "CB_OIDC_Sign_In_Privacy4";
            this.CB_OIDC_Sign_In_Privacy4.Size = new System.Drawing.Size(26, 30);
            this.CB_OIDC_Sign_In_Privacy4.TabIndex = 112;
            this.CB_OIDC_Sign_In_Privacy4.Visible = false;
            this.CB_OIDC_Sign_In_Privacy4.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // CB_OIDC_Sign_In_Privacy3
            // 
            checkBoxButtonStyle2.Alignment = LidorSystems.IntegralUI.VerticalAlignment.Top;
            checkBoxButtonStyle2.BackColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BackFadeColor = System.Drawing.Color.White;
            checkBoxButtonStyle2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            checkBoxButtonStyle2.ButtonSize = new System.Drawing.Size(19, 19);
            checkBoxButtonStyle2.CheckColor = System.Drawing.Color.White;
            this.CB_OIDC_Sign_In_Privacy3.CheckButtonStyle = checkBoxButtonStyle2;
            controlColorStyle2.BackColor = System.Drawing.Color.White;
            controlColorStyle2.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle2.BorderColor = System.Drawing.Color.White;
            controlColorStyle2.DropMarkerColor = System.Drawing.Color.White;
            controlColorStyle2.TextColor = System.Drawing.Color.White;
            this.CB_OIDC_Sign_In_Privacy3.ColorStyle = controlColorStyle2;
            controlFormatStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            controlFormatStyle2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CB_OIDC_Sign_In_Privacy3.FormatStyle = controlFormatStyle2;
            this.CB_OIDC_Sign_In_Privacy3.Location = new System.Drawing.Point(461, 407);
            this.CB_OIDC_Sign_In_Privacy3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_OIDC_Sign_In_Privacy3.Name = "CB_OIDC_Sign_In_Privacy3";
            this.CB_OIDC_Sign_In_Privacy3.Size = new System.Drawing.Size(26, 30);
            this.CB_OIDC_Sign_In_Privacy3.TabIndex = 111;
            this.CB_OIDC_Sign_In_Privacy3.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // btn_OIDC_Sign_In_Success
            // 
            this.btn_OIDC_Sign_In_Success.Active1 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_OIDC_Sign_In_Success.Active2 = System.Drawing.Color.FromArgb(35, 65, 132);
            this.btn_OIDC_Sign_In_Success.BackColor = System.Drawing.Color.White;
            this.btn_OIDC_Sign_In_Success.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OIDC_Sign_In_Success.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OIDC_Sign_In_Success.ForeColor = System.Drawing.Color.White;
            this.btn_OIDC_Sign_In_Success.Inactive1 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OIDC_Sign_In_Success.Inactive2 = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OIDC_Sign_In_Success.Location = new System.Drawing.Point(451, 486);
            this.btn_OIDC_Sign_In_Success.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btn_OIDC_Sign_In_Success.Name = "btn_OIDC_Sign_In_Success";
            this.btn_OIDC_Sign_In_Success.Radius = 5;
            this.btn_OIDC_Sign_In_Success.Size = new System.Drawing.Size(306, 40);
            this.btn_OIDC_Sign_In_Success.Stroke = true;
            this.btn_OIDC_Sign_In_Success.StrokeColor = System.Drawing.Color.FromArgb(34, 80, 172);
            this.btn_OIDC_Sign_In_Success.TabIndex = 115;
            this.btn_OIDC_Sign_In_Success.Text = "註冊完成x";
            this.btn_OIDC_Sign_In_Success.Transparency = false;
            this.btn_OIDC_Sign_In_Success.Click += new System.EventHandler(this.btn_OIDC_Sign_In_Success_Click);
            // 
            // lab_VN1umber
            // 
            this.lab_VN1umber.Font = new System.Drawing.Font("微軟正黑體 Light", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_VN1umber.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lab_VN1umber.Location = new System.Drawing.Point(792, 568);
            this.lab_VN1umber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_VN1umber.Name = "lab_VN1umber";
            this.lab_VN1umber.Size = new System.Drawing.Size(81, 24);
            this.lab_VN1umber.TabIndex = 116;
            this.lab_VN1umber.Text = "1.0.0.0";
            // 
            // dtp_OIDC_birthday
            // 
            commandButtonFormatStyle1.ContentSize = new System.Drawing.Size(12, 12);
            this.dtp_OIDC_birthday.ButtonFormatStyle = commandButtonFormatStyle1;
            commandButton1.Bounds = new System.Drawing.Rectangle(284, 7, 16, 16);
            commandButton1.ButtonType = LidorSystems.IntegralUI.Controls.CommandButtonType.DropDown;
            commandButton1.ContentSize = new System.Drawing.Size(12, 12);
            commandButton1.Size = new System.Drawing.Size(16, 16);
            this.dtp_OIDC_birthday.Buttons.AddRange(new object[] {
            commandButton1});
            controlStripStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtp_OIDC_birthday.ButtonStripStyle = controlStripStyle1;
            controlColorStyle3.BackColor = System.Drawing.Color.White;
            controlColorStyle3.BackFadeColor = System.Drawing.Color.White;
            controlColorStyle3.BorderColor = System.Drawing.Color.Gray;
            this.dtp_OIDC_birthday.ColorStyle = controlColorStyle3;
            this.dtp_OIDC_birthday.CustomFormat = "yyyy/MM/dd";
            this.dtp_OIDC_birthday.DropDownCalendar.BackColor = System.Drawing.Color.Transparent;
            controlFormatStyle3.BorderCornerRadius = 1;
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Trimmed;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Trimmed;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Trimmed;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Trimmed;
            controlFormatStyle3.BorderCornerShape = borderCornerShape1;
            this.dtp_OIDC_birthday.DropDownCalendar.FormatStyle = controlFormatStyle3;
            this.dtp_OIDC_birthday.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dtp_OIDC_birthday.DropDownCalendar.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtp_OIDC_birthday.DropDownCalendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtp_OIDC_birthday.DropDownCalendar.Name = "";
            controlColorStyle4.TextColor = System.Drawing.Color.Red;
            this.dtp_OIDC_birthday.DropDownCalendar.SelectedDateStyle = controlColorStyle4;
            this.dtp_OIDC_birthday.DropDownCalendar.ShowTrailingDays = false;
            this.dtp_OIDC_birthday.DropDownCalendar.Size = new System.Drawing.Size(285, 169);
            this.dtp_OIDC_birthday.DropDownCalendar.TabIndex = 0;
            this.dtp_OIDC_birthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            controlFormatStyle4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dtp_OIDC_birthday.FormatStyle = controlFormatStyle4;
            this.dtp_OIDC_birthday.Location = new System.Drawing.Point(460, 358);
            this.dtp_OIDC_birthday.Name = "dtp_OIDC_birthday";
            commandButtonColorStyle1.BackColor = System.Drawing.Color.White;
            commandButtonColorStyle1.BackFadeColor = System.Drawing.Color.LightGray;
            commandButtonColorStyle1.BorderColor = System.Drawing.Color.White;
            commandButtonColorStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtp_OIDC_birthday.NormalButtonStyle = commandButtonColorStyle1;
            this.dtp_OIDC_birthday.Size = new System.Drawing.Size(301, 32);
            this.dtp_OIDC_birthday.TabIndex = 117;
            this.dtp_OIDC_birthday.Text = "2021/07/01";
            this.dtp_OIDC_birthday.Value = new System.DateTime(2021, 7, 1, 0, 0, 0, 0);
            // 
            // lab_note3
            // 
            this.lab_note3.Font = new System.Drawing.Font("微軟正黑體", 13.8F, System.Drawing.FontStyle.Bold);
            this.lab_note3.ForeColor = System.Drawing.Color.FromArgb(255, 69, 58);
            this.lab_note3.Location = new System.Drawing.Point(440, 188);
            this.lab_note3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_note3.Name = "lab_note3";
            this.lab_note3.Size = new System.Drawing.Size(16, 22);
            this.lab_note3.TabIndex = 119;
            this.lab_note3.Text = "*";
            // 
            // lab_Email
            // 
            this.lab_Email.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Email.ForeColor = System.Drawing.Color.Black;
            this.lab_Email.Location = new System.Drawing.Point(460, 186);
            this.lab_Email.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_Email.Name = "lab_Email";
            this.lab_Email.Size = new System.Drawing.Size(306, 22);
            this.lab_Email.TabIndex = 118;
            this.lab_Email.Text = "Email";
            // 
            // lab_BriveriaCloudID
            // 
            this.lab_BriveriaCloudID.Font = new System.Drawing.Font("微軟正黑體", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_BriveriaCloudID.ForeColor = System.Drawing.Color.Black;
            this.lab_BriveriaCloudID.Location = new System.Drawing.Point(460, 154);
            this.lab_BriveriaCloudID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_BriveriaCloudID.Name = "lab_BriveriaCloudID";
            this.lab_BriveriaCloudID.Size = new System.Drawing.Size(301, 24);
            this.lab_BriveriaCloudID.TabIndex = 120;
            this.lab_BriveriaCloudID.Text = "123456789";
            this.lab_BriveriaCloudID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_OIDC_register
            // 
            this.pic_OIDC_register.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_OIDC_register.Image = global::WindowsBackup.Properties.Resources.pic_reg1;
            this.pic_OIDC_register.Location = new System.Drawing.Point(0, 0);
            this.pic_OIDC_register.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pic_OIDC_register.Name = "pic_OIDC_register";
            this.pic_OIDC_register.Size = new System.Drawing.Size(420, 608);
            this.pic_OIDC_register.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_OIDC_register.TabIndex = 89;
            this.pic_OIDC_register.TabStop = false;
            // 
            // FormOIDCRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 601);
            this.Controls.Add(this.lab_BriveriaCloudID);
            this.Controls.Add(this.lab_note3);
            this.Controls.Add(this.lab_Email);
            this.Controls.Add(this.dtp_OIDC_birthday);
            this.Controls.Add(this.lab_VN1umber);
            this.Controls.Add(this.btn_OIDC_Sign_In_Success);
            this.Controls.Add(this.lab_OIDC_EULA4);
            this.Controls.Add(this.lab_OIDC_EULA3);
            this.Controls.Add(this.CB_OIDC_Sign_In_Privacy4);
            this.Controls.Add(this.CB_OIDC_Sign_In_Privacy3);
            this.Controls.Add(this.txt_OIDC_Sign_In_email);
            this.Controls.Add(this.lab_OIDC_BriveriaCloudID);
            this.Controls.Add(this.lab_note2);
            this.Controls.Add(this.lab_OIDC_Register_Birthday);
            this.Controls.Add(this.CB_OIDC_Register_CountryList);
            this.Controls.Add(this.lab_note1);
            this.Controls.Add(this.lab_OIDC_Register_Country_Region);
            this.Controls.Add(this.lab_OIDC_register_title);
            this.Controls.Add(this.pic_OIDC_register);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOIDCRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xxxxx";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOIDCRegister_FormClosing);
            this.Load += new System.EventHandler(this.FormOIDCRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CB_OIDC_Sign_In_Privacy4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_OIDC_Sign_In_Privacy3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_OIDC_birthday.DropDownCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_OIDC_birthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OIDC_register)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
