/*
 * Builds the catalog from the .sql files in one folder, and includes subfolders when the project
 * options ask for them. The files go to the catalog's shared scripting engine as a metadata
 * source. Parse errors reach Errors through the base handler, and progress text is passed on to
 * the catalog. Each parsed object is then wrapped with the path of its script file, and the
 * collected warnings are written as verbose output.
 */
namespace SelsaRen.Build.Core.Datasources
{
  using System.IO;
  using SelsaRen.Common.Scripting.Metadata;
  using SelsaRen.Common.SC;
  using SelsaRen.Common.ScriptMetadata;
  using SelsaRen.Common.Scripting;
  using SelsaRen.Build.Core.Enums;
  using SelsaRen.Build.Console;

  class ScriptFolderDatasource : Datasource
  {
    readonly Catalog m_catalog;
    readonly string m_scriptFolder;

    internal ScriptFolderDatasource(string scriptFolder, Catalog catalog)
    {
      m_scriptFolder = scriptFolder;
      m_catalog = catalog;
    }
    internal override void Free()
    {
    }
    /// <summary>
    /// Order matters here: the engine is freed and given the new source before Reload runs. Catalog
    /// objects are rebuilt only after Reload, from the engine's object list.
    /// </summary>
    internal override void Load()
    {
      m_catalog.StageStart(ProgressStage.Reloading, -1);

      Free();

      m_catalog.Scripting.Free();

      string[] scriptFiles;
      if (m_catalog.Project.Options.ScriptFolderRecursively)
      {
        scriptFiles = Directory.GetFiles(m_scriptFolder, "*.sql", SearchOption.AllDirectories);
      }
      else
      {
        scriptFiles = Directory.GetFiles(m_scriptFolder, "*.sql", SearchOption.TopDirectoryOnly);
      }

      MetadataSource source = new MetadataSource(scriptFiles);
      // Subscribed before the engine reads the source so that parse errors land in Errors.
      source.OnParseError += ProcessParseErrors;
      
      m_catalog.Scripting.Init(source);
      // Attached before Reload so that reload progress reaches the catalog's progress display.
      m_catalog.Scripting.OnInitProgress += ScriptingOnInitProgress;
      m_catalog.Scripting.Reload();

      m_catalog.Objects.Clear();

      foreach (SqlObject item in m_catalog.Scripting.Objects)
      {
        CatalogObject catalogObject;
        // ScriptIndex is one-based. Index 1 maps to scriptFiles[0]. An index of 0 or one past the
        // array gives an object with no file path.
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

      // The engine is shared through the catalog, so handlers are detached to keep a later Load
      // from subscribing them twice.
      m_catalog.Scripting.OnInitProgress -= ScriptingOnInitProgress;
      source.OnParseError -= ProcessParseErrors;
      
      // Runs after the object list is fully rebuilt.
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
    /// Copies database settings read from localPath into the engine description. If loading fails,
    /// the description stays unchanged. Both Version and ServerVersion take the server version, and
    /// the script compatibility level is derived from it by the helper.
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

      m_catalog.Scripting.Description.Version = (int)dbSettingsInfo.ServerVersion;
      m_catalog.Scripting.FormatProvider.Options.ScriptCompatibility = DatabaseCompatibilityLevelHelper.ToNativeLevel(dbSettingsInfo.ServerVersion);
    }
    private void ScriptingOnInitProgress(string text, int step, int max, bool useLoop)
    {
      m_catalog.UpdateProgress(text);
    }
  }
}
