using System;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.Updater.Logging;
namespace SelsaRen.Common.AppUpdater
{
    /// <summary>
    /// The updater dialog that Updater.exe runs: copies the staged update files
    /// (the Update folder beside the log) into the current folder, the install folder
    /// </summary>
    public class FileCopier : Form
    {
        readonly Label lblFile = new Label { Dock = DockStyle.Fill, AutoEllipsis = true };

        public FileCopier()
        {
            Text = "Updating";
            Width = 480;
            Height = 100;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lblFile);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string source = Path.Combine(Logger.LogFolder, "Update");
            if (Directory.Exists(source))
            {
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(Environment.CurrentDirectory, file.Substring(source.Length + 1));
                    lblFile.Text = file;
                    lblFile.Refresh();
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                    Logger.Info("Copied {0} to {1}", file, target);
                }
            }
            Close();
        }
    }
}
