namespace BMS.WinForm
{
    partial class FrmUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.tbpnlUpdate = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUpdateFilePath = new System.Windows.Forms.Label();
            this.pgbUpdate = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.picbxShowDir = new System.Windows.Forms.PictureBox();
            this.lstMsg = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbpnlUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxShowDir)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpnlUpdate
            // 
            this.tbpnlUpdate.ColumnCount = 7;
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbpnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpnlUpdate.Controls.Add(this.label1, 1, 1);
            this.tbpnlUpdate.Controls.Add(this.lblUpdateFilePath, 4, 2);
            this.tbpnlUpdate.Controls.Add(this.pgbUpdate, 4, 3);
            this.tbpnlUpdate.Controls.Add(this.picbxShowDir, 5, 3);
            this.tbpnlUpdate.Controls.Add(this.lstMsg, 4, 5);
            this.tbpnlUpdate.Controls.Add(this.label2, 3, 3);
            this.tbpnlUpdate.Controls.Add(this.btnUpdate, 4, 4);
            this.tbpnlUpdate.Controls.Add(this.tableLayoutPanel1, 1, 2);
            this.tbpnlUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpnlUpdate.Location = new System.Drawing.Point(0, 0);
            this.tbpnlUpdate.Name = "tbpnlUpdate";
            this.tbpnlUpdate.RowCount = 7;
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tbpnlUpdate.Size = new System.Drawing.Size(1026, 553);
            this.tbpnlUpdate.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(67)))), ((int)(((byte)(179)))));
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 6, 6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 22);
            this.label1.TabIndex = 32;
            this.label1.Text = "Operation Steps";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdateFilePath
            // 
            this.lblUpdateFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateFilePath.Location = new System.Drawing.Point(491, 44);
            this.lblUpdateFilePath.Name = "lblUpdateFilePath";
            this.lblUpdateFilePath.Size = new System.Drawing.Size(400, 100);
            this.lblUpdateFilePath.TabIndex = 5;
            this.lblUpdateFilePath.Text = " ";
            this.lblUpdateFilePath.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pgbUpdate
            // 
            this.pgbUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pgbUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(197)))), ((int)(((byte)(102)))));
            this.pgbUpdate.ChunkColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(191)))), ((int)(((byte)(2)))));
            this.pgbUpdate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pgbUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pgbUpdate.Location = new System.Drawing.Point(488, 152);
            this.pgbUpdate.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pgbUpdate.Name = "pgbUpdate";
            this.pgbUpdate.Size = new System.Drawing.Size(401, 30);
            this.pgbUpdate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.pgbUpdate.TabIndex = 2;
            this.pgbUpdate.Text = "0/100";
            this.pgbUpdate.TextVisible = true;
            // 
            // picbxShowDir
            // 
            this.picbxShowDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picbxShowDir.Image = ((System.Drawing.Image)(resources.GetObject("picbxShowDir.Image")));
            this.picbxShowDir.Location = new System.Drawing.Point(897, 147);
            this.picbxShowDir.Name = "picbxShowDir";
            this.picbxShowDir.Size = new System.Drawing.Size(40, 40);
            this.picbxShowDir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picbxShowDir.TabIndex = 6;
            this.picbxShowDir.TabStop = false;
            this.picbxShowDir.Click += new System.EventHandler(this.picbxShowDir_Click);
            // 
            // lstMsg
            // 
            this.lstMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMsg.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstMsg.FormattingEnabled = true;
            this.lstMsg.HorizontalScrollbar = true;
            this.lstMsg.ItemHeight = 19;
            this.lstMsg.Location = new System.Drawing.Point(488, 248);
            this.lstMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lstMsg.Name = "lstMsg";
            this.lstMsg.ScrollAlwaysVisible = true;
            this.lstMsg.Size = new System.Drawing.Size(406, 251);
            this.lstMsg.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(406, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "BIN文件：";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUpdate.AutoSize = true;
            this.btnUpdate.BackColor = System.Drawing.Color.White;
            this.btnUpdate.BackgroundImage = global::BMS.Properties.Resources.adminBg;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.CausesValidation = false;
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdate.Location = new System.Drawing.Point(616, 193);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(150, 49);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "升 级";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 47);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tbpnlUpdate.SetRowSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(367, 460);
            this.tableLayoutPanel1.TabIndex = 35;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(88, 88);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.label3.Location = new System.Drawing.Point(107, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(246, 105);
            this.label3.TabIndex = 32;
            this.label3.Text = "Select the serial port, baud rate and address in the \"Communication\" group in the left area, and click the \"open\" button to open the serialport;";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(13, 151);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(88, 88);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.label4.Location = new System.Drawing.Point(107, 151);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 105);
            this.label4.TabIndex = 32;
            this.label4.Text = "In the right area, click the folder icon to select bin file, then click the\"upgrade\" button, and wait for the upgrade to complete.";
            // 
            // FrmUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1026, 553);
            this.Controls.Add(this.tbpnlUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdate";
            this.tbpnlUpdate.ResumeLayout(false);
            this.tbpnlUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxShowDir)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblUpdateFilePath;
        private System.Windows.Forms.Button btnUpdate;
        internal DevComponents.DotNetBar.Controls.ProgressBarX pgbUpdate;
        private System.Windows.Forms.PictureBox picbxShowDir;
        internal System.Windows.Forms.ListBox lstMsg;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TableLayoutPanel tbpnlUpdate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
    }
}
