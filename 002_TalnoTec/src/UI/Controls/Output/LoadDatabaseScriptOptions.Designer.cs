namespace SelsaRen.Build.UI.Controls.Output
{
    partial class LoadDatabaseScriptOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbSourceControl = new DevExpress.XtraEditors.CheckEdit();
            this.rbScript = new DevExpress.XtraEditors.CheckEdit();
            this.rbConfiguration = new DevExpress.XtraEditors.CheckEdit();
            this.btnFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.databaseOptions = new SelsaRen.Build.UI.Controls.Output.DatabaseOptions();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSourceControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbConfiguration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.59684F));
            this.tableLayoutPanel1.Controls.Add(this.rbSourceControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbScript, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbConfiguration, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnFolder, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.databaseOptions, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(425, 389);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbSourceControl
            // 
            this.rbSourceControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSourceControl.EditValue = null;
            this.rbSourceControl.Location = new System.Drawing.Point(3, 3);
            this.rbSourceControl.Name = "rbSourceControl";
            this.rbSourceControl.Properties.AutoHeight = false;
            this.rbSourceControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.rbSourceControl.Properties.Caption = "From source control";
            this.rbSourceControl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Native;
            this.rbSourceControl.TabIndex = 0;
            this.rbSourceControl.CheckedChanged += new System.EventHandler(this.rbSourceControl_CheckedChanged);
            this.rbSourceControl.Click += new System.EventHandler(this.rbSourceControl_Click);
            // 
            // rbScript
            // 
            this.rbScript.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbScript.EditValue = null;
            this.rbScript.Location = new System.Drawing.Point(3, 31);
            this.rbScript.Name = "rbScript";
            this.rbScript.Properties.AutoHeight = false;
            this.rbScript.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.rbScript.Properties.Caption = "From script";
            this.rbScript.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Native;
            this.rbScript.TabIndex = 1;
            this.rbScript.CheckedChanged += new System.EventHandler(this.rbScript_CheckedChanged);
            // 
            // rbConfiguration
            // 
            this.rbConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbConfiguration.EditValue = true;
            this.rbConfiguration.Location = new System.Drawing.Point(3, 85);
            this.rbConfiguration.Name = "rbConfiguration";
            this.rbConfiguration.Properties.AutoHeight = false;
            this.rbConfiguration.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.rbConfiguration.Properties.Caption = "By configuration";
            this.rbConfiguration.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Native;
            this.rbConfiguration.TabIndex = 2;
            this.rbConfiguration.CheckedChanged += new System.EventHandler(this.rbConfiguration_CheckedChanged);
            // 
            // btnFolder
            // 
            this.btnFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFolder.Location = new System.Drawing.Point(21, 59);
            this.btnFolder.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.btnFolder.TabIndex = 3;
            this.btnFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnFolder_ButtonClick);
            // 
            // databaseOptions
            // 
            this.databaseOptions.DataBase = null;
            this.databaseOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseOptions.Location = new System.Drawing.Point(17, 113);
            this.databaseOptions.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.databaseOptions.Name = "databaseOptions";
            this.databaseOptions.Size = new System.Drawing.Size(405, 273);
            this.databaseOptions.TabIndex = 4;
            // 
            // LoadDatabaseScriptOptionsDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LoadDatabaseScriptOptionsDx";
            this.Size = new System.Drawing.Size(425, 389);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Load += new System.EventHandler(this.LoadDatabaseScriptOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rbSourceControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbConfiguration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFolder.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit rbSourceControl;
        private DevExpress.XtraEditors.CheckEdit rbScript;
        private DevExpress.XtraEditors.CheckEdit rbConfiguration;
        private DevExpress.XtraEditors.ButtonEdit btnFolder;
    }
}
