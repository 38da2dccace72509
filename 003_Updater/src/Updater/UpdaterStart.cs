using System;
using System.IO;
using System.Reflection;
using SelsaRen.Common.Updater.Logging;
using System.Windows.Forms;
namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// This class contains the main part of the new app
    /// </summary>
    internal class UpdaterStart
    {
        [System.STAThread()]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                //load assembly with Updater dialog
                if (File.Exists(Path.Combine(Application.StartupPath, "SelsaRen.Common.AppUpdater.dll")))
                {
                    Form mainform = null;
                    Assembly _assembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, "SelsaRen.Common.AppUpdater.dll"));
                    foreach (Type _type in _assembly.GetTypes())
                    {
                        //create instance of class  FileCopier
                        if ((_type.IsClass == true) && (_type.Name == "FileCopier"))
                        {
                            object _object = Activator.CreateInstance(_type);
                            mainform = _object as Form;
                        }
                    }
                    if (mainform != null)
                    {
                        //show updater dialog
                        Application.Run(mainform);
                    }
                }
                else
                {
                    throw new FileNotFoundException("Library SelsaRen.Common.AppUpdater.dll not found");
                }                
            }
            catch (Exception ex)
            {
                Logger.Error("Error running Updater.exe. {0}", ex);
                MessageBox.Show("Update error: " + ex.Message, "Apex Updater", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
