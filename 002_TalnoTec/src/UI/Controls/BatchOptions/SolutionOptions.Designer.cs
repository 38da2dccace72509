namespace SelsaRen.Build.UI.Controls.BatchOptions
{
    partial class SolutionOptions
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
            this.ceOpenProjectInVisualStudio = new DevExpress.XtraEditors.CheckEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.projectFileFormatOption = new SelsaRen.Build.UI.Controls.Output.ProjectFileFormatOption();
            this.errorHandlingOption = new SelsaRen.Build.UI.Controls.Output.ErrorHandlingOption();
            this.useNetCompressionOption = new SelsaRen.Build.UI.Controls.Output.UseNetCompressionOption();
            this.packageOtherOption = new SelsaRen.Build.UI.Controls.Output.PackageOtherOption();
            this.packageInformationOptions = new SelsaRen.Build.UI.Controls.Output.PackageInformationOptions();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenProjectInVisualStudio.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.projectFileFormatOption, 0, 0);
            this.tlpMain.Controls.Add(this.errorHandlingOption, 0, 1);
            this.tlpMain.Controls.Add(this.useNetCompressionOption, 1, 1);
            this.tlpMain.Controls.Add(this.packageOtherOption, 0, 2);
            this.tlpMain.Controls.Add(this.packageInformationOptions, 0, 5);
            this.tlpMain.Controls.Add(this.lblTitle, 0, 4);
            this.tlpMain.Controls.Add(this.ceOpenProjectInVisualStudio, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(491, 418);
            this.tlpMain.TabIndex = 0;
            // 
            // ceOpenProjectInVisualStudio
            // 
            this.ceOpenProjectInVisualStudio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpMain.SetColumnSpan(this.ceOpenProjectInVisualStudio, 2);
            this.ceOpenProjectInVisualStudio.Location = new System.Drawing.Point(15, 238);
            this.ceOpenProjectInVisualStudio.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceOpenProjectInVisualStudio.Name = "ceOpenProjectInVisualStudio";
            this.ceOpenProjectInVisualStudio.Properties.Caption = "Open project in Visual Studio";
            this.ceOpenProjectInVisualStudio.Size = new System.Drawing.Size(273, 19);
            this.ceOpenProjectInVisualStudio.TabIndex = 5;
            this.ceOpenProjectInVisualStudio.CheckedChanged += new System.EventHandler(this.ceOpenProjectInVisualStudio_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Location = new System.Drawing.Point(3, 279);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 18);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Optional information";
            // 
            // projectFileFormatOption
            // 
            this.tlpMain.SetColumnSpan(this.projectFileFormatOption, 2);
            this.projectFileFormatOption.Location = new System.Drawing.Point(3, 3);
            this.projectFileFormatOption.Name = "projectFileFormatOption";
            this.projectFileFormatOption.Size = new System.Drawing.Size(433, 50);
            this.projectFileFormatOption.TabIndex = 0;
            // 
            // errorHandlingOption
            // 
            this.errorHandlingOption.Location = new System.Drawing.Point(3, 59);
            this.errorHandlingOption.Name = "errorHandlingOption";
            this.errorHandlingOption.Size = new System.Drawing.Size(158, 111);
            this.errorHandlingOption.TabIndex = 1;
            // 
            // useNetCompressionOption
            // 
            this.useNetCompressionOption.Location = new System.Drawing.Point(248, 59);
            this.useNetCompressionOption.Name = "useNetCompressionOption";
            this.useNetCompressionOption.Size = new System.Drawing.Size(159, 49);
            this.useNetCompressionOption.TabIndex = 2;
            // 
            // packageOtherOption
            // 
            this.tlpMain.SetColumnSpan(this.packageOtherOption, 2);
            this.packageOtherOption.Location = new System.Drawing.Point(3, 176);
            this.packageOtherOption.Name = "packageOtherOption";
            this.packageOtherOption.Size = new System.Drawing.Size(433, 49);
            this.packageOtherOption.TabIndex = 3;
            // 
            // packageInformationOptions
            // 
            this.tlpMain.SetColumnSpan(this.packageInformationOptions, 2);
            this.packageInformationOptions.Location = new System.Drawing.Point(3, 311);
            this.packageInformationOptions.Name = "packageInformationOptions";
            this.packageInformationOptions.Size = new System.Drawing.Size(485, 107);
            this.packageInformationOptions.TabIndex = 6;
            // 
            // SolutionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "SolutionOptions";
            this.Size = new System.Drawing.Size(491, 418);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenProjectInVisualStudio.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private SelsaRen.Build.UI.Controls.Output.ProjectFileFormatOption projectFileFormatOption;
        private SelsaRen.Build.UI.Controls.Output.ErrorHandlingOption errorHandlingOption;
        private SelsaRen.Build.UI.Controls.Output.UseNetCompressionOption useNetCompressionOption;
        private SelsaRen.Build.UI.Controls.Output.PackageOtherOption packageOtherOption;
        private DevExpress.XtraEditors.CheckEdit ceOpenProjectInVisualStudio;
        private SelsaRen.Build.UI.Controls.Output.PackageInformationOptions packageInformationOptions;
        private DevExpress.XtraEditors.LabelControl lblTitle;
    }
}
