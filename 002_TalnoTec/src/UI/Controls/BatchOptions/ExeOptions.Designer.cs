namespace SelsaRen.Build.UI.Controls.BatchOptions
{
    partial class ExeOptions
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.errorHandlingOption = new SelsaRen.Build.UI.Controls.Output.ErrorHandlingOption();
            this.additionalPackageFiles = new SelsaRen.Build.UI.Controls.Output.AdditionalPackageFiles();
            this.ceRunExecutable = new DevExpress.XtraEditors.CheckEdit();
            this.useNetCompressionOption = new SelsaRen.Build.UI.Controls.Output.UseNetCompressionOption();
            this.packageOtherOption = new SelsaRen.Build.UI.Controls.Output.PackageOtherOption();
            this.packageInformationOptions = new SelsaRen.Build.UI.Controls.Output.PackageInformationOptions();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRunExecutable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.errorHandlingOption, 0, 0);
            this.tlpMain.Controls.Add(this.additionalPackageFiles, 1, 0);
            this.tlpMain.Controls.Add(this.ceRunExecutable, 1, 1);
            this.tlpMain.Controls.Add(this.useNetCompressionOption, 0, 1);
            this.tlpMain.Controls.Add(this.packageOtherOption, 0, 2);
            this.tlpMain.Controls.Add(this.packageInformationOptions, 0, 4);
            this.tlpMain.Controls.Add(this.lblTitle, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(478, 378);
            this.tlpMain.TabIndex = 0;
            // 
            // errorHandlingOption
            // 
            this.errorHandlingOption.Location = new System.Drawing.Point(3, 3);
            this.errorHandlingOption.Name = "errorHandlingOption";
            this.errorHandlingOption.Size = new System.Drawing.Size(158, 111);
            this.errorHandlingOption.TabIndex = 0;
            // 
            // additionalPackageFiles
            // 
            this.additionalPackageFiles.Location = new System.Drawing.Point(242, 3);
            this.additionalPackageFiles.Name = "additionalPackageFiles";
            this.additionalPackageFiles.Size = new System.Drawing.Size(184, 106);
            this.additionalPackageFiles.TabIndex = 1;
            // 
            // ceRunExecutable
            // 
            this.ceRunExecutable.Location = new System.Drawing.Point(242, 120);
            this.ceRunExecutable.Name = "ceRunExecutable";
            this.ceRunExecutable.Properties.Caption = "Run executable on completion";
            this.ceRunExecutable.Size = new System.Drawing.Size(184, 19);
            this.ceRunExecutable.TabIndex = 4;
            this.ceRunExecutable.CheckedChanged += new System.EventHandler(this.ceRunExecutable_CheckedChanged);
            // 
            // useNetCompressionOption
            // 
            this.useNetCompressionOption.Location = new System.Drawing.Point(3, 120);
            this.useNetCompressionOption.Name = "useNetCompressionOption";
            this.useNetCompressionOption.Size = new System.Drawing.Size(159, 49);
            this.useNetCompressionOption.TabIndex = 5;
            // 
            // packageOtherOption
            // 
            this.tlpMain.SetColumnSpan(this.packageOtherOption, 2);
            this.packageOtherOption.Location = new System.Drawing.Point(3, 175);
            this.packageOtherOption.Name = "packageOtherOption";
            this.packageOtherOption.Size = new System.Drawing.Size(472, 50);
            this.packageOtherOption.TabIndex = 6;
            // 
            // packageInformationOptions
            // 
            this.tlpMain.SetColumnSpan(this.packageInformationOptions, 2);
            this.packageInformationOptions.Location = new System.Drawing.Point(3, 271);
            this.packageInformationOptions.Name = "packageInformationOptions";
            this.packageInformationOptions.Size = new System.Drawing.Size(472, 104);
            this.packageInformationOptions.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Location = new System.Drawing.Point(3, 239);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 18);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Optional information";
            // 
            // ExeOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ExeOptions";
            this.Size = new System.Drawing.Size(478, 378);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRunExecutable.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private SelsaRen.Build.UI.Controls.Output.ErrorHandlingOption errorHandlingOption;
        private SelsaRen.Build.UI.Controls.Output.AdditionalPackageFiles additionalPackageFiles;
        private DevExpress.XtraEditors.CheckEdit ceRunExecutable;
        private SelsaRen.Build.UI.Controls.Output.UseNetCompressionOption useNetCompressionOption;
        private SelsaRen.Build.UI.Controls.Output.PackageOtherOption packageOtherOption;
        private SelsaRen.Build.UI.Controls.Output.PackageInformationOptions packageInformationOptions;
        private DevExpress.XtraEditors.LabelControl lblTitle;
    }
}
