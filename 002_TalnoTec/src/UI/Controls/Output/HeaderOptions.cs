using System;
using DevExpress.XtraEditors;
using SelsaRen.Build.Properties;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Header of the created script (author, date and time, legal text) and its comments and print statements
    /// </summary>
    public class HeaderOptions : XtraUserControl
    {
        #region Fields

        private bool m_loaded;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CheckEdit ceHeader;
        private CheckEdit ceAuthor;
        private CheckEdit ceDateTime;
        private CheckEdit ceLegal;
        private CheckEdit ceComments;
        private CheckEdit cePrintStatements;
        private TextEdit txtAuthor;
        private TextEdit txtLegal;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public HeaderOptions()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public bool Header
        {
            get { return ceHeader.Checked; }
            set { ceHeader.Checked = value; }
        }

        public bool Author
        {
            get { return ceAuthor.Checked; }
            set { ceAuthor.Checked = value; }
        }

        public bool DateTime
        {
            get { return ceDateTime.Checked; }
            set { ceDateTime.Checked = value; }
        }

        public bool Legal
        {
            get { return ceLegal.Checked; }
            set { ceLegal.Checked = value; }
        }

        public bool Comments
        {
            get { return ceComments.Checked; }
            set { ceComments.Checked = value; }
        }

        public bool PrintStatements
        {
            get { return cePrintStatements.Checked; }
            set { cePrintStatements.Checked = value; }
        }

        public string AuthorText
        {
            get { return txtAuthor.Text; }
            set { txtAuthor.Text = value; }
        }

        public string LegalText
        {
            get { return txtLegal.Text; }
            set { txtLegal.Text = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks every header option
        /// </summary>
        public void CheckAll()
        {
            Header = Author = DateTime = Legal = Comments = PrintStatements = true;
        }

        /// <summary>
        /// Checks that the author and legal texts of the header are filled in
        /// </summary>
        /// <returns>True if a text is missing (the options are not valid)</returns>
        public bool CheckForEmptyHeaderTextEdit()
        {
            if (Header && Author && (string.IsNullOrEmpty(AuthorText) || AuthorText == GuiStrings.PackageAuthorTag))
            {
                MetroMessage.Info(this, GuiStrings.EmptyAuthorTextEdit);
                return true;
            }

            if (Header && Legal && (string.IsNullOrEmpty(LegalText) || LegalText == GuiStrings.PackageLegalTagInsert))
            {
                MetroMessage.Info(this, GuiStrings.EmptyLegalTextEdit);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the header options of the project
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Core.ProjectOptions options = MainForm.Instance.Project.Options;
            Header = options.IncludeHeader;
            Author = options.IncludeAuthor;
            DateTime = options.IncludeDateAndTime;
            Legal = options.IncludeLegal;
            Comments = options.IncludeComments;
            PrintStatements = options.IncludePrintStatements;
            AuthorText = options.Author;
            LegalText = options.Legal;
            m_loaded = true;
            UpdateEnabled();
        }

        /// <summary>
        /// Saves a changed option to the project
        /// </summary>
        private void Option_Changed(object sender, EventArgs e)
        {
            UpdateEnabled();
            if (!m_loaded)
            {
                return;
            }

            Core.ProjectOptions options = MainForm.Instance.Project.Options;
            options.IncludeHeader = Header;
            options.IncludeAuthor = Author;
            options.IncludeDateAndTime = DateTime;
            options.IncludeLegal = Legal;
            options.IncludeComments = Comments;
            options.IncludePrintStatements = PrintStatements;
            options.Author = AuthorText;
            options.Legal = LegalText;
        }

        private void UpdateEnabled()
        {
            ceAuthor.Enabled = ceDateTime.Enabled = ceLegal.Enabled = Header;
            txtAuthor.Enabled = Header && Author;
            txtLegal.Enabled = Header && Legal;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.ceHeader = new DevExpress.XtraEditors.CheckEdit();
            this.ceAuthor = new DevExpress.XtraEditors.CheckEdit();
            this.txtAuthor = new DevExpress.XtraEditors.TextEdit();
            this.ceDateTime = new DevExpress.XtraEditors.CheckEdit();
            this.ceLegal = new DevExpress.XtraEditors.CheckEdit();
            this.txtLegal = new DevExpress.XtraEditors.TextEdit();
            this.ceComments = new DevExpress.XtraEditors.CheckEdit();
            this.cePrintStatements = new DevExpress.XtraEditors.CheckEdit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.ceHeader, 0, 0);
            this.tlpMain.Controls.Add(this.ceAuthor, 0, 1);
            this.tlpMain.Controls.Add(this.txtAuthor, 1, 1);
            this.tlpMain.Controls.Add(this.ceDateTime, 0, 2);
            this.tlpMain.Controls.Add(this.ceLegal, 0, 3);
            this.tlpMain.Controls.Add(this.txtLegal, 1, 3);
            this.tlpMain.Controls.Add(this.ceComments, 0, 4);
            this.tlpMain.Controls.Add(this.cePrintStatements, 0, 5);
            this.tlpMain.SetColumnSpan(this.ceHeader, 2);
            this.tlpMain.SetColumnSpan(this.ceComments, 2);
            this.tlpMain.SetColumnSpan(this.cePrintStatements, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            // 
            // ceHeader
            // 
            this.ceHeader.Name = "ceHeader";
            this.ceHeader.Properties.Caption = "Include header";
            this.ceHeader.Size = new System.Drawing.Size(160, 20);
            this.ceHeader.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // ceAuthor
            // 
            this.ceAuthor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceAuthor.Name = "ceAuthor";
            this.ceAuthor.Properties.Caption = "Author";
            this.ceAuthor.Size = new System.Drawing.Size(90, 20);
            this.ceAuthor.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.TextChanged += new System.EventHandler(this.Option_Changed);
            // 
            // ceDateTime
            // 
            this.ceDateTime.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceDateTime.Name = "ceDateTime";
            this.ceDateTime.Properties.Caption = "Date and time";
            this.ceDateTime.Size = new System.Drawing.Size(110, 20);
            this.ceDateTime.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // ceLegal
            // 
            this.ceLegal.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceLegal.Name = "ceLegal";
            this.ceLegal.Properties.Caption = "Legal";
            this.ceLegal.Size = new System.Drawing.Size(90, 20);
            this.ceLegal.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // txtLegal
            // 
            this.txtLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLegal.Name = "txtLegal";
            this.txtLegal.TextChanged += new System.EventHandler(this.Option_Changed);
            // 
            // ceComments
            // 
            this.ceComments.Name = "ceComments";
            this.ceComments.Properties.Caption = "Include comments";
            this.ceComments.Size = new System.Drawing.Size(160, 20);
            this.ceComments.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // cePrintStatements
            // 
            this.cePrintStatements.Name = "cePrintStatements";
            this.cePrintStatements.Properties.Caption = "Include print statements";
            this.cePrintStatements.Size = new System.Drawing.Size(160, 20);
            this.cePrintStatements.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // HeaderOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "HeaderOptions";
            this.Size = new System.Drawing.Size(265, 153);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
