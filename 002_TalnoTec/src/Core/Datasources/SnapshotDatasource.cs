namespace SelsaRen.Build.Core.Datasources
{
  using SelsaRen.Common.Scripting;
  using SelsaRen.Common.ScriptMetadata;

  /// <summary>
  /// Snapshot datasource: the objects of a database snapshot file (.axsnp).
  /// </summary>
  class SnapshotDatasource : ScriptFileDatasource
  {
    internal SnapshotDatasource(string path, Catalog catalog) : base(path, catalog)
    {
    }
    protected override MetadataSource CreateSource()
    {
      return MetadataSource.FromSnapshot(m_path);
    }
    protected override CatalogObject CreateCatalogObject(SqlObject item)
    {
      return new CatalogObject(item);
    }
  }
}
