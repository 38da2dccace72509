using System;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core.Enums;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// First wizard page: what the project makes (T-SQL script, database, C# solution or .NET executable installer),
    /// in the words of the project's type (create or update the database)
    /// </summary>
    public class OutputTypeOption : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private SimpleButton btnTSQL;
        private SimpleButton btnDatabase;
        private SimpleButton btnCSProject;
        private SimpleButton btnNETExecutable;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OutputTypeOption()
        {
            InitializeComponent();
            btnTSQL.Tag = OutputType.TSQL;
            btnDatabase.Tag = OutputType.Database;
            btnCSProject.Tag = OutputType.CSProject;
            btnNETExecutable.Tag = OutputType.NETExecutable;
            if (MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase)
            {
                btnTSQL.Text = "T-SQL script\r\nWrite the script that updates the database";
                btnDatabase.Text = "Database\r\nUpdate the database on a SQL Server";
                btnCSProject.Text = "C# solution\r\nCreate a Visual Studio solution that updates the database";
                btnNETExecutable.Text = ".NET executable installer\r\nCompile an installer that updates the database";
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Sets the chosen output type on the project and moves the wizard to its next page
        /// </summary>
        private void OutputButton_Click(object sender, EventArgs e)
        {
            MainForm.Instance.Project.Options.OutputType = (OutputType)((SimpleButton)sender).Tag;
            MainForm.Instance.NextStep();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnTSQL = new DevExpress.XtraEditors.SimpleButton();
            this.btnDatabase = new DevExpress.XtraEditors.SimpleButton();
            this.btnCSProject = new DevExpress.XtraEditors.SimpleButton();
            this.btnNETExecutable = new DevExpress.XtraEditors.SimpleButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.btnTSQL, 0, 0);
            this.tlpMain.Controls.Add(this.btnDatabase, 0, 1);
            this.tlpMain.Controls.Add(this.btnCSProject, 0, 2);
            this.tlpMain.Controls.Add(this.btnNETExecutable, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.TabIndex = 0;
            // 
            // btnTSQL
            // 
            this.btnTSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTSQL.Name = "btnTSQL";
            this.btnTSQL.TabIndex = 0;
            this.btnTSQL.Text = "T-SQL script\r\nWrite the script that creates the database";
            this.btnTSQL.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // btnDatabase
            // 
            this.btnDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.TabIndex = 1;
            this.btnDatabase.Text = "Database\r\nRun the script on a SQL Server";
            this.btnDatabase.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // btnCSProject
            // 
            this.btnCSProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCSProject.Name = "btnCSProject";
            this.btnCSProject.TabIndex = 2;
            this.btnCSProject.Text = "C# solution\r\nCreate a Visual Studio solution that creates the database";
            this.btnCSProject.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // btnNETExecutable
            // 
            this.btnNETExecutable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNETExecutable.Name = "btnNETExecutable";
            this.btnNETExecutable.TabIndex = 3;
            this.btnNETExecutable.Text = ".NET executable installer\r\nCompile an installer that creates the database";
            this.btnNETExecutable.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // OutputTypeOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "OutputTypeOption";
            this.Size = new System.Drawing.Size(440, 365);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
