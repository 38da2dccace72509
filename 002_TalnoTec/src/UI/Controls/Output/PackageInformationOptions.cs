using System;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;

using SelsaRen.Build.Core;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;

using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.API.Native;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    /// <summary>
    /// Package information options: author, company, legal text, comments
    /// and a package name template built from placeholders.
    /// </summary>
    public partial class PackageInformationOptions : XtraUserControl
    {
        #region Field members
        /// <summary>
        /// Active skin
        /// </summary>
        public Skin currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
        #endregion

        #region Constructor

        /// <summary>
        /// Default class constructor
        /// </summary>
        public PackageInformationOptions()
        {
            // The designer creates the controls and wires the CheckedChanged, Enter, Leave, Click
            // and TextChanged handlers, so they are already live while ApplyUiSettings below sets
            // texts and check states.
            InitializeComponent();
            SetIcons();

            // These two handlers are attached here rather than in the designer; each turns a typed
            // (c) into the © sign.
            txtCompany.TextChanged += TxtCompany_TextChanged;
            txtLegal.TextChanged += TxtLegal_TextChanged;
            // If ApplyUiSettings throws, for example when MainForm.Instance is not yet set, the
            // exception is swallowed and the next line is skipped, so Instance keeps whatever it
            // held before, possibly null.
            try
            {
                ApplyUiSettings();
                Instance = this;
            }
            catch { }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets PackageInformationOptions instance
        /// </summary>
        public static PackageInformationOptions Instance
        { get; private set; }

        /// <summary>
        /// Get page sample
        /// </summary>
        private string Preview
        {
            // Wraps the read-only preview editor; UpdatePreview is the code that writes it.
            get => txtPreview.Text;
            set => txtPreview.Text = value;
        }

        /// <summary>
        /// Gets active project
        /// </summary>
        private SelsaRen.Build.Core.BuildProject Project
        {
            // Read on every access rather than cached, so each binding made in InterfaceChanged
            // targets whichever project MainForm holds at that moment.
            get => MainForm.Instance.Project;
        }

        /// <summary>
        /// Get project template name
        /// </summary>
        private string Template
        {
            // The raw template, placeholders included, as the plain text of the rich editor;
            // setting it raises txtPackageName_TextChanged, which recolours the tags and refreshes
            // the preview.
            get => txtPackageName.Text;
            set => txtPackageName.Text = value;
        }
        #endregion

        #region Methods

        /// <summary>
        /// 'Revert to default' option
        /// </summary>
        public void ApplyDefaultSettings()
        {
            // Unchecking a box that was checked raises InterfaceChanged, which clears that
            // editor's binding and sets the matching Include option to false before the texts are
            // reset below; the package name box is left unchanged.
            ceAuthor.Checked = false;
            ceCompany.Checked = false;
            ceLegal.Checked = false;
            ceComments.Checked = false;

            // With no binding left on these editors, the placeholder strings are shown without
            // being written into the project options.
            txtAuthor.Text = GuiStrings.PackageAuthorTag;
            txtCompany.Text = GuiStrings.PackageCopyrightTag;
            txtLegal.Text = GuiStrings.PackageLegalTagInsert;
            txtComments.Text = GuiStrings.PackageCommentsTag;
        }

        /// <summary>
        /// Checks package checkboxes' text properties
        /// </summary>
        /// <returns>True if something is missing(===start cheking again).
        /// False everything is in order and we can proceed</returns>
        public bool CheckForEmptyTextEdit()
        {
            // Returns true at the first failing check, so one message appears per call, in the
            // order author, legal, company, comments, package name. A checked field fails when its
            // text is empty or still equals its placeholder string, which the Leave handlers
            // restore whenever a field is left empty.
            if ((ceAuthor.Checked && string.IsNullOrEmpty(txtAuthor.Text) ||
                 (ceAuthor.Checked && txtAuthor.Text == GuiStrings.PackageAuthorTag)))
            {
                MetroMessage.Info(this, GuiStrings.EmptyAuthorTextEdit);
                return true;
            }

            if ((ceLegal.Checked && string.IsNullOrEmpty(txtLegal.Text) ||
                 ceLegal.Checked && txtLegal.Text == GuiStrings.PackageLegalTagInsert))
            {
                MetroMessage.Info(this, GuiStrings.EmptyLegalTextEdit);
                return true;
            }

            if (ceCompany.Checked && string.IsNullOrEmpty(txtCompany.Text) ||
                 (ceCompany.Checked && txtCompany.Text == GuiStrings.PackageCopyrightTag))
            {
                MetroMessage.Info(this, GuiStrings.EmptyCompanyTextEdit);
                return true;
            }

            if (ceComments.Checked && string.IsNullOrEmpty(txtComments.Text) ||
                 (ceComments.Checked && txtComments.Text == GuiStrings.PackageCommentsTag))
            {
                MetroMessage.Info(this, GuiStrings.EmptyCommentsTextEdit);
                return true;
            }

            // The package name only fails when empty; its DefaultPackageName text passes.
            if (cePackageName.Checked && string.IsNullOrEmpty(txtPackageName.Text))
            {
                MetroMessage.Info(this, GuiStrings.EmptyAppName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hides textboxes and placeholder(tags) buttons
        /// </summary>
        public void HideControls()
        {
            // Hides the package name row, the preview and the four placeholder buttons; the
            // author, company, legal and comments rows stay visible.
            cePackageName.Visible = false;
            txtPackageName.Visible = false;
            txtPreview.Visible = false;
            btnDatabase.Visible = false;
            btnServer.Visible = false;
            btnTime.Visible = false;
            btnDate.Visible = false;
        }

        /// <summary>
        /// Sets the colors of the package preview and the package name editor
        /// </summary>
        public void setPackageInformationNameColor()
        {
            // Looks the skin up afresh instead of using currentSkin, so a look-and-feel change
            // made after construction is picked up.
            var baseSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            var editorForegroundColor = baseSkin.TranslateColor(SystemColors.Window);
            // txtPreview is disabled in the designer, so its text is drawn with the
            // AppearanceDisabled colours; this maps the window text colour through the skin.
            txtPreview.Properties.AppearanceDisabled.ForeColor = baseSkin.TranslateColor(SystemColors.WindowText);
            txtPreview.ResetBackColor();
            txtPreview.BackColor = baseSkin.BaseColor;
            // The rich editor's background comes from its document page rather than its BackColor,
            // so the skin's translated window colour is applied there.
            txtPackageName.Document.SetPageBackground(editorForegroundColor, true);
         }

        /// <summary>
        /// Set controls text, default values and if to(not) use default filler
        /// </summary>
        void ApplyUiSettings()
        {
            #region Caption
            ceAuthor.Text = GuiStrings.Author;
            ceCompany.Text = GuiStrings.Copyright;
            ceLegal.Text = GuiStrings.Legal;
            ceComments.Text = GuiStrings.Comments2dts;
            cePackageName.Text = GuiStrings.Package;
            #endregion

            #region Tooltips
            ceAuthor.ToolTip = Tooltips.AuthorDesc;
            ceCompany.ToolTip = Tooltips.CompanyDesc;
            ceLegal.ToolTip = Tooltips.PackLegalDesc;
            ceComments.ToolTip = Tooltips.CommentsPackDesc;
            cePackageName.ToolTip = Tooltips.ApplicationNameDesc;
            #endregion

            #region TextEdit's default values
            // Placeholder strings shown in grey; the check boxes set at the end of this method may
            // bind these editors to the project options. Setting txtPackageName.Text raises
            // txtPackageName_TextChanged and so UpdatePreview.
            txtAuthor.Text = GuiStrings.PackageAuthorTag;
            txtCompany.Text = GuiStrings.PackageCopyrightTag;
            txtLegal.Text = GuiStrings.PackageLegalTagInsert;
            txtComments.Text = GuiStrings.PackageCommentsTag;
            txtPackageName.Text = GuiStrings.DefaultPackageName;
            #endregion

            #region Text (fill) color
            txtAuthor.ForeColor = SystemColors.GrayText;
            txtCompany.ForeColor = SystemColors.GrayText;
            txtLegal.ForeColor = SystemColors.GrayText;
            txtComments.ForeColor = SystemColors.GrayText;
            txtPackageName.ForeColor = SystemColors.GrayText;
            #endregion

            #region Other things
            txtPreview.ReadOnly = true;
            // currentSkin was captured when the field was initialised, so this colour reflects the
            // skin active at construction time.
            txtPreview.Properties.AppearanceDisabled.ForeColor = currentSkin.TranslateColor(SystemColors.WindowText);
            #endregion

            #region Tags
            // TagButton_Click appends the Tag of the clicked button, so these strings are the
            // tokens written into the template and later coloured as spans between % signs.
            btnServer.Tag = "%Server%";
            btnDatabase.Tag = "%Database%";
            btnTime.Tag = "%Time%";
            btnDate.Tag = "%Date%";
            #endregion

            #region Checkboxes
            // Done last so that CheckedChanged, raised for each box that becomes checked, binds
            // its editor after the placeholders above are in place; a box left unchecked keeps its
            // placeholder and raises nothing.
            ceAuthor.Checked = MainForm.Instance.Project.Options.IncludePackageAuthor;
            ceCompany.Checked = MainForm.Instance.Project.Options.IncludePackageCopyright;
            ceLegal.Checked = MainForm.Instance.Project.Options.IncludePackageLegal;
            ceComments.Checked = MainForm.Instance.Project.Options.IncludePackageComments;
            cePackageName.Checked = MainForm.Instance.Project.Options.IncludePackageAppName;
            #endregion
        }

        /// <summary>
        /// Checkbox default values, text color and (un)checked event
        /// </summary>
        void InterfaceChanged(object sender, EventArgs e)
        {
            // The cast assumes a CheckEdit sender; the designer attaches this handler only to the
            // five check boxes.
            if (!(sender as CheckEdit).Checked)
            {
                if (sender.Equals(ceAuthor))
                {
                    if (!string.IsNullOrEmpty(txtAuthor.Text))
                        txtAuthor.ForeColor = SystemColors.GrayText;

                    // Clearing the binding first means the placeholder assigned below is not
                    // pushed into Project.Options.PackageAuthor, and a later check can add the
                    // EditValue binding again, which WinForms rejects while that property is
                    // already bound. The company, legal and comments branches follow the same
                    // steps with their own option properties.
                    txtAuthor.DataBindings.Clear();
                    txtAuthor.EditValue = null;
                    txtAuthor.Text = GuiStrings.PackageAuthorTag;
                    MainForm.Instance.Project.Options.IncludePackageAuthor = false;
                }
                else if (sender.Equals(ceCompany))
                {
                    if (!string.IsNullOrEmpty(txtCompany.Text))
                        txtCompany.ForeColor = SystemColors.GrayText;

                    txtCompany.DataBindings.Clear();
                    txtCompany.EditValue = null;
                    txtCompany.Text = GuiStrings.PackageCopyrightTag;
                    MainForm.Instance.Project.Options.IncludePackageCopyright = false;
                }
                else if (sender.Equals(ceLegal))
                {
                    if (!string.IsNullOrEmpty(txtLegal.Text))
                        txtLegal.ForeColor = SystemColors.GrayText;

                    txtLegal.DataBindings.Clear();
                    txtLegal.EditValue = null;
                    txtLegal.Text = GuiStrings.PackageLegalTagInsert;
                    MainForm.Instance.Project.Options.IncludePackageLegal = false;
                }
                else if (sender.Equals(ceComments))
                {
                    if (!string.IsNullOrEmpty(txtComments.Text))
                        txtComments.ForeColor = SystemColors.GrayText;

                    txtComments.DataBindings.Clear();
                    txtComments.EditValue = null;
                    txtComments.Text = GuiStrings.PackageCommentsTag;
                    MainForm.Instance.Project.Options.IncludePackageComments = false;
                }
                else if (sender.Equals(cePackageName))
                {
                    // Clearing and then setting the default raises txtPackageName_TextChanged
                    // twice, each time refreshing the preview and the tag colours; unlike the
                    // other fields there is no binding to drop.
                    txtPackageName.Text = string.Empty;
                    txtPackageName.ForeColor  = SystemColors.GrayText;
                    txtPackageName.Text = GuiStrings.DefaultPackageName;
                    MainForm.Instance.Project.Options.IncludePackageAppName = false;
                }
            }
            else
            {
                if (sender.Equals(ceAuthor))
                {
                    txtAuthor.ReadOnly = false;
                    // Binding with OnPropertyChanged writes each change of EditValue into
                    // Project.Options.PackageAuthor; the three branches below do the same for
                    // PackageCopyright, PackageLegal and PackageComments.
                    txtAuthor.DataBindings.Add("EditValue", Project.Options, "PackageAuthor", false, DataSourceUpdateMode.OnPropertyChanged);
                    // Text still equal to the placeholder stays grey; other text keeps its current
                    // colour.
                    if (txtAuthor.Text == GuiStrings.PackageAuthorTag)
                        txtAuthor.ForeColor = SystemColors.GrayText;

                    MainForm.Instance.Project.Options.IncludePackageAuthor = true;
                }
                else if (sender.Equals(ceCompany))
                {
                    txtCompany.ReadOnly = false;
                    txtCompany.DataBindings.Add("EditValue", Project.Options, "PackageCopyright", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (txtCompany.Text == GuiStrings.PackageCopyrightTag)
                        txtCompany.ForeColor =  SystemColors.GrayText;

                    MainForm.Instance.Project.Options.IncludePackageCopyright = true;
                }
                else if (sender.Equals(ceLegal))
                {
                    txtLegal.ReadOnly = false;
                    txtLegal.DataBindings.Add("EditValue", Project.Options, "PackageLegal", false, DataSourceUpdateMode.OnPropertyChanged);

                    if (txtLegal.Text == GuiStrings.PackageLegalTagInsert)
                        txtLegal.ForeColor = SystemColors.GrayText;

                    MainForm.Instance.Project.Options.IncludePackageLegal = true;
                }
                else if (sender.Equals(ceComments))
                {
                    txtComments.ReadOnly = false;
                    txtComments.DataBindings.Add("EditValue", Project.Options, "PackageComments", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (txtComments.Text == GuiStrings.PackageCommentsTag)
                        txtComments.ForeColor = SystemColors.GrayText;

                    MainForm.Instance.Project.Options.IncludePackageComments = true;
                }
                else if (sender.Equals(cePackageName))
                {
                    // The package name has no data binding; checking resets the template to
                    // DefaultPackageName and switches its colour from grey to the skin's base
                    // colour.
                    txtPackageName.ReadOnly = false;
                    txtPackageName.Text = GuiStrings.DefaultPackageName;
                    MainForm.Instance.Project.Options.IncludePackageAppName = true;
                    txtPackageName.ForeColor = currentSkin.BaseColor;
                }
            }
        }

        /// <summary>
        /// Load package information options
        /// </summary>
        void LoadOptions()
        {
            // Binds the preview editor's EditValue to PackageAppName; in this class it is the only
            // binding made on txtPreview, the others being added in InterfaceChanged.
            txtPreview.DataBindings.Add("EditValue", Project.Options, "PackageAppName", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Sets buttons icon
        /// </summary>
        private void SetIcons()
        {
            btnDate.ImageOptions.Image = SelsaRen.Common.UI.Icons.calendar.Small();
            btnTime.ImageOptions.Image = SelsaRen.Common.UI.Icons.time_countdown.Small();
            btnServer.ImageOptions.Image = SelsaRen.Common.UI.Icons.image.Small();
            btnDatabase.ImageOptions.Image = SelsaRen.Common.UI.Icons.database.Small();
        }

        /// <summary>
        /// Package name placeholder buttons
        /// </summary>
        void TagButton_Click(object sender, EventArgs e)
        {
            // The clicked button's Tag, set in ApplyUiSettings, is the token to append;
            // insertPoint holds the template length before the append and is used afterwards to
            // place the caret.
            SimpleButton btn = sender as SimpleButton;

            int insertPoint = 0;

            insertPoint = Template.Length;

            if (insertPoint == 0)
            {
                // Empty template: the tag becomes the whole text, e.g. %Date%, and the range
                // starting at 0 over its 6 characters is coloured directly.
                if (string.IsNullOrEmpty(Template))
                {
                    txtPackageName.Text = txtPackageName.Text.Insert(txtPackageName.Text.Length, btn.Tag.ToString());
                    DocumentRange range = txtPackageName.Document.CreateRange(0, btn.Tag.ToString().Length);
                    CharacterProperties cp = txtPackageName.Document.BeginUpdateCharacters(range);
                    cp.ForeColor = Color.FromArgb(77, 130, 184);
                    txtPackageName.Document.EndUpdateCharacters(cp);
                }
                else
                {
                    txtPackageName.Text = txtPackageName.Text.Insert(txtPackageName.Text.Length, $"{btn.Tag}_");
                    var word = txtPackageName.Text.ToList();
                    for (int i = 0; i < txtPackageName.Text.Length; i++)
                    {
                        if (word[i] == '%')
                        {
                            for (int j = i + 1; j < txtPackageName.Text.Length; j++)
                            {
                                if (word[j] == '%')
                                {
                                    DocumentRange txtRange = txtPackageName.Document.CreateRange(i, (txtPackageName.Text.Substring(i, j - i + 1).Length));

                                    CharacterProperties cp = txtPackageName.Document.BeginUpdateCharacters(txtRange);
                                    cp.ForeColor = Color.FromArgb(77, 130, 184);
                                    txtPackageName.Document.EndUpdateCharacters(cp);

                                    i = j + 1;
                                    break;
                                }
                                j++;
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-empty template: an underscore separates the new tag, e.g. %Server% becomes
                // %Server%_%Date%. The scan then finds each % and a later closing % and colours
                // that span; for %Server% the range starts at 0 with length j - i + 1 = 8.
                txtPackageName.Text = txtPackageName.Text.Insert(txtPackageName.Text.Length, $"_{btn.Tag}");
                var word = txtPackageName.Text.ToList();
                for (int i = 0; i < txtPackageName.Text.Length; i++)
                {
                    if (word[i] == '%')
                    {
                        for (int j = i + 1; j < txtPackageName.Text.Length; j++)
                        {
                            if (word[j] == '%')
                            {
                                DocumentRange txtRange = txtPackageName.Document.CreateRange(i, (txtPackageName.Text.Substring(i, j - i + 1).Length));

                                CharacterProperties cp = txtPackageName.Document.BeginUpdateCharacters(txtRange);
                                cp.ForeColor = Color.FromArgb(77, 130, 184);
                                txtPackageName.Document.EndUpdateCharacters(cp);

                                i = j + 1;
                                break;
                            }
                            j++;
                        }
                    }
                }
            }

            // Places the caret after the appended text: for %Server% (length 8) followed by
            // _%Date%, the position is 8 + 6 + 1 = 15, the end of the new template.
            txtPackageName.Document.CaretPosition = txtPackageName.Document.CreatePosition(insertPoint + btn.Tag.ToString().Length + 1);

            // Assigning Text above already raised txtPackageName_TextChanged, so the preview has
            // been refreshed and the tooltip takes its new text.
            txtPreview.ToolTip = txtPreview.Text;
        }

        /// <summary>
        /// Author text edit entered
        /// </summary>
        private void txtAuthor_Enter(object sender, EventArgs e)
        {
            // Entering switches to the skin colour and removes the placeholder so typing starts in
            // an empty field; txtAuthor_Leave restores the placeholder if the field is left empty.
            // The company, legal and comments editors repeat this pair of handlers.
            txtAuthor.ForeColor = currentSkin.BaseColor;

            if (txtAuthor.Text == GuiStrings.PackageAuthorTag)
                txtAuthor.Text = string.Empty;
        }

        /// <summary>
        /// Author text edit left
        /// </summary>
        private void txtAuthor_Leave(object sender, EventArgs e)
        {
            // Only an empty field is restored; typed text keeps the skin colour set on entry.
            if (string.IsNullOrEmpty(txtAuthor.Text))
            {
                txtAuthor.Text = GuiStrings.PackageAuthorTag;
                txtAuthor.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Comments text edit entered
        /// </summary>
        private void txtComments_Enter(object sender, EventArgs e)
        {
            txtComments.ForeColor  = currentSkin.BaseColor;

            if (txtComments.Text == GuiStrings.PackageCommentsTag)
                txtComments.Text = string.Empty;
        }

        /// <summary>
        /// Comments text edit left
        /// </summary>
        private void txtComments_Leave(object sender, EventArgs e)
        {
            // Restoring the placeholder here is what lets CheckForEmptyTextEdit treat a field left
            // blank as missing.
            if (string.IsNullOrEmpty(txtComments.Text))
            {
                txtComments.Text = GuiStrings.PackageCommentsTag;
                txtComments.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Company text edit entered
        /// </summary>
        private void txtCompany_Enter(object sender, EventArgs e)
        {
            txtCompany.ForeColor  = currentSkin.BaseColor;

            if (txtCompany.Text == GuiStrings.PackageCopyrightTag)
                txtCompany.Text = string.Empty;
        }

        /// <summary>
        /// Company text edit left
        /// </summary>
        private void txtCompany_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                txtCompany.Text = GuiStrings.PackageCopyrightTag;
                txtCompany.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Replaces copyrights c with © sign 
        /// </summary>
        private void TxtCompany_TextChanged(object sender, EventArgs e)
        {
            // The replacement is deferred with BeginInvoke so the editor is not rewritten inside
            // its own TextChanged; the rewrite raises TextChanged again, but with no (c) left it
            // goes no further. For (c) Foo the text becomes © Foo and the caret moves to its end.
            if (txtCompany.Text.Contains("(c)"))
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    txtCompany.Text = txtCompany.Text.Replace("(c)", "©");
                    txtCompany.SelectionLength = txtCompany.Text.Length;
                    txtCompany.SelectionStart = txtCompany.Text.Length;
                }));
            }
        }

        /// <summary>
        /// Legal text edit entered
        /// </summary>
        private void txtLegal_Enter(object sender, EventArgs e)
        {
            txtLegal.ForeColor  = currentSkin.BaseColor;
            // Same placeholder swap as the other editors, keyed on PackageLegalTagInsert.
            if (txtLegal.Text == GuiStrings.PackageLegalTagInsert)
                txtLegal.Text = string.Empty;
        }

        /// <summary>
        /// Legal text edit left
        /// </summary>
        private void txtLegal_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLegal.Text))
            {
                txtLegal.Text = GuiStrings.PackageLegalTagInsert;
                txtLegal.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Replaces copyrights c with © sign 
        /// </summary>
        private void TxtLegal_TextChanged(object sender, EventArgs e)
        {
            // Same deferred (c) to © replacement as TxtCompany_TextChanged, applied to the legal
            // text.
            if (txtLegal.Text.Contains("(c)"))
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    txtLegal.Text = txtLegal.Text.Replace("(c)", "©");
                    txtLegal.SelectionLength = txtLegal.Text.Length;
                    txtLegal.SelectionStart = txtLegal.Text.Length;
                }));
            }
        }

        /// <summary>
        /// Package textEdit text changed event.
        /// Colors the placeholders with a blue(ish) color
        /// </summary>
        void txtPackageName_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the preview first, then resets the page background to the skin's window
            // colour and the default font to Tahoma at 8.25 points for the plain text.
            UpdatePreview();
            Color baseBackgroundColor = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel).TranslateColor(SystemColors.Window); ;
            txtPackageName.Document.SetPageBackground(baseBackgroundColor, true);
            txtPackageName.Document.DefaultCharacterProperties.FontSize = 8.25f;
            txtPackageName.Document.DefaultCharacterProperties.FontName = "Tahoma";

            // Works on a character list taken before colouring. Each % opens a span closed by a
            // later % that the inner scan reaches; that span, both signs included, gets the
            // placeholder colour, and the outer scan then moves on past the closing sign. Text
            // outside the spans keeps the document's default colour.
            var word = txtPackageName.Text.ToList();
            for (int i = 0; i < txtPackageName.Text.Length; i++)
            {
                if (word[i] == '%')
                {
                    for (int j = i + 1; j < txtPackageName.Text.Length; j++)
                    {
                        if (word[j] == '%')
                        {
                            DocumentRange txtRange = txtPackageName.Document.CreateRange(i, (txtPackageName.Text.Substring(i, j - i + 1).Length));

                            CharacterProperties cp = txtPackageName.Document.BeginUpdateCharacters(txtRange);
                            cp.ForeColor = Color.FromArgb(77, 130, 184);
                            txtPackageName.Document.EndUpdateCharacters(cp);

                            i = j + 1;
                            break;
                        }
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// Updates package info region preview
        /// </summary>
        private void UpdatePreview()
        {
            // TagsHelper.Instance is shared state: the template and a fixed server name,
            // DefaultServer, are set on it before GetPackage returns the text shown as the
            // preview.
            TagsHelper.Instance.Template = Template;
            TagsHelper.Instance.Server = "DefaultServer";
            Preview = TagsHelper.Instance.GetPackage();

            // The tooltip repeats the preview so text wider than the 352-pixel editor can still be
            // read in full.
            txtPreview.ToolTip = txtPreview.Text; ;
        }
        #endregion
    }
}
