namespace SelnoDex.Forms.Login
{
    partial class LoginForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.skinTextBoxUserName = new CCWin.SkinControl.SkinTextBox();
            this.skinButtonUserList = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxUserPwd = new CCWin.SkinControl.SkinTextBox();
            this.skinCheckBoxRemPwd = new CCWin.SkinControl.SkinCheckBox();
            this.skinButtonLogin = new CCWin.SkinControl.SkinButton();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.linkLabelConnect = new System.Windows.Forms.Label();
            this.skinPanelLoginMessage = new CCWin.SkinControl.SkinPanel();
            this.skinPictureBox1 = new CCWin.SkinControl.SkinPictureBox();
            this.skinLabelLoginMessage = new CCWin.SkinControl.SkinLabel();
            this.skinContextMenuStripUser = new CCWin.SkinControl.SkinContextMenuStrip();
            this.skinTextBoxUserName.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            this.skinPanelLoginMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // skinTextBoxUserName
            // 
            this.skinTextBoxUserName.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxUserName.Controls.Add(this.skinButtonUserList);
            this.skinTextBoxUserName.DownBack = null;
            this.skinTextBoxUserName.Icon = null;
            this.skinTextBoxUserName.IconIsButton = false;
            this.skinTextBoxUserName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserName.IsPasswordChat = '\0';
            this.skinTextBoxUserName.IsSystemPasswordChar = false;
            this.skinTextBoxUserName.Lines = new string[0];
            this.skinTextBoxUserName.Location = new System.Drawing.Point(82, 23);
            this.skinTextBoxUserName.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxUserName.MaxLength = 32767;
            this.skinTextBoxUserName.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBoxUserName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("skinTextBoxUserName.MouseBack")));
            this.skinTextBoxUserName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserName.Multiline = true;
            this.skinTextBoxUserName.Name = "skinTextBoxUserName";
            this.skinTextBoxUserName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("skinTextBoxUserName.NormlBack")));
            this.skinTextBoxUserName.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.skinTextBoxUserName.ReadOnly = false;
            this.skinTextBoxUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skinTextBoxUserName.Size = new System.Drawing.Size(260, 30);
            // 
            // 
            // 
            this.skinTextBoxUserName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxUserName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxUserName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinTextBoxUserName.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinTextBoxUserName.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxUserName.SkinTxt.Multiline = true;
            this.skinTextBoxUserName.SkinTxt.Name = "BaseText";
            this.skinTextBoxUserName.SkinTxt.Size = new System.Drawing.Size(227, 20);
            this.skinTextBoxUserName.SkinTxt.TabIndex = 0;
            this.skinTextBoxUserName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxUserName.SkinTxt.WaterText = "手机/邮箱";
            this.skinTextBoxUserName.SkinTxt.WordWrap = false;
            this.skinTextBoxUserName.TabIndex = 44;
            this.skinTextBoxUserName.TabStop = true;
            this.skinTextBoxUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBoxUserName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxUserName.WaterText = "手机/邮箱";
            this.skinTextBoxUserName.WordWrap = false;
            this.skinTextBoxUserName.Leave += new System.EventHandler(this.skinTextBoxUserName_Leave);
            this.skinTextBoxUserName.MouseLeave += new System.EventHandler(this.skinTextBoxUserName_MouseLeave);
            // 
            // skinButtonUserList
            // 
            this.skinButtonUserList.BackColor = System.Drawing.Color.White;
            this.skinButtonUserList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButtonUserList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(21)))), ((int)(((byte)(26)))));
            this.skinButtonUserList.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonUserList.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinButtonUserList.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.DownBack")));
            this.skinButtonUserList.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonUserList.IsEnabledDraw = false;
            this.skinButtonUserList.Location = new System.Drawing.Point(235, 3);
            this.skinButtonUserList.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonUserList.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.MouseBack")));
            this.skinButtonUserList.Name = "skinButtonUserList";
            this.skinButtonUserList.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.NormlBack")));
            this.skinButtonUserList.Size = new System.Drawing.Size(22, 24);
            this.skinButtonUserList.TabIndex = 36;
            this.skinButtonUserList.UseVisualStyleBackColor = false;
            this.skinButtonUserList.Click += new System.EventHandler(this.skinButtonUserList_Click);
            this.skinButtonUserList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.skinButtonUserList_MouseDown);
            // 
            // skinTextBoxUserPwd
            // 
            this.skinTextBoxUserPwd.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxUserPwd.DownBack = null;
            this.skinTextBoxUserPwd.Icon = null;
            this.skinTextBoxUserPwd.IconIsButton = false;
            this.skinTextBoxUserPwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserPwd.IsPasswordChat = '●';
            this.skinTextBoxUserPwd.IsSystemPasswordChar = false;
            this.skinTextBoxUserPwd.Lines = new string[0];
            this.skinTextBoxUserPwd.Location = new System.Drawing.Point(82, 53);
            this.skinTextBoxUserPwd.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxUserPwd.MaxLength = 32767;
            this.skinTextBoxUserPwd.MinimumSize = new System.Drawing.Size(0, 28);
            this.skinTextBoxUserPwd.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("skinTextBoxUserPwd.MouseBack")));
            this.skinTextBoxUserPwd.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserPwd.Multiline = true;
            this.skinTextBoxUserPwd.Name = "skinTextBoxUserPwd";
            this.skinTextBoxUserPwd.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("skinTextBoxUserPwd.NormlBack")));
            this.skinTextBoxUserPwd.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.skinTextBoxUserPwd.ReadOnly = false;
            this.skinTextBoxUserPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skinTextBoxUserPwd.Size = new System.Drawing.Size(260, 30);
            // 
            // 
            // 
            this.skinTextBoxUserPwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxUserPwd.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxUserPwd.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinTextBoxUserPwd.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinTextBoxUserPwd.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxUserPwd.SkinTxt.Multiline = true;
            this.skinTextBoxUserPwd.SkinTxt.Name = "BaseText";
            this.skinTextBoxUserPwd.SkinTxt.PasswordChar = '●';
            this.skinTextBoxUserPwd.SkinTxt.Size = new System.Drawing.Size(227, 20);
            this.skinTextBoxUserPwd.SkinTxt.TabIndex = 0;
            this.skinTextBoxUserPwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxUserPwd.SkinTxt.WaterText = "密码";
            this.skinTextBoxUserPwd.SkinTxt.WordWrap = false;
            this.skinTextBoxUserPwd.TabIndex = 45;
            this.skinTextBoxUserPwd.TabStop = true;
            this.skinTextBoxUserPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBoxUserPwd.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxUserPwd.WaterText = "密码";
            this.skinTextBoxUserPwd.WordWrap = false;
            // 
            // skinCheckBoxRemPwd
            // 
            this.skinCheckBoxRemPwd.AutoSize = true;
            this.skinCheckBoxRemPwd.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBoxRemPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBoxRemPwd.DefaultCheckButtonWidth = 17;
            this.skinCheckBoxRemPwd.DownBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.DownBack")));
            this.skinCheckBoxRemPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.skinCheckBoxRemPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.skinCheckBoxRemPwd.LightEffect = false;
            this.skinCheckBoxRemPwd.Location = new System.Drawing.Point(82, 92);
            this.skinCheckBoxRemPwd.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.MouseBack")));
            this.skinCheckBoxRemPwd.Name = "skinCheckBoxRemPwd";
            this.skinCheckBoxRemPwd.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.NormlBack")));
            this.skinCheckBoxRemPwd.SelectedDownBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.SelectedDownBack")));
            this.skinCheckBoxRemPwd.SelectedMouseBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.SelectedMouseBack")));
            this.skinCheckBoxRemPwd.SelectedNormlBack = ((System.Drawing.Image)(resources.GetObject("skinCheckBoxRemPwd.SelectedNormlBack")));
            this.skinCheckBoxRemPwd.Size = new System.Drawing.Size(91, 24);
            this.skinCheckBoxRemPwd.TabIndex = 41;
            this.skinCheckBoxRemPwd.Text = "记住密码";
            this.skinCheckBoxRemPwd.UseVisualStyleBackColor = false;
            this.skinCheckBoxRemPwd.CheckedChanged += new System.EventHandler(this.skinCheckBoxRemPwd_CheckedChanged);
            // 
            // skinButtonLogin
            // 
            this.skinButtonLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.skinButtonLogin.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButtonLogin.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.skinButtonLogin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(21)))), ((int)(((byte)(26)))));
            this.skinButtonLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLogin.DownBack = global::SelnoDex.Properties.Resources.login_norml;
            this.skinButtonLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonLogin.FadeGlow = false;
            this.skinButtonLogin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.skinButtonLogin.ForeColor = System.Drawing.Color.White;
            this.skinButtonLogin.GlowColor = System.Drawing.Color.Transparent;
            this.skinButtonLogin.Location = new System.Drawing.Point(86, 121);
            this.skinButtonLogin.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonLogin.MouseBack = global::SelnoDex.Properties.Resources.login_back;
            this.skinButtonLogin.Name = "skinButtonLogin";
            this.skinButtonLogin.NormlBack = global::SelnoDex.Properties.Resources.login_norml;
            this.skinButtonLogin.Radius = 10;
            this.skinButtonLogin.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonLogin.Size = new System.Drawing.Size(260, 34);
            this.skinButtonLogin.TabIndex = 46;
            this.skinButtonLogin.Text = "登  录";
            this.skinButtonLogin.UseVisualStyleBackColor = false;
            this.skinButtonLogin.Click += new System.EventHandler(this.skinButtonLogin_Click);
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinPanel1.Controls.Add(this.linkLabelConnect);
            this.skinPanel1.Controls.Add(this.skinPanelLoginMessage);
            this.skinPanel1.Controls.Add(this.skinTextBoxUserName);
            this.skinPanel1.Controls.Add(this.skinButtonLogin);
            this.skinPanel1.Controls.Add(this.skinTextBoxUserPwd);
            this.skinPanel1.Controls.Add(this.skinCheckBoxRemPwd);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(0, 150);
            this.skinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(430, 190);
            this.skinPanel1.TabIndex = 46;
            // 
            // linkLabelConnect
            // 
            this.linkLabelConnect.AutoSize = true;
            this.linkLabelConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelConnect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.linkLabelConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.linkLabelConnect.Location = new System.Drawing.Point(276, 94);
            this.linkLabelConnect.Name = "linkLabelConnect";
            this.linkLabelConnect.Size = new System.Drawing.Size(65, 20);
            this.linkLabelConnect.TabIndex = 47;
            this.linkLabelConnect.Text = "网络检测";
            this.linkLabelConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPanelLoginMessage
            // 
            this.skinPanelLoginMessage.BackColor = System.Drawing.Color.Snow;
            this.skinPanelLoginMessage.Controls.Add(this.skinPictureBox1);
            this.skinPanelLoginMessage.Controls.Add(this.skinLabelLoginMessage);
            this.skinPanelLoginMessage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanelLoginMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinPanelLoginMessage.DownBack = null;
            this.skinPanelLoginMessage.Location = new System.Drawing.Point(0, 163);
            this.skinPanelLoginMessage.MouseBack = null;
            this.skinPanelLoginMessage.Name = "skinPanelLoginMessage";
            this.skinPanelLoginMessage.NormlBack = null;
            this.skinPanelLoginMessage.Size = new System.Drawing.Size(430, 27);
            this.skinPanelLoginMessage.TabIndex = 46;
            this.skinPanelLoginMessage.Visible = false;
            // 
            // skinPictureBox1
            // 
            this.skinPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox1.Image = global::SelnoDex.Properties.Resources.info;
            this.skinPictureBox1.Location = new System.Drawing.Point(7, 5);
            this.skinPictureBox1.Name = "skinPictureBox1";
            this.skinPictureBox1.Size = new System.Drawing.Size(15, 16);
            this.skinPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBox1.TabIndex = 1;
            this.skinPictureBox1.TabStop = false;
            // 
            // skinLabelLoginMessage
            // 
            this.skinLabelLoginMessage.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelLoginMessage.AutoSize = true;
            this.skinLabelLoginMessage.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelLoginMessage.BorderColor = System.Drawing.Color.White;
            this.skinLabelLoginMessage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelLoginMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.skinLabelLoginMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinLabelLoginMessage.Location = new System.Drawing.Point(24, 3);
            this.skinLabelLoginMessage.Name = "skinLabelLoginMessage";
            this.skinLabelLoginMessage.Size = new System.Drawing.Size(212, 27);
            this.skinLabelLoginMessage.TabIndex = 0;
            this.skinLabelLoginMessage.Text = "用户名或密码不正确！";
            this.skinLabelLoginMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skinContextMenuStripUser
            // 
            this.skinContextMenuStripUser.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStripUser.AutoSize = false;
            this.skinContextMenuStripUser.Back = System.Drawing.Color.White;
            this.skinContextMenuStripUser.BackRadius = 4;
            this.skinContextMenuStripUser.Base = System.Drawing.Color.White;
            this.skinContextMenuStripUser.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinContextMenuStripUser.DropShadowEnabled = false;
            this.skinContextMenuStripUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinContextMenuStripUser.Fore = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinContextMenuStripUser.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStripUser.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.skinContextMenuStripUser.ItemAnamorphosis = false;
            this.skinContextMenuStripUser.ItemBorder = System.Drawing.Color.White;
            this.skinContextMenuStripUser.ItemBorderShow = false;
            this.skinContextMenuStripUser.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinContextMenuStripUser.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinContextMenuStripUser.ItemRadius = 1;
            this.skinContextMenuStripUser.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStripUser.ItemSplitter = System.Drawing.Color.White;
            this.skinContextMenuStripUser.Name = "skinContextMenuStripUser";
            this.skinContextMenuStripUser.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinContextMenuStripUser.ShowImageMargin = false;
            this.skinContextMenuStripUser.Size = new System.Drawing.Size(260, 0);
            this.skinContextMenuStripUser.SkinAllColor = true;
            this.skinContextMenuStripUser.TitleAnamorphosis = false;
            this.skinContextMenuStripUser.TitleColor = System.Drawing.Color.White;
            this.skinContextMenuStripUser.TitleRadius = 4;
            this.skinContextMenuStripUser.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinContextMenuStripUser.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.skinContextMenuStripUser_Closing);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(131)))), ((int)(((byte)(205)))));
            this.BackgroundImage = global::SelnoDex.Properties.Resources.bg_galvara;
            this.BackShade = false;
            this.BackToColor = false;
            this.CanResize = false;
            this.CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(430, 340);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(0, 0);
            this.Controls.Add(this.skinPanel1);
            this.DropBack = false;
            this.EffectCaption = CCWin.TitleType.None;
            this.EffectWidth = 0;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(430, 340);
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MaxSize = new System.Drawing.Size(30, 30);
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MinimumSize = new System.Drawing.Size(430, 340);
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(30, 30);
            this.MobileApi = false;
            this.Name = "LoginForm";
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星帆客户端";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoginForm_FormClosed);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.VisibleChanged += new System.EventHandler(this.LoginForm_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LoginForm_KeyPress);
            this.skinTextBoxUserName.ResumeLayout(false);
            this.skinTextBoxUserName.PerformLayout();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.skinPanelLoginMessage.ResumeLayout(false);
            this.skinPanelLoginMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private CCWin.SkinControl.SkinCheckBox skinCheckBoxRemPwd;
        private CCWin.SkinControl.SkinButton skinButtonLogin;
        private CCWin.SkinControl.SkinTextBox skinTextBoxUserName;
        private CCWin.SkinControl.SkinButton skinButtonUserList;
        private CCWin.SkinControl.SkinTextBox skinTextBoxUserPwd;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPanel skinPanelLoginMessage;
        private CCWin.SkinControl.SkinLabel skinLabelLoginMessage;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox1;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripUser;
        private System.Windows.Forms.Label linkLabelConnect;
    }
}
