namespace SelsaRen.Build.Core.Datasources
{
  using SelsaRen.Common.Scripting;
  using SelsaRen.Common.ScriptMetadata;
  using SelsaRen.Build.Console;

  /// <summary>
  /// Script file datasource: the objects of one T-SQL script file.
  /// </summary>
  class ScriptFileDatasource : Datasource
  {
    readonly Catalog m_catalog;
    protected readonly string m_path;

    internal ScriptFileDatasource(string path, Catalog catalog)
    {
      m_path = path;
      m_catalog = catalog;
    }
    internal override void Load()
    {
      m_catalog.StageStart(ProgressStage.Reloading, -1);

      Free();

      m_catalog.Scripting.Free();

      MetadataSource source = CreateSource();
      source.OnParseError += ProcessParseErrors;

      m_catalog.Scripting.Init(source);
      m_catalog.Scripting.OnInitProgress += ScriptingOnInitProgress;
      m_catalog.Scripting.Reload();

      m_catalog.Objects.Clear();
      foreach (SqlObject item in m_catalog.Scripting.Objects)
      {
        m_catalog.Objects.Add(CreateCatalogObject(item));
      }

      m_catalog.Scripting.OnInitProgress -= ScriptingOnInitProgress;
      source.OnParseError -= ProcessParseErrors;

      m_catalog.SetCheckedState();

      if (Errors.Count > 0)
      {
        BuildProcessor.Instance.WriteVerboseLine(" ");
        BuildProcessor.Instance.WriteVerboseLine("Warnings:");
        Errors.ForEach(BuildProcessor.Instance.WriteVerboseLine);
        BuildProcessor.Instance.WriteVerboseLine(" ");
      }
    }
    /// <summary>
    /// The scripts the objects are loaded from
    /// </summary>
    protected virtual MetadataSource CreateSource()
    {
      return new MetadataSource(new[] { m_path });
    }
    /// <summary>
    /// The catalog object of a loaded object
    /// </summary>
    protected virtual CatalogObject CreateCatalogObject(SqlObject item)
    {
      return new CatalogObject(item, m_path);
    }
    private void ScriptingOnInitProgress(string text, int step, int max, bool useLoop)
    {
      m_catalog.UpdateProgress(text);
    }
  }
}
