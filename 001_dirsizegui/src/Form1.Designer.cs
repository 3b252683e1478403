namespace dirsize_gui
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
            this.DirRefButton = new System.Windows.Forms.Button();
            this.PathTextBox = new System.Windows.Forms.TextBox();
            this.ExecButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.CountHardLinkRadioButton = new System.Windows.Forms.RadioButton();
            this.SkipHardLinkRadioButton = new System.Windows.Forms.RadioButton();
            this.DoNotAutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.結果を保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.走査を中断するCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オプションOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列幅調整CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DirRefButton
            // 
            this.DirRefButton.Location = new System.Drawing.Point(12, 27);
            this.DirRefButton.Name = "DirRefButton";
            this.DirRefButton.Size = new System.Drawing.Size(75, 23);
            this.DirRefButton.TabIndex = 0;
            this.DirRefButton.Text = "参照";
            this.DirRefButton.UseVisualStyleBackColor = true;
            this.DirRefButton.Click += new System.EventHandler(this.DirRefButton_Click);
            // 
            // PathTextBox
            // 
            this.PathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PathTextBox.Location = new System.Drawing.Point(93, 29);
            this.PathTextBox.Name = "PathTextBox";
            this.PathTextBox.Size = new System.Drawing.Size(695, 19);
            this.PathTextBox.TabIndex = 1;
            // 
            // ExecButton
            // 
            this.ExecButton.Location = new System.Drawing.Point(12, 56);
            this.ExecButton.Name = "ExecButton";
            this.ExecButton.Size = new System.Drawing.Size(75, 23);
            this.ExecButton.TabIndex = 3;
            this.ExecButton.Text = "実行";
            this.ExecButton.UseVisualStyleBackColor = true;
            this.ExecButton.Click += new System.EventHandler(this.ExecButton_Click);
            // 
            // CountHardLinkRadioButton
            // 
            this.CountHardLinkRadioButton.AutoSize = true;
            this.CountHardLinkRadioButton.Location = new System.Drawing.Point(434, 59);
            this.CountHardLinkRadioButton.Name = "CountHardLinkRadioButton";
            this.CountHardLinkRadioButton.Size = new System.Drawing.Size(350, 16);
            this.CountHardLinkRadioButton.TabIndex = 5;
            this.CountHardLinkRadioButton.Text = "同じファイルのハードリンクは1つ分だけカウント(最初の遭遇パス分のみ)";
            this.CountHardLinkRadioButton.UseVisualStyleBackColor = true;
            // 
            // SkipHardLinkRadioButton
            // 
            this.SkipHardLinkRadioButton.AutoSize = true;
            this.SkipHardLinkRadioButton.Checked = true;
            this.SkipHardLinkRadioButton.Location = new System.Drawing.Point(278, 59);
            this.SkipHardLinkRadioButton.Name = "SkipHardLinkRadioButton";
            this.SkipHardLinkRadioButton.Size = new System.Drawing.Size(150, 16);
            this.SkipHardLinkRadioButton.TabIndex = 5;
            this.SkipHardLinkRadioButton.TabStop = true;
            this.SkipHardLinkRadioButton.Text = "ハードリンクは全て除外する";
            this.SkipHardLinkRadioButton.UseVisualStyleBackColor = true;
            // 
            // DoNotAutoStartCheckBox
            // 
            this.DoNotAutoStartCheckBox.AutoSize = true;
            this.DoNotAutoStartCheckBox.Location = new System.Drawing.Point(93, 60);
            this.DoNotAutoStartCheckBox.Name = "DoNotAutoStartCheckBox";
            this.DoNotAutoStartCheckBox.Size = new System.Drawing.Size(179, 16);
            this.DoNotAutoStartCheckBox.TabIndex = 4;
            this.DoNotAutoStartCheckBox.Text = "D&&D時に自動で実行開始しない";
            this.DoNotAutoStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 85);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(800, 397);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 485);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel1.Text = "開始前";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.オプションOToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.結果を保存SToolStripMenuItem,
            this.走査を中断するCToolStripMenuItem,
            this.終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 結果を保存SToolStripMenuItem
            // 
            this.結果を保存SToolStripMenuItem.Name = "結果を保存SToolStripMenuItem";
            this.結果を保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.結果を保存SToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.結果を保存SToolStripMenuItem.Text = "結果を保存(&S)";
            this.結果を保存SToolStripMenuItem.Click += new System.EventHandler(this.結果を保存SToolStripMenuItem_Click);
            // 
            // 走査を中断するCToolStripMenuItem
            // 
            this.走査を中断するCToolStripMenuItem.Name = "走査を中断するCToolStripMenuItem";
            this.走査を中断するCToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.走査を中断するCToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.走査を中断するCToolStripMenuItem.Text = "走査を中断する(&C)";
            this.走査を中断するCToolStripMenuItem.Click += new System.EventHandler(this.走査を中断するCToolStripMenuItem_Click);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // オプションOToolStripMenuItem
            // 
            this.オプションOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.列幅調整CToolStripMenuItem});
            this.オプションOToolStripMenuItem.Name = "オプションOToolStripMenuItem";
            this.オプションOToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.オプションOToolStripMenuItem.Text = "オプション(&O)";
            // 
            // 列幅調整CToolStripMenuItem
            // 
            this.列幅調整CToolStripMenuItem.Name = "列幅調整CToolStripMenuItem";
            this.列幅調整CToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.列幅調整CToolStripMenuItem.Text = "列幅調整(&C)";
            this.列幅調整CToolStripMenuItem.Click += new System.EventHandler(this.列幅調整CToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "CSVファイル|*.csv";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 507);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.CountHardLinkRadioButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.SkipHardLinkRadioButton);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.DoNotAutoStartCheckBox);
            this.Controls.Add(this.DirRefButton);
            this.Controls.Add(this.PathTextBox);
            this.Controls.Add(this.ExecButton);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "dir size";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button DirRefButton;
        private System.Windows.Forms.TextBox PathTextBox;
        private System.Windows.Forms.Button ExecButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.CheckBox DoNotAutoStartCheckBox;
        private System.Windows.Forms.RadioButton CountHardLinkRadioButton;
        private System.Windows.Forms.RadioButton SkipHardLinkRadioButton;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 結果を保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 走査を中断するCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem オプションOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列幅調整CToolStripMenuItem;
    }
}
