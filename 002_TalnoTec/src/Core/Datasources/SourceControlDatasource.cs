/*
 * Builds the catalog from .sql files fetched out of source control. RetrieveFiles selects the
 * implementor for the configured type, connects and then gets the project folder by label, by a
 * plain get or as the latest version, depending on the label and the type. It always disconnects
 * afterwards. Load then parses every .sql file under the source control folder with the shared
 * scripting engine and applies database settings from the working folder. It wraps each parsed
 * object with its file path and writes any collected warnings as verbose output. Any
 * source-control error response or failure surfaces as a SourceControlErrorException.
 */
namespace SelsaRen.Build.Core.Datasources
{
  using System.Windows.Forms;

  using SelsaRen.Common.Updater.Logging;
  using SelsaRen.Common.SC;
  using SelsaRen.Common.Scripting;
  using SelsaRen.Common.ScriptMetadata;
  using SelsaRen.Common.SourceControl.Helpers;
  using SelsaRen.Common.SourceControl.Interfaces;
  using SelsaRen.Common.Scripting.Metadata;

  using SelsaRen.Build.Console;
  using SelsaRen.Build.Properties;

  using System;
  using System.IO;

  /// <summary>
  /// Source control datasource.
  /// </summary>
  internal class SourceControlDatasource : Datasource
  {
    #region Fields

    readonly Catalog m_catalog;
    readonly Form m_parentForm;
    readonly ISCConnectionInfo m_sourceControlSettings;

    DatabaseSettingsInfo m_dbSettingsInfo = new DatabaseSettingsInfo();
    #endregion

    #region Constructors

    internal SourceControlDatasource(ISCConnectionInfo sourceControlSettings, Catalog catalog, Form parentForm)
    {
      m_sourceControlSettings = sourceControlSettings;
      m_catalog = catalog;
      m_parentForm = parentForm;
    }
    #endregion

    #region Methods

    internal override void Free()
    {
    }
    /// <summary>
    /// Retrieval must finish before the folder is scanned, because the scan reads whatever
    /// RetrieveFiles left on disk.
    /// </summary>
    internal override void Load()
    {
      m_catalog.StageStart(ProgressStage.RetrievingFromSc, -1);
      m_catalog.StageStart(ProgressStage.Reloading, -1);

      Free();

      m_catalog.Scripting.Free();

      // Folders are created only in console mode or when the project has been saved to a file.
      if (BuildProcessor.IsConsole || !string.IsNullOrEmpty(m_catalog.Project.FileName))
      {
        IOHelper.CreateDirectory(m_sourceControlSettings.SourceControlFolder);
        // The working folder is not created for one source-control type.
        if (m_sourceControlSettings.SourceControlType != "Git")
        {
          IOHelper.CreateDirectory(m_sourceControlSettings.WorkingFolder);
        }
        if (m_sourceControlSettings.SourceControlType.Equals("Team Foundation Server") ||
            m_sourceControlSettings.SourceControlType.Equals("Perforce"))
        {
          IOHelper.CreateDirectory(m_sourceControlSettings.SourceControlFolder);
        }
      }

      BuildProcessor.Instance.WriteVerboseLine("Retrieving files from source control to working folder...");
      RetrieveFiles();

      BuildProcessor.Instance.WriteVerboseLine("Reading files from the working folder...");
      // Always searches subfolders, whatever the project options say.
      string[] scriptFiles = Directory.GetFiles(m_sourceControlSettings.SourceControlFolder, "*.sql", SearchOption.AllDirectories);
      MetadataSource source = new MetadataSource(scriptFiles);
      source.OnParseError += ProcessParseErrors;
      
      m_catalog.Scripting.Init(source);
      m_catalog.Scripting.OnInitProgress += ScriptingOnInitProgress;
      try
      {
        m_catalog.Scripting.Reload();
      }
      catch (Exception ex)
      {
        Logger.Info(ex.Message, ex.StackTrace, ex.InnerException);
        m_catalog.Scripting.OnInitProgress -= ScriptingOnInitProgress;
        source.OnParseError -= ProcessParseErrors;
        throw;
      }

      BuildProcessor.Instance.WriteVerboseLine("Loading database settings info...");
      // Read after Reload, so these values overwrite what the engine description held after
      // parsing.
      LoadDatabaseSettingsInfo(m_sourceControlSettings.WorkingFolder);

      m_catalog.Objects.Clear();

      foreach (SqlObject item in m_catalog.Scripting.Objects)
      {
        CatalogObject catalogObject;
        if (item.ScriptIndex > 0 && item.ScriptIndex <= scriptFiles.Length)
        {
          catalogObject = new CatalogObject(item, scriptFiles[item.ScriptIndex - 1]);
        }
        else
        {
          catalogObject = new CatalogObject(item);
        }
        m_catalog.Objects.Add(catalogObject);
      }

      m_catalog.Scripting.OnInitProgress -= ScriptingOnInitProgress;
      source.OnParseError -= ProcessParseErrors;
      
      m_catalog.SetCheckedState();

      if (Errors.Count > 0)
      {
        BuildProcessor.Instance.WriteVerboseLine(" ");
        BuildProcessor.Instance.WriteVerboseLine("Warnings:");
        foreach (var error in Errors)
        {
          BuildProcessor.Instance.WriteVerboseLine(error);
        }

        BuildProcessor.Instance.WriteVerboseLine(" ");
      }
    }
    /// <summary>
    /// Like the folder datasource's version, but it sets only name, collation, server name and
    /// server version. It leaves the description unchanged when loading fails.
    /// </summary>
    private void LoadDatabaseSettingsInfo(string localPath)
    {
      DatabaseSettingsInfo dbSettingsInfo = new DatabaseSettingsInfo();
      if (!dbSettingsInfo.Load(localPath))
      {
        return;
      }

      m_catalog.Scripting.Description.Name = dbSettingsInfo.DatabaseName;
      m_catalog.Scripting.Description.Collation = dbSettingsInfo.Collation;
      m_catalog.Scripting.Description.ServerName = dbSettingsInfo.ServerName;
      m_catalog.Scripting.Description.ServerVersion = (int)dbSettingsInfo.ServerVersion;
    }
    /// <summary>
    /// A null or empty response counts as success. Only a response flagged as an error throws, and
    /// it carries that response's message.
    /// </summary>
    private static void ProcessError(ISourceControlResponse response)
    {
      if (response != null && !response.IsEmpty && response.IsError)
      {
        throw new SourceControlErrorException(response.ErrorMessage);
      }
    }
    /// <summary>
    /// Files are fetched by label straight into the working folder. Folders are fetched into a
    /// subfolder of the working folder named after the folder, so a folder "db" goes to
    /// WorkingFolder\db.
    /// </summary>
    private void ProcessOneItemByLabel(ISourceControlItem item)
    {
      if (item is ISourceControlFile)
      {
        ISourceControlFile file = item as ISourceControlFile;
        ProcessError(file.GetByLabel(m_sourceControlSettings.Label, m_sourceControlSettings.WorkingFolder, true));
      }
      else if (item is ISourceControlFolder)
      {
        ISourceControlFolder folder = item as ISourceControlFolder;
        string localpath = m_sourceControlSettings.WorkingFolder + "\\" + folder.Name;
        
        ProcessError(folder.GetByLabel(localpath, m_sourceControlSettings.WorkingFolder, true, true));
      }
    }
    /// <summary>
    /// Follows the same path rules as ProcessOneItemByLabel, but gets the latest version instead of
    /// a labelled one.
    /// </summary>
    private void ProcessOneItemLatestVersion(ISourceControlItem item)
    {
      if (item is ISourceControlFile)
      {
        ISourceControlFile file = item as ISourceControlFile;
        ProcessError(file.GetLatestVersion(m_sourceControlSettings.WorkingFolder, true));
      }
      else if (item is ISourceControlFolder)
      {
        ISourceControlFolder folder = item as ISourceControlFolder;
        string localpath = m_sourceControlSettings.WorkingFolder + "\\" + folder.Name;
        ProcessError(folder.GetLatestVersion(localpath, true, true));
      }
    }
    /// <summary>
    /// Retrieves single file or folder content from source control 
    /// </summary>
    private void RetrieveFiles()
    {
      // The implementor is selected by the configured type name, and an unknown type throws with
      // the implementor's error message before any connection is made.
      SrcControl sourceControl = SrcControl.Instance;

      if (sourceControl.SetActiveSourceControlImplementor(m_sourceControlSettings.SourceControlType))
      {
        sourceControl.SetConnectionString(m_sourceControlSettings.ConnectionString);
        sourceControl.SetWorkingFolder(m_sourceControlSettings.WorkingFolder);
        try
        {
          // A failed connection is reported with the server name and the source control's own
          // message.
          if (!sourceControl.Connect(false))
          {
            throw new SourceControlErrorException(string.Format(GuiStrings.ErrorConnectionToSC, m_sourceControlSettings.Server, sourceControl.ErrorMessage));
          }

          ISourceControlFolder sourceControlFolder = sourceControl.FindRepositoryNodeWhenTreeDoesntExpanded(m_sourceControlSettings.ProjectPath);
          if (sourceControlFolder == null)
          {
            throw new SourceControlErrorException(string.Format(GuiStrings.ProjectNotFound, m_sourceControlSettings.ProjectPath));
          }

          try
          {
            // Any failure here is logged and rethrown as SourceControlErrorException, which keeps
            // only the message.
            sourceControlFolder.SetLocalPath(m_sourceControlSettings.SourceControlFolder, true);
          }
          catch (Exception ex)
          {
            Logger.Info(ex.Message, ex.StackTrace, ex.InnerException);
            throw new SourceControlErrorException(ex.Message);
          }
            
          // A label takes priority. Without one, two named types use a plain get, and every other
          // type gets the latest version into the source control folder.
          if (!string.IsNullOrEmpty(m_sourceControlSettings.Label))
          {
            // This uses a substring match on the type name, unlike the exact comparisons
            // elsewhere.
            if (m_sourceControlSettings.SourceControlType.Contains("Team Foundation Server"))
            {
              //Retrieval by label cannot overwrite read-only files
              IOHelper.CleanDirectory(m_sourceControlSettings.WorkingFolder, true);
              sourceControl.Implementor.RemoveMapping(m_sourceControlSettings.WorkingFolder);
            }
            ProcessError(sourceControlFolder.GetByLabel(m_sourceControlSettings.Label, m_sourceControlSettings.WorkingFolder, true, true));
          }
          else if (m_sourceControlSettings.SourceControlType.Equals("Team Foundation Server") || m_sourceControlSettings.SourceControlType.Equals("Subversion"))
          {
            ProcessError(sourceControlFolder.Get(true, true));
          }
          else
          {
            ProcessError(sourceControlFolder.GetLatestVersion(m_sourceControlSettings.SourceControlFolder, true, true));
          }
        }

        finally
        {
          // Runs even when a step above throws, so the connection is closed on every path after
          // Connect is attempted.
          sourceControl.Disconnect();
        }
      }
      else
      {
        throw new SourceControlErrorException(sourceControl.ErrorMessage);
      }
    }
    /// <summary>
    /// Only the text is passed on. Step, max and useLoop are ignored.
    /// </summary>
    private void ScriptingOnInitProgress(string text, int step, int max, bool useLoop)
    {
      m_catalog.UpdateProgress(text);
    }
    #endregion
  }
}
