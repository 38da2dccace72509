/*
 * A WinForms user control that lays out a two-column grid of large buttons for help, support, the
 * product page, contacting the vendor, activation, update checks, the about dialog and sending
 * logs. Most buttons pass a fixed web address to OpenBrowser, which reports a failed start in a
 * message box instead of throwing. Activation state is read from Startup.BuildActivationManager.
 * After construction, load, and the about or activation dialog calls, UpdateActivationButtonState
 * raises OnActivationTrigger with true when the product is not runnable. Captions start as the
 * designer's English text and are replaced by GuiStrings values when ApplyUILanguage runs.
 */
using SelsaRen.Activation;
using SelsaRen.Activation.UI;
using SelsaRen.Build.Properties;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Util;
using SelsaRen.Common.Utils;
using SelsaRen.Common.UI.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SelsaRen.Build.UI.Controls
{
    public class MainWizzardResources : AxUserControl
    {
        /// <summary>
        /// Handlers receive true when the activation manager reports the product is not runnable,
        /// and false otherwise.
        /// </summary>
        public delegate void ActivationTrigger(bool evaluationExpired);

        #region Fields

        private const string LINK_TO_FAQ = "http://www.vendor.example/faqs/faqs_product.aspx";
        private const string LINK_TO_KNOWLEDGEBASE = "http://knowledgebase.vendor.example/category/product/";
        private const string LINK_TO_TROUBLESHOOTING = "http://ts.vendor.example/category/product/";
        private const string LINK_TO_TRAINING = "http://www.vendor.example/training.asp#Product";
        private const string LINK_TO_CONTACTUS = "http://www.vendor.example/comp_contact.aspx";
        private const string LINK_TO_SUPPORT = "http://www.vendor.example/support/";
        private const string LINK_TO_PRODUCT_PAGE = "http://www.vendor.example/sql_tools_product.aspx";
        private const string INTRODUCTION_HTM = "introduction.htm";
        #region Log
        /// <summary>
        /// File name given to the log archive attachment built from the logger's log folder.
        /// </summary>
        private const string LOG_ARCHIVE_NAME = "TalnoTecLog.zip";
        #endregion

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private AxMetroButton btnHelp;
        private AxMetroButton btnProductPage;
        private AxMetroButton btnSupportCenter;
        private AxMetroButton btnContactUs;
        private AxMetroButton btnActivate;
        private AxMetroButton btnGetUpdates;
        private AxMetroButton btnAbout;
        private AxMetroButton btnSendLogs;

        #endregion

        #region Events
        /// <summary>
        /// Raised only through UpdateActivationButtonState.
        /// </summary>
        public event ActivationTrigger OnActivationTrigger;
        #endregion

        #region Constructors
        public MainWizzardResources()
        {
            InitializeComponent();
            UpdateActivationButtonState();
        }
        #endregion

        #region Methods        
        /// <summary>
        /// The base call runs first, then every button caption is overwritten with its localized
        /// GuiStrings value.
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();
            btnAbout.Text = GuiStrings.About;
            btnContactUs.Text = GuiStrings.ContactUs;
            btnActivate.Text = GuiStrings.Activate;
            btnGetUpdates.Text = GuiStrings.GetUpdates;
            btnProductPage.Text = GuiStrings.ProductPage;
            btnSupportCenter.Text = GuiStrings.SupportCenter;
            btnSendLogs.Text = GuiStrings.SendLogs;
            btnHelp.Text = GuiStrings.Help;
        }

        private void AxResources_Load(object sender, EventArgs e)
        {
            UpdateActivationButtonState();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutForm.Show(null, Startup.BuildActivationManager, null);
            // Raises the trigger again after the dialog call returns, so subscribers see the
            // manager's current runnable state.
            UpdateActivationButtonState();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // When already activated, only an information message appears and the trigger is not
            // raised.
            if (Startup.BuildActivationManager.State == ActivationState.Activated)
            {
                MetroMessage.Info(this, "SelsaRen Build is already activated");
            }
            else
            {
                ActivationForm.Show(null, Startup.BuildActivationManager, null);
                UpdateActivationButtonState();
            }
        }

        private void btnContactUs_Click(object sender, EventArgs e)
        {
            OpenBrowser(LINK_TO_CONTACTUS);
        }

        private void btnGetUpdates_Click(object sender, EventArgs e)
        {
            // The cast selects the Form overload, passing no owner form.
            AutoUpdater.CheckForUpdates((Form)null);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OpenBrowser(LINK_TO_KNOWLEDGEBASE);
        }

        private void btnProductPage_Click(object sender, EventArgs e)
        {
            OpenBrowser(LINK_TO_PRODUCT_PAGE);
        }

        private void btnSendLogs_Click(object sender, EventArgs e)
        {
            // Produces the product name, the formatted version, then "Logs", formatted with the
            // current culture.
            String title = String.Format(CultureInfo.CurrentCulture, "{0} {1} Logs", ProductInfo.Instance.ProductName,
                ProductInfo.Instance.FormatVersion);
            // Points the mailer at the same folder that the attachment below is built from.
            LogMailer.DestinationFolder = Logger.LogFolder;
            // Handle supplies this control's window handle to the mailer.
            LogMailer.SendLogs(Handle, title, new Attachment(LOG_ARCHIVE_NAME, Logger.LogFolder, true));
        }

        private void btnSupportCenter_Click(object sender, EventArgs e)
        {
            OpenBrowser(LINK_TO_SUPPORT);
        }

        private void UpdateActivationButtonState()
        {
            // The runnable flag is negated: IsRunnable false gives evaluationExpired true. The
            // null-conditional call does nothing when no handler is subscribed.
            OnActivationTrigger?.Invoke(!Startup.BuildActivationManager.IsRunnable);
        }

        /// <summary>
        /// Opens browser with given url
        /// </summary>
        /// <param name="url">Web page URL</param>
        public static void OpenBrowser(string url)
        {
            try
            {
                // Passing a URL as the file name relies on shell execution to open it in the
                // default browser.
                Process.Start(url);
            }
            catch (SystemException ex)
            {
                // Only SystemException is caught; it is shown to the user and not rethrown.
                MetroMessage.Exception(ex);
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on explicit disposal and only when the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two 50% columns. Buttons are placed by column and row: Help and Send logs in row 1,
        /// Support center and Product page in row 2, Activate and Get updates in row 4, Contact us
        /// in row 5, About in row 7. The percent-sized rows act as spacers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWizzardResources));
            this.tlpMain = new TableLayoutPanel();
            this.btnActivate = new AxMetroButton();
            this.btnContactUs = new AxMetroButton();
            this.btnGetUpdates = new AxMetroButton();
            this.btnHelp = new AxMetroButton();
            this.btnProductPage = new AxMetroButton();
            this.btnSupportCenter = new AxMetroButton();
            this.btnSendLogs = new AxMetroButton();
            this.btnAbout = new AxMetroButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.btnActivate, 0, 4);
            this.tlpMain.Controls.Add(this.btnContactUs, 0, 5);
            this.tlpMain.Controls.Add(this.btnGetUpdates, 1, 4);
            this.tlpMain.Controls.Add(this.btnHelp, 0, 1);
            this.tlpMain.Controls.Add(this.btnProductPage, 1, 2);
            this.tlpMain.Controls.Add(this.btnSupportCenter, 0, 2);
            this.tlpMain.Controls.Add(this.btnSendLogs, 1, 1);
            this.tlpMain.Controls.Add(this.btnAbout, 0, 7);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 5);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(536, 437);
            this.tlpMain.TabIndex = 0;
            // 
            // btnActivate
            // 
            this.btnActivate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnActivate.BackColor = Color.Transparent;
            this.btnActivate.Dock = DockStyle.Fill;
            this.btnActivate.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.LargeFont = true;
            this.btnActivate.Location = new Point(24, 192);
            this.btnActivate.Margin = new Padding(24, 6, 12, 6);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.ShowImage = true;
            this.btnActivate.Size = new Size(232, 52);
            this.btnActivate.TabIndex = 7;
            this.btnActivate.Text = "Activate";
            this.btnActivate.TitleImage = ((Image)(resources.GetObject("btnActivate.TitleImage")));
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // btnContactUs
            // 
            this.btnContactUs.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnContactUs.BackColor = Color.Transparent;
            this.btnContactUs.Dock = DockStyle.Fill;
            this.btnContactUs.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnContactUs.LargeFont = true;
            this.btnContactUs.Location = new Point(24, 256);
            this.btnContactUs.Margin = new Padding(24, 6, 12, 6);
            this.btnContactUs.Name = "btnContactUs";
            this.btnContactUs.ShowImage = true;
            this.btnContactUs.Size = new Size(232, 52);
            this.btnContactUs.TabIndex = 6;
            this.btnContactUs.Text = "Contact us";
            this.btnContactUs.TitleImage = ((Image)(resources.GetObject("btnContactUs.TitleImage")));
            this.btnContactUs.Click += new EventHandler(this.btnContactUs_Click);
            // 
            // btnGetUpdates
            // 
            this.btnGetUpdates.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnGetUpdates.BackColor = Color.Transparent;
            this.btnGetUpdates.Dock = DockStyle.Fill;
            this.btnGetUpdates.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGetUpdates.LargeFont = true;
            this.btnGetUpdates.Location = new Point(280, 192);
            this.btnGetUpdates.Margin = new Padding(12, 6, 24, 6);
            this.btnGetUpdates.Name = "btnGetUpdates";
            this.btnGetUpdates.ShowImage = true;
            this.btnGetUpdates.Size = new Size(232, 52);
            this.btnGetUpdates.TabIndex = 8;
            this.btnGetUpdates.Text = "Get updates";
            this.btnGetUpdates.TitleImage = ((Image)(resources.GetObject("btnGetUpdates.TitleImage")));
            this.btnGetUpdates.Click += new EventHandler(this.btnGetUpdates_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnHelp.BackColor = Color.Transparent;
            this.btnHelp.Dock = DockStyle.Fill;
            this.btnHelp.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.LargeFont = true;
            this.btnHelp.Location = new Point(24, 35);
            this.btnHelp.Margin = new Padding(24, 6, 12, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ShowImage = true;
            this.btnHelp.Size = new Size(232, 52);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "Help";
            this.btnHelp.TitleImage = ((Image)(resources.GetObject("btnHelp.TitleImage")));
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnProductPage
            // 
            this.btnProductPage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnProductPage.BackColor = Color.Transparent;
            this.btnProductPage.Dock = DockStyle.Fill;
            this.btnProductPage.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnProductPage.LargeFont = true;
            this.btnProductPage.Location = new Point(280, 99);
            this.btnProductPage.Margin = new Padding(12, 6, 24, 6);
            this.btnProductPage.Name = "btnProductPage";
            this.btnProductPage.ShowImage = true;
            this.btnProductPage.Size = new Size(232, 52);
            this.btnProductPage.TabIndex = 4;
            this.btnProductPage.Text = "Product page";
            this.btnProductPage.TitleImage = ((Image)(resources.GetObject("btnProductPage.TitleImage")));
            this.btnProductPage.Click += new EventHandler(this.btnProductPage_Click);
            // 
            // btnSupportCenter
            // 
            this.btnSupportCenter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSupportCenter.BackColor = Color.Transparent;
            this.btnSupportCenter.Dock = DockStyle.Fill;
            this.btnSupportCenter.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSupportCenter.LargeFont = true;
            this.btnSupportCenter.Location = new Point(24, 99);
            this.btnSupportCenter.Margin = new Padding(24, 6, 12, 6);
            this.btnSupportCenter.Name = "btnSupportCenter";
            this.btnSupportCenter.ShowImage = true;
            this.btnSupportCenter.Size = new Size(232, 52);
            this.btnSupportCenter.TabIndex = 5;
            this.btnSupportCenter.Text = "Support center";
            this.btnSupportCenter.TitleImage = ((Image)(resources.GetObject("btnSupportCenter.TitleImage")));
            this.btnSupportCenter.Click += new EventHandler(this.btnSupportCenter_Click);
            // 
            // btnSendLogs
            // 
            this.btnSendLogs.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSendLogs.BackColor = Color.Transparent;
            this.btnSendLogs.Dock = DockStyle.Fill;
            this.btnSendLogs.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendLogs.LargeFont = true;
            this.btnSendLogs.Location = new Point(280, 35);
            this.btnSendLogs.Margin = new Padding(12, 6, 24, 6);
            this.btnSendLogs.Name = "btnSendLogs";
            this.btnSendLogs.ShowImage = true;
            this.btnSendLogs.Size = new Size(232, 52);
            this.btnSendLogs.TabIndex = 10;
            this.btnSendLogs.Text = "Send logs";
            this.btnSendLogs.TitleImage = ((Image)(resources.GetObject("btnSendLogs.TitleImage")));
            this.btnSendLogs.Click += new EventHandler(this.btnSendLogs_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnAbout.BackColor = Color.Transparent;
            this.btnAbout.Dock = DockStyle.Fill;
            this.btnAbout.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAbout.LargeFont = true;
            this.btnAbout.Location = new Point(24, 349);
            this.btnAbout.Margin = new Padding(24, 6, 12, 6);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ShowImage = true;
            this.btnAbout.Size = new Size(232, 52);
            this.btnAbout.TabIndex = 9;
            this.btnAbout.Text = "About";
            this.btnAbout.TitleImage = ((Image)(resources.GetObject("btnAbout.TitleImage")));
            this.btnAbout.Click += new EventHandler(this.btnAbout_Click);
            // 
            // MainWizzardResources
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.Controls.Add(this.tlpMain);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainWizzardResources";
            this.Padding = new Padding(0, 5, 0, 0);
            this.Size = new Size(536, 442);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
