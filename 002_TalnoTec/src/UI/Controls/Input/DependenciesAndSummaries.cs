/*
 * Hosts a summaries page and a dependencies page in a borderless, fill-docked tab control, with
 * Summaries selected at start. Init and LoadOptions pass initialization on to both child controls.
 * A mouse-down handler records whether the press was a right-click on a page header, and the
 * page-changing handler reads that flag to cancel the switch, so a right-click on a tab never
 * changes the visible page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace SelsaRen.Build.UI.Controls.Input
{
    /// <summary>
    /// Contain references, dependencies and summaries
    /// </summary>
    public class DependenciesAndSummaries : XtraUserControl
    {
        /// <summary>
        /// Set by each mouse-down on the tab control and read by the next page-changing event; this
        /// pairing relies on the mouse-down arriving before the change it triggers.
        /// </summary>
        private bool m_cancelChange = false;

        private IContainer components;
        private XtraTabControl tabNavigation;
        private XtraTabPage tabDependencies;
        private Dependencies dependenciesDx1;
        private XtraTabPage tabSummaries;
        private Summaries summariesDx1;

        /// <summary>
        /// Constructor
        /// </summary>
        public DependenciesAndSummaries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init Dependencies and Summary controls
        /// </summary>
        public void Init()
        {
            summariesDx1.Init();
            dependenciesDx1.Init();
        }

        /// <summary>
        /// Shows the dependencies and summaries of the main form's catalog, which the older wizard passes
        /// </summary>
        /// <param name="catalog">The main form's catalog</param>
        internal void LoadOptions(SelsaRen.Build.Core.Catalog catalog)
        {
            // Reinitializes both child controls by calling Init.
            Init();
        }

        /// <summary>
        /// Event triggered on tab navigation mouse down
        /// Used for canceling the page change on right-click
        /// </summary>>
        ///
        /// <param name="sender">
        /// EventHandler sender parameter
        /// </param>
        ///
        /// <param name="e">
        /// EventHandler e parameter
        /// </param> 
        private void tabNavigation_MouseDown(object sender, MouseEventArgs e)
        {
            // Both tests must hold: a right-click on a header sets the flag, while a left-click on
            // a header or a right-click on the page body clears it.
            if (tabNavigation.CalcHitInfo(e.Location).HitTest == XtraTabHitTest.PageHeader && e.Button == MouseButtons.Right)
            {
                m_cancelChange = true;
            }
            else
            {
                m_cancelChange = false;
            }
        }

        /// <summary>
        /// Check if need to cancel page changes
        /// </summary>
        ///
        /// <param name="sender">
        /// EventHandler sender parameter
        /// </param>
        ///
        /// <param name="e">
        /// EventHandler e parameter
        /// </param>
        private void tabNavigation_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Copies the flag straight into Cancel, so a false flag lets the change go ahead.
            e.Cancel = m_cancelChange;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both event handlers are attached here, so they are active from construction onward.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabNavigation = new XtraTabControl();
            this.tabSummaries = new XtraTabPage();
            this.summariesDx1 = new Summaries();
            this.tabDependencies = new XtraTabPage();
            this.dependenciesDx1 = new Dependencies();
            ((ISupportInitialize)(this.tabNavigation)).BeginInit();
            this.tabNavigation.SuspendLayout();
            this.tabSummaries.SuspendLayout();
            this.tabDependencies.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabNavigation
            // 
            this.tabNavigation.BorderStyle = BorderStyles.NoBorder;
            this.tabNavigation.Dock = DockStyle.Fill;
            this.tabNavigation.Location = new Point(0, 0);
            this.tabNavigation.Margin = new Padding(0);
            this.tabNavigation.Name = "tabNavigation";
            this.tabNavigation.SelectedTabPage = this.tabSummaries;
            this.tabNavigation.Size = new Size(577, 333);
            this.tabNavigation.TabIndex = 0;
            this.tabNavigation.TabPages.AddRange(new XtraTabPage[] {
            this.tabSummaries,
            this.tabDependencies});
            this.tabNavigation.SelectedPageChanging += new TabPageChangingEventHandler(this.tabNavigation_SelectedPageChanging);
            this.tabNavigation.MouseDown += new MouseEventHandler(this.tabNavigation_MouseDown);
            // 
            // tabSummaries
            // 
            this.tabSummaries.Controls.Add(this.summariesDx1);
            this.tabSummaries.Margin = new Padding(0);
            this.tabSummaries.Name = "tabSummaries";
            this.tabSummaries.Size = new Size(575, 308);
            this.tabSummaries.Text = "Summaries";
            // 
            // summariesDx1
            // 
            this.summariesDx1.Dock = DockStyle.Fill;
            this.summariesDx1.Location = new Point(0, 0);
            this.summariesDx1.Margin = new Padding(3, 2, 3, 2);
            this.summariesDx1.Name = "summariesDx1";
            this.summariesDx1.Size = new Size(575, 308);
            this.summariesDx1.TabIndex = 0;
            // 
            // tabDependencies
            // 
            this.tabDependencies.Controls.Add(this.dependenciesDx1);
            this.tabDependencies.Margin = new Padding(0);
            this.tabDependencies.Name = "tabDependencies";
            this.tabDependencies.Size = new Size(575, 308);
            this.tabDependencies.Text = "Dependencies";
            // 
            // dependenciesDx1
            // 
            this.dependenciesDx1.Dock = DockStyle.Fill;
            this.dependenciesDx1.Location = new Point(0, 0);
            this.dependenciesDx1.Margin = new Padding(3, 2, 3, 2);
            this.dependenciesDx1.Name = "dependenciesDx1";
            this.dependenciesDx1.Size = new Size(575, 308);
            this.dependenciesDx1.TabIndex = 0;
            // 
            // DependenciesAndSummaries
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tabNavigation);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "DependenciesAndSummariesDx";
            this.Size = new Size(577, 333);
            ((ISupportInitialize)(this.tabNavigation)).EndInit();
            this.tabNavigation.ResumeLayout(false);
            this.tabSummaries.ResumeLayout(false);
            this.tabDependencies.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
