using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.Extensions;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.SC;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.UI.Forms;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Windows.Forms;
using SelsaRen.Common.Metro;
using Janus.Windows.GridEX.EditControls;
using SelsaRen.Common.SourceControl.UI.Forms.Search;

namespace SelsaRen.Build.UI.Controls
{
    partial class SourceType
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
            Janus.Windows.GridEX.GridEXLayout gexSourceControlInfo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceType));
            txtScriptFile = new EditBox();
            gexSourceControlInfo = new Janus.Windows.GridEX.GridEX();
            cbScriptFolderRecursively = new Janus.Windows.EditControls.UICheckBox();
            txtScriptFolder = new EditBox();
            txtSnapshot = new EditBox();
            tlpMain = new TableLayoutPanel();
            btnScriptFileBrowse = new AxMetroButton();
            btnScriptFile = new AxMetroButton();
            btnScriptFolder = new AxMetroButton();
            btnScriptFolderBrowse = new AxMetroButton();
            btnSnapshotFile = new AxMetroButton();
            btnSnapshotBrowse = new AxMetroButton();
            btnSourceControlEdit = new AxMetroButton();
            btnSourceControl = new AxMetroButton();
            ((System.ComponentModel.ISupportInitialize)(gexSourceControlInfo)).BeginInit();
            tlpMain.SuspendLayout();
            SuspendLayout();

            // 
            // txtScriptFile
            // 
            txtScriptFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtScriptFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtScriptFile.Location = new System.Drawing.Point(147, 45);
            txtScriptFile.Name = "txtScriptFile";
            txtScriptFile.Size = new System.Drawing.Size(368, 22);
            txtScriptFile.TabIndex = 1;
            txtScriptFile.TextChanged += new System.EventHandler(editSourcePath_TextChanged);
            // 
            // gexSourceControlInfo
            // 
            gexSourceControlInfo.AllowCardSizing = false;
            gexSourceControlInfo.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gexSourceControlInfo.CardBorders = false;
            gexSourceControlInfo.CardHeaders = false;
            gexSourceControlInfo.CardSpacing = 0;
            gexSourceControlInfo.CardWidth = 364;
            gexSourceControlInfo.CellToolTip = Janus.Windows.GridEX.CellToolTip.DelayedDisplay;
            gexSourceControlInfo.CenterSingleCard = false;
            gexSourceControlInfo.ColumnAutoResize = true;
            gexSourceControlInfo_DesignTimeLayout.LayoutString = resources.GetString("gexSourceControlInfo_DesignTimeLayout.LayoutString");
            gexSourceControlInfo.DesignTimeLayout = gexSourceControlInfo_DesignTimeLayout;
            gexSourceControlInfo.Dock = DockStyle.Fill;
            gexSourceControlInfo.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gexSourceControlInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            gexSourceControlInfo.GroupByBoxVisible = false;
            gexSourceControlInfo.Location = new System.Drawing.Point(147, 279);
            gexSourceControlInfo.Name = "gexSourceControlInfo";
            gexSourceControlInfo.ShowEmptyFields = false;
            gexSourceControlInfo.Size = new System.Drawing.Size(368, 82);
            gexSourceControlInfo.TabIndex = 24;
            gexSourceControlInfo.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            gexSourceControlInfo.TabStop = false;
            gexSourceControlInfo.View = Janus.Windows.GridEX.View.CardView;
            // 
            // cbScriptFolderRecursively
            // 
            cbScriptFolderRecursively.AutoSize = true;
            cbScriptFolderRecursively.Checked = true;
            cbScriptFolderRecursively.CheckState = System.Windows.Forms.CheckState.Checked;
            cbScriptFolderRecursively.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cbScriptFolderRecursively.Location = new System.Drawing.Point(147, 161);
            cbScriptFolderRecursively.Name = "cbScriptFolderRecursively";
            cbScriptFolderRecursively.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            cbScriptFolderRecursively.Size = new System.Drawing.Size(184, 19);
            cbScriptFolderRecursively.TabIndex = 0;
            cbScriptFolderRecursively.Text = "Script subfolders recursively";
            // 
            // txtScriptFolder
            // 
            txtScriptFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtScriptFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtScriptFolder.Location = new System.Drawing.Point(147, 133);
            txtScriptFolder.Name = "txtScriptFolder";
            txtScriptFolder.Size = new System.Drawing.Size(368, 22);
            txtScriptFolder.TabIndex = 4;
            // 
            // txtSnapshot
            // 
            txtSnapshot.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSnapshot.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtSnapshot.Location = new System.Drawing.Point(147, 221);
            txtSnapshot.Name = "txtSnapshot";
            txtSnapshot.Size = new System.Drawing.Size(368, 22);
            txtSnapshot.TabIndex = 21;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 3;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            tlpMain.Controls.Add(btnScriptFileBrowse, 2, 1);
            tlpMain.Controls.Add(btnScriptFile, 0, 1);
            tlpMain.Controls.Add(txtScriptFile, 1, 1);
            tlpMain.Controls.Add(txtScriptFolder, 1, 2);
            tlpMain.Controls.Add(btnScriptFolder, 0, 2);
            tlpMain.Controls.Add(cbScriptFolderRecursively, 1, 3);
            tlpMain.Controls.Add(btnScriptFolderBrowse, 2, 2);
            tlpMain.Controls.Add(btnSnapshotFile, 0, 4);
            tlpMain.Controls.Add(txtSnapshot, 1, 4);
            tlpMain.Controls.Add(btnSnapshotBrowse, 2, 4);
            tlpMain.Controls.Add(btnSourceControlEdit, 2, 5);
            tlpMain.Controls.Add(gexSourceControlInfo, 1, 5);
            tlpMain.Controls.Add(btnSourceControl, 0, 5);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new System.Windows.Forms.Padding(10);
            tlpMain.RowCount = 7;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            tlpMain.Size = new System.Drawing.Size(587, 381);
            tlpMain.TabIndex = 29;
            // 
            // btnScriptFileBrowse
            // 
            btnScriptFileBrowse.Anchor = AnchorStyles.Left;
            btnScriptFileBrowse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnScriptFileBrowse.BackColor = System.Drawing.Color.Transparent;
            btnScriptFileBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnScriptFileBrowse.Location = new System.Drawing.Point(518, 42);
            btnScriptFileBrowse.Name = "btnScriptFileBrowse";
            btnScriptFileBrowse.ShowImage = true;
            btnScriptFileBrowse.Size = new System.Drawing.Size(22, 28);
            btnScriptFileBrowse.TabIndex = 2;
            btnScriptFileBrowse.Text = "";
            btnScriptFileBrowse.TitleImage = Properties.Resources.Folder_Open_small;
            btnScriptFileBrowse.ToolTip = null;
            btnScriptFileBrowse.Click += new System.EventHandler(btnScriptFileBrowse_Click);
            // 
            // btnScriptFile
            // 
            btnScriptFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnScriptFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnScriptFile.BackColor = System.Drawing.Color.Transparent;
            btnScriptFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnScriptFile.Location = new System.Drawing.Point(10, 39);
            btnScriptFile.MinimumSize = new System.Drawing.Size(0, 33);
            btnScriptFile.Name = "btnScriptFile";
            btnScriptFile.ReducedSpacing = true;
            btnScriptFile.ShowImage = true;
            btnScriptFile.Size = new System.Drawing.Size(134, 33);
            btnScriptFile.TabIndex = 29;
            btnScriptFile.Text = "Script file";
            btnScriptFile.TitleImage = Properties.Resources.Script_big;
            btnScriptFile.ToolTip = null;
            btnScriptFile.Click += new System.EventHandler(btnScriptFileClick);
            // 
            // btnScriptFolder
            // 
            btnScriptFolder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnScriptFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnScriptFolder.BackColor = System.Drawing.Color.Transparent;
            btnScriptFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnScriptFolder.Location = new System.Drawing.Point(10, 127);
            btnScriptFolder.MinimumSize = new System.Drawing.Size(0, 33);
            btnScriptFolder.Name = "btnScriptFolder";
            btnScriptFolder.ReducedSpacing = true;
            tlpMain.SetRowSpan(btnScriptFolder, 2);
            btnScriptFolder.ShowImage = true;
            btnScriptFolder.Size = new System.Drawing.Size(134, 33);
            btnScriptFolder.TabIndex = 30;
            btnScriptFolder.Text = "Script folder";
            btnScriptFolder.TitleImage = Properties.Resources.Folder_Closed_big;
            btnScriptFolder.ToolTip = null;
            btnScriptFolder.Click += new System.EventHandler(btnScriptFolderClick);
            // 
            // btnScriptFolderBrowse
            // 
            btnScriptFolderBrowse.Anchor = AnchorStyles.Left;
            btnScriptFolderBrowse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnScriptFolderBrowse.BackColor = System.Drawing.Color.Transparent;
            btnScriptFolderBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnScriptFolderBrowse.Location = new System.Drawing.Point(518, 130);
            btnScriptFolderBrowse.Name = "btnScriptFolderBrowse";
            tlpMain.SetRowSpan(btnScriptFolderBrowse, 2);
            btnScriptFolderBrowse.ShowImage = true;
            btnScriptFolderBrowse.Size = new System.Drawing.Size(22, 28);
            btnScriptFolderBrowse.TabIndex = 4;
            btnScriptFolderBrowse.Text = "";
            btnScriptFolderBrowse.TitleImage = Properties.Resources.Folder_Open_small;
            btnScriptFolderBrowse.ToolTip = null;
            btnScriptFolderBrowse.Click += new System.EventHandler(btnScriptFolderBrowse_Click);
            // 
            // btnSnapshotFile
            // 
            btnSnapshotFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSnapshotFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSnapshotFile.BackColor = System.Drawing.Color.Transparent;
            btnSnapshotFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnSnapshotFile.Location = new System.Drawing.Point(10, 215);
            btnSnapshotFile.MinimumSize = new System.Drawing.Size(0, 33);
            btnSnapshotFile.Name = "btnSnapshotFile";
            btnSnapshotFile.ReducedSpacing = true;
            btnSnapshotFile.ShowImage = true;
            btnSnapshotFile.Size = new System.Drawing.Size(134, 33);
            btnSnapshotFile.TabIndex = 31;
            btnSnapshotFile.Text = "Snapshot file";
            btnSnapshotFile.TitleImage = Properties.Resources.Camera_big;
            btnSnapshotFile.ToolTip = null;
            btnSnapshotFile.Click += new System.EventHandler(btnSnapshotFileClick);
            // 
            // btnSnapshotBrowse
            // 
            btnSnapshotBrowse.Anchor = AnchorStyles.Left;
            btnSnapshotBrowse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSnapshotBrowse.BackColor = System.Drawing.Color.Transparent;
            btnSnapshotBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnSnapshotBrowse.Location = new System.Drawing.Point(518, 218);
            btnSnapshotBrowse.Name = "btnSnapshotBrowse";
            btnSnapshotBrowse.ShowImage = true;
            btnSnapshotBrowse.Size = new System.Drawing.Size(22, 28);
            btnSnapshotBrowse.TabIndex = 6;
            btnSnapshotBrowse.Text = "";
            btnSnapshotBrowse.TitleImage = Properties.Resources.Folder_Open_small;
            btnSnapshotBrowse.ToolTip = null;
            btnSnapshotBrowse.Click += new System.EventHandler(btnSnapshotBrowse_Click);
            // 
            // btnSourceControlEdit
            // 
            btnSourceControlEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSourceControlEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSourceControlEdit.BackColor = System.Drawing.Color.Transparent;
            btnSourceControlEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnSourceControlEdit.Location = new System.Drawing.Point(518, 306);
            btnSourceControlEdit.Name = "btnSourceControlEdit";
            btnSourceControlEdit.ShowImage = true;
            btnSourceControlEdit.Size = new System.Drawing.Size(59, 28);
            btnSourceControlEdit.TabIndex = 7;
            btnSourceControlEdit.Text = "Edit";
            btnSourceControlEdit.TitleImage = Properties.Resources.Edit;
            btnSourceControlEdit.ToolTip = null;
            btnSourceControlEdit.Click += new System.EventHandler(btnEditScInfo_Click);
            // 
            // btnSourceControl
            // 
            btnSourceControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSourceControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSourceControl.BackColor = System.Drawing.Color.Transparent;
            btnSourceControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            btnSourceControl.Location = new System.Drawing.Point(10, 303);
            btnSourceControl.MinimumSize = new System.Drawing.Size(0, 33);
            btnSourceControl.Name = "btnSourceControl";
            btnSourceControl.ReducedSpacing = true;
            btnSourceControl.ShowImage = true;
            btnSourceControl.Size = new System.Drawing.Size(134, 33);
            btnSourceControl.TabIndex = 32;
            btnSourceControl.Text = "Source control";
            btnSourceControl.TitleImage = Properties.Resources.Database_Remote;
            btnSourceControl.ToolTip = null;
            btnSourceControl.Click += new System.EventHandler(btnSourceControlClick);
            // 
            // SourceType
            // 
            BackColor = System.Drawing.Color.White;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "SourceType";
            Size = new System.Drawing.Size(587, 381);
            Load += new System.EventHandler(SourceType_Load);
            ((System.ComponentModel.ISupportInitialize)(gexSourceControlInfo)).EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private Janus.Windows.GridEX.EditControls.EditBox txtScriptFile;
        private SelsaRen.Common.Metro.AxMetroButton btnScriptFileBrowse;
        private Janus.Windows.GridEX.GridEX gexSourceControlInfo;
        private SelsaRen.Common.Metro.AxMetroButton btnSourceControlEdit;
        private SelsaRen.Common.Metro.AxMetroButton btnScriptFolderBrowse;
        private Janus.Windows.EditControls.UICheckBox cbScriptFolderRecursively;
        private SelsaRen.Common.Metro.AxMetroButton btnSnapshotBrowse;
        private Janus.Windows.GridEX.EditControls.EditBox txtSnapshot;
        private Janus.Windows.GridEX.EditControls.EditBox txtScriptFolder;
        private SelsaRen.Common.Metro.AxMetroButton btnSourceControl;
        private SelsaRen.Common.Metro.AxMetroButton btnSnapshotFile;
        private SelsaRen.Common.Metro.AxMetroButton btnScriptFolder;
        private SelsaRen.Common.Metro.AxMetroButton btnScriptFile;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
    }
}
