namespace SelsaRen.Build.Core.Datasources
{
  using System;
  using System.IO;
  using System.Xml;
  using SelsaRen.Build.Core.Enums;

  /// <summary>
  /// Database settings kept beside the scripts of a source control project (DatabaseSettings.xml).
  /// </summary>
  internal class DatabaseSettingsInfo
  {
    #region Properties

    internal string Collation { get; private set; }

    internal string DatabaseName { get; private set; }

    internal string ServerName { get; private set; }

    internal DatabaseCompatibilityLevel ServerVersion { get; private set; }
    #endregion

    #region Methods

    /// <summary>
    /// Reads the settings of a folder
    /// </summary>
    /// <param name="folder">Folder holding DatabaseSettings.xml</param>
    /// <returns>True when the folder has settings</returns>
    internal bool Load(string folder)
    {
      string path = Path.Combine(folder, "DatabaseSettings.xml");
      if (!File.Exists(path))
      {
        return false;
      }

      var document = new XmlDocument { XmlResolver = null };
      document.Load(path);
      XmlElement root = document.DocumentElement;
      DatabaseName = root["DatabaseName"]?.InnerText;
      Collation = root["Collation"]?.InnerText;
      ServerName = root["ServerName"]?.InnerText;
      Enum.TryParse(root["ServerVersion"]?.InnerText, true, out DatabaseCompatibilityLevel version);
      ServerVersion = version;
      return true;
    }
    #endregion
  }
}
