namespace SelsaRen.Common.Dependency
{
    /// <summary>
    /// Class of a parsed item. The callers name the classes in two styles; two names of one class share its value.
    /// </summary>
    public enum ItemClass
    {
        Unknown = 0,
        Table, DBTable = Table, View, Function, Aggregate, StoredProcedure,
        Trigger, DatabaseDdlTrigger, ServerDdlTrigger, Rule, Default, Synonym, Sequence,
        DataType, UserDefinedType = DataType, TableType, UserDefinedTableType = TableType, XmlSchemaCollection,
        Schema, User, Role, ApplicationRole,
        PartitionFunction, PartitionScheme, FullTextCatalog, FulltextCatalog = FullTextCatalog,
        FullTextStopList, FulltextStoplist = FullTextStopList, SearchPropertyList,
        Assembly, AssemblyFile = Assembly, AssemblyClass,
        MessageType, Contract, Queue, Service, Route, RemoteServiceBinding, EventNotification,
        Certificate, Credential, Column, Parameter,
        SecurityPolicy, ExternalFileFormat, ExternalDataSource
    }
}
