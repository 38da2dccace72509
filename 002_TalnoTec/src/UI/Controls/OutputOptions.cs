/*
 * Shows the current project's output settings as three pages: general, package or project, and
 * version. The tab strip is hidden and a row of buttons selects the pages instead. LoadOptions
 * uses the project's output type to pick which of the first two pages is shown, then loads all
 * three child option controls; a reload flag shared with the general child guards it. SaveOptions
 * saves the children in a fixed order and stops at the first one that fails. Any change a child
 * reports marks this control dirty.
 */
#region Using directives

using System;
using Janus.Windows.UI.Tab;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.Properties;

#endregion

namespace SelsaRen.Build.UI.Controls
{
	/// <summary>
	/// Output options control
	/// </summary>
	internal class OutputOptions : SelsaRen.Common.UI.Controls.AxUserControl
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private UITab tabOptions;
        private Janus.Windows.UI.Tab.UITabPage tpGeneral;
        private Janus.Windows.UI.Tab.UITabPage tpPackageOptions;
        private Janus.Windows.UI.Tab.UITabPage tpVersion;
        private PackageOptions outputPackageOptions;
        private VersionNumberOption versionOptions;
        private OutputActionOptions outputGeneralOptions;
        private SelsaRen.Common.Metro.AxMetroButton btnGeneral;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private SelsaRen.Common.Metro.AxMetroButton btnVersion;
        private SelsaRen.Common.Metro.AxMetroButton btnPackageOptions;
        /// <summary>
        /// Starts true, so the first LoadOptions after construction does its work; LoadOptions
        /// clears it whether loading succeeds or not.
        /// </summary>
        private bool m_needReload = true;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates new instance of Output options
		/// </summary>
		public OutputOptions()
		{
			InitializeComponent();
		}

		#endregion

		#region Protected methods
		/// <summary>
		///  Apply language settings for UI 
		/// </summary>
		protected override void ApplyUILanguage()
		{
			base.ApplyUILanguage();

            // These indexes follow the order the pages are added in InitializeComponent: general,
            // package options, version.
            tabOptions.TabPages[0].Text = GuiStrings.General;
            tabOptions.TabPages[1].Text = GuiStrings.PackageOptions;
            tabOptions.TabPages[2].Text = GuiStrings.Version;
		}

		#endregion Protected methods

		#region Properties
        /// <summary>
        /// Returns current project
        /// </summary>
        public BuildProject Project
        {
            get
            {
                // Nothing is cached here; each access reads the project currently held by the main
                // form.
                return Forms.MainForm.Instance.Project;
            }
        }
        /// <summary>
        /// Specifies if Options need to be reloaded
        /// </summary>
        public bool NeedReload
        {
            get
            {
                // True if either this control or the general child still needs loading; the setter
                // writes the same value to both.
                return m_needReload || outputGeneralOptions.NeedReload;
            }
            set
            {
                outputGeneralOptions.NeedReload = m_needReload = value;
            }
        }
        
		/// <summary>
		/// Load options
		/// </summary>
        public void LoadOptions()
        {
            // Only this control's own flag is checked, so a pending reload on the general child
            // alone does not trigger loading here.
            if (!m_needReload)
                return;

            btnGeneral.Text = GuiStrings.General;
            btnVersion.Text = GuiStrings.Version;
            btnGeneral.ShowImage = false;
            btnPackageOptions.ShowImage = false;
            btnVersion.ShowImage = false;
            // The button row drives page selection, so the tab headers are hidden.
            tabOptions.ShowTabs = false;
            try
            {
                // With NuGet output the second button reads as package options; every other output
                // type gets the fixed text shown.
                btnPackageOptions.Text = Project.Options.OutputType == OutputType.NuGet ? GuiStrings.PackageOptions : "Project options";

                // NuGet and CSProject show the package/project page in place of the general page,
                // and every other type shows the general page. The version page and button are not
                // touched in either branch.
                if (Project.Options.OutputType == OutputType.NuGet || Project.Options.OutputType == OutputType.CSProject)
                {
                    tpPackageOptions.TabVisible = true;
                    btnPackageOptions.Visible = true;
                    btnPackageOptions.IsSelected = true;
                    tpGeneral.TabVisible = false;
                    btnGeneral.Visible = false;
                }
                else
                {
                    tpGeneral.TabVisible = true;
                    btnGeneral.Visible = true;
                    btnGeneral.IsSelected = true;
                    tpPackageOptions.TabVisible = false;
                    btnPackageOptions.Visible = false;
                }

                // All three children are loaded even when their page is hidden.
                outputGeneralOptions.LoadOptions();
                outputPackageOptions.LoadOptions(true);
                versionOptions.LoadOptions(true);
            }
            catch
            {
            }
            finally
            {
                // An exception from the project or any child load is swallowed here. The flag is
                // still cleared, so loading runs again only after NeedReload is set to true.
                m_needReload = false;
            }
        }

        /// <summary>
		/// Save options
		/// </summary>
		public bool SaveOptions(bool silentMode)
        {
            // Order is general, then package, then version. A false result returns at once, so
            // later children are not saved, while earlier saves stay in effect.
            if (!outputGeneralOptions.SaveOptions(silentMode))
                return false;

            if (!outputPackageOptions.SaveOptions(silentMode))
                return false;

            if (!versionOptions.SaveOptions(silentMode))
                return false;

            return true;
        }

		#endregion Properties



        /// <summary>
        /// Marks the control dirty when child options change
        /// </summary>
        private void ChildOptionsChanged()
        {
            SetDirty();
        }

        

		#region Event handlers

		/// <summary>
		/// Raised when control is loaded, subscribes to child options changes and loads options
		/// </summary>
		private void axOutputOptions_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
            // These handlers are attached at load time and skipped in the designer. Each child
            // change goes through ChildOptionsChanged to SetDirty.
            outputGeneralOptions.OptionsChanged += ChildOptionsChanged;
            outputPackageOptions.OptionsChanged += ChildOptionsChanged;
            versionOptions.OptionsChanged += ChildOptionsChanged;
            LoadOptions();            
		}

		#endregion

        private void btnGeneral_Click(object sender, EventArgs e)
        {
            // Selecting the page and marking the button happen together, so the button row mirrors
            // the hidden tab strip.
            tpGeneral.Selected = true;
            btnGeneral.IsSelected = true;
        }

        private void btnPackageOptions_Click(object sender, EventArgs e)
        {
            tpPackageOptions.Selected = true;
            btnPackageOptions.IsSelected = true;
        }

        private void btnVersion_Click(object sender, EventArgs e)
        {
            tpVersion.Selected = true;
            btnVersion.IsSelected = true;
        }

        #region Lifetime Management

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The designer container may be null when no components were registered.
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        #region Windows ControlAccessLevel generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabOptions = new Janus.Windows.UI.Tab.UITab();
            this.tpGeneral = new Janus.Windows.UI.Tab.UITabPage();
            this.outputGeneralOptions = new SelsaRen.Build.UI.Controls.OutputActionOptions();
            this.tpPackageOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.outputPackageOptions = new SelsaRen.Build.UI.Controls.PackageOptions();
            this.tpVersion = new Janus.Windows.UI.Tab.UITabPage();
            this.versionOptions = new SelsaRen.Build.UI.Controls.VersionNumberOption();
            this.btnGeneral = new SelsaRen.Common.Metro.AxMetroButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnVersion = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnPackageOptions = new SelsaRen.Common.Metro.AxMetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpPackageOptions.SuspendLayout();
            this.tpVersion.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabOptions.Location = new System.Drawing.Point(3, 53);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.tabOptions.Office2007CustomColor = System.Drawing.Color.White;
            this.tabOptions.PageBorder = Janus.Windows.UI.Tab.PageBorder.Flat;
            this.tabOptions.ShowFocusRectangle = false;
            this.tabOptions.Size = new System.Drawing.Size(866, 644);
            this.tabOptions.TabIndex = 0;
            this.tabOptions.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpGeneral,
            this.tpPackageOptions,
            this.tpVersion});
            this.tabOptions.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2007;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.outputGeneralOptions);
            this.tpGeneral.Location = new System.Drawing.Point(1, 21);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.tpGeneral.Size = new System.Drawing.Size(862, 620);
            this.tpGeneral.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tpGeneral.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.tpGeneral.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.tpGeneral.StateStyles.HotFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpGeneral.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpGeneral.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpGeneral.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpGeneral.StateStyles.SelectedFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
            this.tpGeneral.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpGeneral.TabStop = true;
            this.tpGeneral.Text = "General";
            // 
            // outputGeneralOptions
            // 
            this.outputGeneralOptions.AutoSize = true;
            this.outputGeneralOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputGeneralOptions.BackColor = System.Drawing.Color.White;
            this.outputGeneralOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputGeneralOptions.Location = new System.Drawing.Point(5, 10);
            this.outputGeneralOptions.Name = "outputGeneralOptions";
            this.outputGeneralOptions.NeedReload = true;
            this.outputGeneralOptions.Size = new System.Drawing.Size(852, 605);
            this.outputGeneralOptions.TabIndex = 0;
            // 
            // tpPackageOptions
            // 
            this.tpPackageOptions.Controls.Add(this.outputPackageOptions);
            this.tpPackageOptions.Location = new System.Drawing.Point(1, 21);
            this.tpPackageOptions.Name = "tpPackageOptions";
            this.tpPackageOptions.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
            this.tpPackageOptions.Size = new System.Drawing.Size(862, 620);
            this.tpPackageOptions.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tpPackageOptions.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.tpPackageOptions.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.tpPackageOptions.StateStyles.HotFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpPackageOptions.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpPackageOptions.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpPackageOptions.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpPackageOptions.StateStyles.SelectedFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
            this.tpPackageOptions.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpPackageOptions.TabStop = true;
            this.tpPackageOptions.Text = "Package options";
            // 
            // outputPackageOptions
            // 
            this.outputPackageOptions.AutoScroll = true;
            this.outputPackageOptions.AutoSize = true;
            this.outputPackageOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputPackageOptions.BackColor = System.Drawing.Color.White;
            this.outputPackageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputPackageOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.outputPackageOptions.Location = new System.Drawing.Point(5, 10);
            this.outputPackageOptions.MinimumSize = new System.Drawing.Size(650, 610);
            this.outputPackageOptions.Name = "outputPackageOptions";
            this.outputPackageOptions.Size = new System.Drawing.Size(852, 610);
            this.outputPackageOptions.TabIndex = 0;
            // 
            // tpVersion
            // 
            this.tpVersion.Controls.Add(this.versionOptions);
            this.tpVersion.Location = new System.Drawing.Point(1, 21);
            this.tpVersion.Name = "tpVersion";
            this.tpVersion.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.tpVersion.Size = new System.Drawing.Size(862, 620);
            this.tpVersion.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tpVersion.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.tpVersion.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.tpVersion.StateStyles.HotFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpVersion.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpVersion.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpVersion.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpVersion.StateStyles.SelectedFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
            this.tpVersion.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tpVersion.TabStop = true;
            this.tpVersion.Text = "Version";
            // 
            // versionOptions
            // 
            this.versionOptions.AutoSize = true;
            this.versionOptions.BackColor = System.Drawing.Color.White;
            this.versionOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.versionOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.versionOptions.Location = new System.Drawing.Point(5, 10);
            this.versionOptions.MaximumSize = new System.Drawing.Size(0, 131);
            this.versionOptions.MinimumSize = new System.Drawing.Size(245, 131);
            this.versionOptions.Name = "versionOptions";
            this.versionOptions.Size = new System.Drawing.Size(245, 131);
            this.versionOptions.TabIndex = 0;
            // 
            // btnGeneral
            // 
            this.btnGeneral.AutoSize = false;
            this.btnGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(213)))), ((int)(((byte)(242)))));
            this.btnGeneral.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGeneral.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnGeneral.IsSelected = true;
            this.btnGeneral.Location = new System.Drawing.Point(0, 0);
            this.btnGeneral.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnGeneral.ShowImage = true;
            this.btnGeneral.Size = new System.Drawing.Size(119, 34);
            this.btnGeneral.TabIndex = 2;
            this.btnGeneral.Text = "General";
            this.btnGeneral.ToolTip = null;
            this.btnGeneral.Click += new System.EventHandler(this.btnGeneral_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabOptions, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(872, 700);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.Controls.Add(this.btnVersion);
            this.panel1.Controls.Add(this.btnPackageOptions);
            this.panel1.Controls.Add(this.btnGeneral);
            this.panel1.Location = new System.Drawing.Point(3, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(866, 34);
            this.panel1.TabIndex = 6;
            // 
            // btnVersion
            // 
            this.btnVersion.AutoSize = false;
            this.btnVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnVersion.BackColor = System.Drawing.Color.Transparent;
            this.btnVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnVersion.Location = new System.Drawing.Point(238, 0);
            this.btnVersion.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnVersion.ShowImage = true;
            this.btnVersion.Size = new System.Drawing.Size(119, 34);
            this.btnVersion.TabIndex = 7;
            this.btnVersion.Text = "Version";
            this.btnVersion.ToolTip = null;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnPackageOptions
            // 
            this.btnPackageOptions.AutoSize = false;
            this.btnPackageOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPackageOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnPackageOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPackageOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPackageOptions.Location = new System.Drawing.Point(119, 0);
            this.btnPackageOptions.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnPackageOptions.Name = "btnPackageOptions";
            this.btnPackageOptions.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnPackageOptions.ShowImage = true;
            this.btnPackageOptions.Size = new System.Drawing.Size(119, 34);
            this.btnPackageOptions.TabIndex = 6;
            this.btnPackageOptions.Text = "Package options";
            this.btnPackageOptions.ToolTip = null;
            this.btnPackageOptions.Click += new System.EventHandler(this.btnPackageOptions_Click);
            // 
            // OutputOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OutputOptions";
            this.Size = new System.Drawing.Size(872, 700);
            this.Load += new System.EventHandler(this.axOutputOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.tpPackageOptions.ResumeLayout(false);
            this.tpPackageOptions.PerformLayout();
            this.tpVersion.ResumeLayout(false);
            this.tpVersion.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        
    }
}
