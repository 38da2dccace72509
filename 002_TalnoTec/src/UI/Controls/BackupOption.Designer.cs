namespace SelsaRen.Build.UI.Controls
{
    internal partial class BackupOption
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.rbUseCustomDir = new System.Windows.Forms.RadioButton();
            this.cbBackupDatabaseBeforeSynchronization = new Janus.Windows.EditControls.UICheckBox();
            this.btnChooseFolder = new SelsaRen.Common.Metro.AxMetroButton();
            this.txtFolder = new Janus.Windows.GridEX.EditControls.EditBox();
            this.rbUseDefaultDir = new System.Windows.Forms.RadioButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.rbUseCustomDir, 0, 2);
            this.tlpMain.Controls.Add(this.cbBackupDatabaseBeforeSynchronization, 0, 0);
            this.tlpMain.Controls.Add(this.btnChooseFolder, 2, 2);
            this.tlpMain.Controls.Add(this.txtFolder, 1, 2);
            this.tlpMain.Controls.Add(this.rbUseDefaultDir, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.Size = new System.Drawing.Size(493, 80);
            this.tlpMain.TabIndex = 5;
            // 
            // rbUseCustomDir
            // 
            this.rbUseCustomDir.AutoSize = true;
            this.rbUseCustomDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbUseCustomDir.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbUseCustomDir.ForeColor = System.Drawing.Color.Black;
            this.rbUseCustomDir.Location = new System.Drawing.Point(3, 55);
            this.rbUseCustomDir.Name = "rbUseCustomDir";
            this.rbUseCustomDir.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.rbUseCustomDir.Size = new System.Drawing.Size(196, 22);
            this.rbUseCustomDir.TabIndex = 2;
            this.rbUseCustomDir.Text = "Use custom backup directory:";
            this.rbUseCustomDir.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // cbBackupDatabaseBeforeSynchronization
            // 
            this.cbBackupDatabaseBeforeSynchronization.Checked = true;
            this.cbBackupDatabaseBeforeSynchronization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpMain.SetColumnSpan(this.cbBackupDatabaseBeforeSynchronization, 3);
            this.cbBackupDatabaseBeforeSynchronization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBackupDatabaseBeforeSynchronization.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbBackupDatabaseBeforeSynchronization.ForeColor = System.Drawing.Color.Black;
            this.cbBackupDatabaseBeforeSynchronization.Location = new System.Drawing.Point(3, 3);
            this.cbBackupDatabaseBeforeSynchronization.Name = "cbBackupDatabaseBeforeSynchronization";
            this.cbBackupDatabaseBeforeSynchronization.ShowFocusRectangle = false;
            this.cbBackupDatabaseBeforeSynchronization.Size = new System.Drawing.Size(487, 20);
            this.cbBackupDatabaseBeforeSynchronization.TabIndex = 0;
            this.cbBackupDatabaseBeforeSynchronization.Text = "&Backup database before synchronization";
            this.cbBackupDatabaseBeforeSynchronization.CheckedChanged += new System.EventHandler(this.chkBackupDatabaseBeforeSynchronization_CheckedChanged);
            // 
            // btnChooseFolder
            // 
            this.btnChooseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChooseFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnChooseFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnChooseFolder.Location = new System.Drawing.Point(471, 52);
            this.btnChooseFolder.Name = "btnChooseFolder";
            this.btnChooseFolder.ShowImage = true;
            this.btnChooseFolder.Size = new System.Drawing.Size(22, 28);
            this.btnChooseFolder.TabIndex = 4;
            this.btnChooseFolder.Text = "";
            this.btnChooseFolder.TitleImage = SelsaRen.Build.Properties.Resources.Folder_Open_small;
            this.btnChooseFolder.ToolTip = null;
            this.btnChooseFolder.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtFolder.Location = new System.Drawing.Point(205, 55);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(263, 22);
            this.txtFolder.TabIndex = 3;
            this.txtFolder.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtFolder.TextChanged += new System.EventHandler(this.edtFolder_TextChanged);
            // 
            // rbUseDefaultDir
            // 
            this.rbUseDefaultDir.Checked = true;
            this.tlpMain.SetColumnSpan(this.rbUseDefaultDir, 3);
            this.rbUseDefaultDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbUseDefaultDir.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbUseDefaultDir.ForeColor = System.Drawing.Color.Black;
            this.rbUseDefaultDir.Location = new System.Drawing.Point(3, 29);
            this.rbUseDefaultDir.Name = "rbUseDefaultDir";
            this.rbUseDefaultDir.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.rbUseDefaultDir.Size = new System.Drawing.Size(487, 20);
            this.rbUseDefaultDir.TabIndex = 1;
            this.rbUseDefaultDir.TabStop = true;
            this.rbUseDefaultDir.Text = "Use default backup directory";
            this.rbUseDefaultDir.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // BackupOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "BackupOption";
            this.Size = new System.Drawing.Size(493, 80);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Janus.Windows.EditControls.UICheckBox cbBackupDatabaseBeforeSynchronization;
        private System.Windows.Forms.RadioButton rbUseDefaultDir;
        private System.Windows.Forms.RadioButton rbUseCustomDir;
        private Janus.Windows.GridEX.EditControls.EditBox txtFolder;
        private SelsaRen.Common.Metro.AxMetroButton btnChooseFolder;
    }
}
