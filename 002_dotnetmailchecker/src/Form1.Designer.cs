namespace dotnetmailchecker
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServerAddressLabel = new System.Windows.Forms.Label();
            this.ServerAddressTextBox = new System.Windows.Forms.TextBox();
            this.PortLabel = new System.Windows.Forms.Label();
            this.PortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UserIDLabel = new System.Windows.Forms.Label();
            this.UserIDTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.SpanTimeLabel = new System.Windows.Forms.Label();
            this.SpanTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IMAPRadioButton = new System.Windows.Forms.RadioButton();
            this.POPRadioButton = new System.Windows.Forms.RadioButton();
            this.SaveButton = new System.Windows.Forms.Button();
            this.UnreadLabel = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpanTimeNumericUpDown)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServerAddressLabel
            // 
            this.ServerAddressLabel.AutoSize = true;
            this.ServerAddressLabel.Location = new System.Drawing.Point(12, 15);
            this.ServerAddressLabel.Name = "ServerAddressLabel";
            this.ServerAddressLabel.Size = new System.Drawing.Size(89, 12);
            this.ServerAddressLabel.TabIndex = 0;
            this.ServerAddressLabel.Text = "サーバーアドレス";
            // 
            // ServerAddressTextBox
            // 
            this.ServerAddressTextBox.Location = new System.Drawing.Point(120, 12);
            this.ServerAddressTextBox.Name = "ServerAddressTextBox";
            this.ServerAddressTextBox.Size = new System.Drawing.Size(228, 19);
            this.ServerAddressTextBox.TabIndex = 1;
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(12, 42);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(59, 12);
            this.PortLabel.TabIndex = 2;
            this.PortLabel.Text = "ポート番号";
            // 
            // PortNumericUpDown
            // 
            this.PortNumericUpDown.Location = new System.Drawing.Point(120, 39);
            this.PortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PortNumericUpDown.Name = "PortNumericUpDown";
            this.PortNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.PortNumericUpDown.TabIndex = 3;
            this.PortNumericUpDown.Value = new decimal(new int[] {
            993,
            0,
            0,
            0});
            // 
            // UserIDLabel
            // 
            this.UserIDLabel.AutoSize = true;
            this.UserIDLabel.Location = new System.Drawing.Point(12, 69);
            this.UserIDLabel.Name = "UserIDLabel";
            this.UserIDLabel.Size = new System.Drawing.Size(58, 12);
            this.UserIDLabel.TabIndex = 4;
            this.UserIDLabel.Text = "ユーザーID";
            // 
            // UserIDTextBox
            // 
            this.UserIDTextBox.Location = new System.Drawing.Point(120, 66);
            this.UserIDTextBox.Name = "UserIDTextBox";
            this.UserIDTextBox.Size = new System.Drawing.Size(228, 19);
            this.UserIDTextBox.TabIndex = 5;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(12, 96);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(52, 12);
            this.PasswordLabel.TabIndex = 6;
            this.PasswordLabel.Text = "パスワード";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(120, 93);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(228, 19);
            this.PasswordTextBox.TabIndex = 7;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // SpanTimeLabel
            // 
            this.SpanTimeLabel.AutoSize = true;
            this.SpanTimeLabel.Location = new System.Drawing.Point(12, 123);
            this.SpanTimeLabel.Name = "SpanTimeLabel";
            this.SpanTimeLabel.Size = new System.Drawing.Size(95, 12);
            this.SpanTimeLabel.TabIndex = 8;
            this.SpanTimeLabel.Text = "更新間隔(ミリ秒)";
            // 
            // SpanTimeNumericUpDown
            // 
            this.SpanTimeNumericUpDown.Location = new System.Drawing.Point(120, 120);
            this.SpanTimeNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.SpanTimeNumericUpDown.Name = "SpanTimeNumericUpDown";
            this.SpanTimeNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.SpanTimeNumericUpDown.TabIndex = 9;
            this.SpanTimeNumericUpDown.Value = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            // 
            // IMAPRadioButton
            // 
            this.IMAPRadioButton.AutoSize = true;
            this.IMAPRadioButton.Checked = true;
            this.IMAPRadioButton.Location = new System.Drawing.Point(120, 147);
            this.IMAPRadioButton.Name = "IMAPRadioButton";
            this.IMAPRadioButton.Size = new System.Drawing.Size(49, 16);
            this.IMAPRadioButton.TabIndex = 10;
            this.IMAPRadioButton.TabStop = true;
            this.IMAPRadioButton.Text = "IMAP";
            this.IMAPRadioButton.UseVisualStyleBackColor = true;
            // 
            // POPRadioButton
            // 
            this.POPRadioButton.AutoSize = true;
            this.POPRadioButton.Location = new System.Drawing.Point(184, 147);
            this.POPRadioButton.Name = "POPRadioButton";
            this.POPRadioButton.Size = new System.Drawing.Size(44, 16);
            this.POPRadioButton.TabIndex = 11;
            this.POPRadioButton.Text = "POP";
            this.POPRadioButton.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(12, 174);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 12;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // UnreadLabel
            // 
            this.UnreadLabel.AutoSize = true;
            this.UnreadLabel.Location = new System.Drawing.Point(120, 179);
            this.UnreadLabel.Name = "UnreadLabel";
            this.UnreadLabel.Size = new System.Drawing.Size(59, 12);
            this.UnreadLabel.TabIndex = 13;
            this.UnreadLabel.Text = "未読件数:-";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 209);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(360, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 231);
            this.Controls.Add(this.ServerAddressLabel);
            this.Controls.Add(this.ServerAddressTextBox);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.PortNumericUpDown);
            this.Controls.Add(this.UserIDLabel);
            this.Controls.Add(this.UserIDTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.SpanTimeLabel);
            this.Controls.Add(this.SpanTimeNumericUpDown);
            this.Controls.Add(this.IMAPRadioButton);
            this.Controls.Add(this.POPRadioButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.UnreadLabel);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = ".NET Mail Checker";
            ((System.ComponentModel.ISupportInitialize)(this.PortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpanTimeNumericUpDown)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label ServerAddressLabel;
        private System.Windows.Forms.TextBox ServerAddressTextBox;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.NumericUpDown PortNumericUpDown;
        private System.Windows.Forms.Label UserIDLabel;
        private System.Windows.Forms.TextBox UserIDTextBox;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.Label SpanTimeLabel;
        private System.Windows.Forms.NumericUpDown SpanTimeNumericUpDown;
        private System.Windows.Forms.RadioButton IMAPRadioButton;
        private System.Windows.Forms.RadioButton POPRadioButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label UnreadLabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
    }
}
