namespace SelsaRen.Build.UI.Controls.Output
{
    partial class PackageInformationOptions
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
            this.txtComments = new DevExpress.XtraEditors.TextEdit();
            this.txtLegal = new DevExpress.XtraEditors.TextEdit();
            this.ceAuthor = new DevExpress.XtraEditors.CheckEdit();
            this.ceCompany = new DevExpress.XtraEditors.CheckEdit();
            this.ceLegal = new DevExpress.XtraEditors.CheckEdit();
            this.ceComments = new DevExpress.XtraEditors.CheckEdit();
            this.cePackageName = new DevExpress.XtraEditors.CheckEdit();
            this.txtAuthor = new DevExpress.XtraEditors.TextEdit();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDate = new DevExpress.XtraEditors.SimpleButton();
            this.btnTime = new DevExpress.XtraEditors.SimpleButton();
            this.btnDatabase = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer = new DevExpress.XtraEditors.SimpleButton();
            this.txtPreview = new DevExpress.XtraEditors.TextEdit();
            this.txtPackageName = new DevExpress.XtraRichEdit.RichEditControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLegal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLegal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtComments, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtLegal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ceAuthor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ceCompany, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ceLegal, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ceComments, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cePackageName, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAuthor, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCompany, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtPreview, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtPackageName, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(485, 209);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(130, 81);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(352, 20);
            this.txtComments.TabIndex = 10;
            this.txtComments.Enter += new System.EventHandler(this.txtComments_Enter);
            this.txtComments.Leave += new System.EventHandler(this.txtComments_Leave);
            // 
            // txtLegal
            // 
            this.txtLegal.Location = new System.Drawing.Point(130, 55);
            this.txtLegal.Name = "txtLegal";
            this.txtLegal.Size = new System.Drawing.Size(352, 20);
            this.txtLegal.TabIndex = 9;
            this.txtLegal.Enter += new System.EventHandler(this.txtLegal_Enter);
            this.txtLegal.Leave += new System.EventHandler(this.txtLegal_Leave);
            // 
            // ceAuthor
            // 
            this.ceAuthor.Location = new System.Drawing.Point(3, 3);
            this.ceAuthor.Name = "ceAuthor";
            this.ceAuthor.Properties.Caption = "Author:";
            this.ceAuthor.Size = new System.Drawing.Size(75, 19);
            this.ceAuthor.TabIndex = 0;
            this.ceAuthor.CheckedChanged += new System.EventHandler(this.InterfaceChanged);
            // 
            // ceCompany
            // 
            this.ceCompany.Location = new System.Drawing.Point(3, 29);
            this.ceCompany.Name = "ceCompany";
            this.ceCompany.Properties.Caption = "Company:";
            this.ceCompany.Size = new System.Drawing.Size(75, 19);
            this.ceCompany.TabIndex = 1;
            this.ceCompany.CheckedChanged += new System.EventHandler(this.InterfaceChanged);
            // 
            // ceLegal
            // 
            this.ceLegal.Location = new System.Drawing.Point(3, 55);
            this.ceLegal.Name = "ceLegal";
            this.ceLegal.Properties.Caption = "Legal:";
            this.ceLegal.Size = new System.Drawing.Size(75, 19);
            this.ceLegal.TabIndex = 2;
            this.ceLegal.CheckedChanged += new System.EventHandler(this.InterfaceChanged);
            // 
            // ceComments
            // 
            this.ceComments.Location = new System.Drawing.Point(3, 81);
            this.ceComments.Name = "ceComments";
            this.ceComments.Properties.Caption = "Comments:";
            this.ceComments.Size = new System.Drawing.Size(75, 19);
            this.ceComments.TabIndex = 3;
            this.ceComments.CheckedChanged += new System.EventHandler(this.InterfaceChanged);
            // 
            // cePackageName
            // 
            this.cePackageName.Location = new System.Drawing.Point(3, 107);
            this.cePackageName.Name = "cePackageName";
            this.cePackageName.Properties.Caption = "Package name:";
            this.cePackageName.Size = new System.Drawing.Size(121, 19);
            this.cePackageName.TabIndex = 4;
            this.cePackageName.CheckedChanged += new System.EventHandler(this.InterfaceChanged);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(130, 3);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(352, 20);
            this.txtAuthor.TabIndex = 7;
            this.txtAuthor.Enter += new System.EventHandler(this.txtAuthor_Enter);
            this.txtAuthor.Leave += new System.EventHandler(this.txtAuthor_Leave);
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(130, 29);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(352, 20);
            this.txtCompany.TabIndex = 8;
            this.txtCompany.Enter += new System.EventHandler(this.txtCompany_Enter);
            this.txtCompany.Leave += new System.EventHandler(this.txtCompany_Leave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
            this.tableLayoutPanel2.Controls.Add(this.btnDate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnTime, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDatabase, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnServer, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(127, 130);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(358, 29);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // btnDate
            // 
            this.btnDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDate.Location = new System.Drawing.Point(183, 3);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(84, 23);
            this.btnDate.TabIndex = 3;
            this.btnDate.Text = "Date";
            this.btnDate.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnTime
            // 
            this.btnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTime.Location = new System.Drawing.Point(273, 3);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(82, 23);
            this.btnTime.TabIndex = 2;
            this.btnTime.Text = "Time";
            this.btnTime.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnDatabase
            // 
            this.btnDatabase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDatabase.Location = new System.Drawing.Point(93, 3);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Size = new System.Drawing.Size(84, 23);
            this.btnDatabase.TabIndex = 1;
            this.btnDatabase.Text = "Database";
            this.btnDatabase.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnServer
            // 
            this.btnServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnServer.Location = new System.Drawing.Point(3, 3);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new System.Drawing.Size(84, 23);
            this.btnServer.TabIndex = 0;
            this.btnServer.Text = "Server";
            this.btnServer.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // txtPreview
            // 
            this.txtPreview.Enabled = false;
            this.txtPreview.Location = new System.Drawing.Point(130, 162);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPreview.Properties.ReadOnly = true;
            this.txtPreview.Size = new System.Drawing.Size(352, 18);
            this.txtPreview.TabIndex = 15;
            // 
            // txtPackageName
            // 
            this.txtPackageName.AcceptsEscape = false;
            this.txtPackageName.AcceptsReturn = false;
            this.txtPackageName.AcceptsTab = false;
            this.txtPackageName.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.txtPackageName.Appearance.Text.Options.UseTextOptions = true;
            this.txtPackageName.Appearance.Text.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtPackageName.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtPackageName.Location = new System.Drawing.Point(130, 107);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.Options.AutoCorrect.DetectUrls = false;
            this.txtPackageName.Options.AutoCorrect.ReplaceTextAsYouType = false;
            this.txtPackageName.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.DocumentCapabilities.Bookmarks = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.txtPackageName.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.txtPackageName.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.txtPackageName.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.txtPackageName.Size = new System.Drawing.Size(352, 20);
            this.txtPackageName.TabIndex = 16;
            this.txtPackageName.Views.SimpleView.Padding = new DevExpress.Portable.PortablePadding(3, 2, 0, 0);
            this.txtPackageName.Views.SimpleView.WordWrap = false;
            this.txtPackageName.TextChanged += new System.EventHandler(this.txtPackageName_TextChanged);
            // 
            // PackageInformationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PackageInformationOptionsDx";
            this.Size = new System.Drawing.Size(485, 209);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLegal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLegal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPreview.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtLegal;
        private DevExpress.XtraEditors.CheckEdit ceAuthor;
        private DevExpress.XtraEditors.CheckEdit ceCompany;
        private DevExpress.XtraEditors.CheckEdit ceLegal;
        private DevExpress.XtraEditors.CheckEdit ceComments;
        private DevExpress.XtraEditors.CheckEdit cePackageName;
        private DevExpress.XtraEditors.TextEdit txtAuthor;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnDatabase;
        private DevExpress.XtraEditors.SimpleButton btnDate;
        private DevExpress.XtraEditors.SimpleButton btnTime;
        private DevExpress.XtraEditors.SimpleButton btnServer;
        private DevExpress.XtraEditors.TextEdit txtPreview;
        private DevExpress.XtraRichEdit.RichEditControl txtPackageName;
    }
}
