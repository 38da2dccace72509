namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// Class of a database object. The callers name the classes in three styles; two names of one class share its value.
    /// </summary>
    public enum SqlObjClass
    {
        Unknown = 0, SqlOther = Unknown,
        Table, UserTable = Table, SystemTable, TEMP_TABLE,
        View,
        SqlScalarFunction, UserDefinedFunction = SqlScalarFunction, ScalarFunction = SqlScalarFunction, UDF_SCALAR = SqlScalarFunction,
        TableValuedFunction, TableFunction = TableValuedFunction, UDF_TABLE = TableValuedFunction,
        InLineTableValuedFunction, UDF_INLINETABLE = InLineTableValuedFunction,
        AggregateFunction, UDF_AGGREGATE = AggregateFunction,
        StoredProcedure, StoreProcedure = StoredProcedure, PROCEDURE = StoredProcedure,
        ExtendedStoredProcedure, PackagedProcedure, ReplicationFilterProc,
        Trigger, DML_Trigger = Trigger, TRIGGER_DML = Trigger, DML_AssemblyTrigger,
        DatabaseDdlTrigger, TRIGGER_DDL = DatabaseDdlTrigger, ServerDdlTrigger,
        Default, Rule, Synonym, TableSynonym, ScalarFunctionSynonym, TableValuedFunctionSynonym, Sequence,
        DataType, TYPEDEF = DataType, UserDefinedDataType = DataType, Type = DataType, UserDefinedTableType = DataType,
        TableType, TABLE_TYPE = TableType, UDT, AssemblyType = UDT,
        XmlSchemaCollection, XML_SCHEMA_COLLECTION = XmlSchemaCollection,
        Schema, User, Role, ApplicationRole,
        FILEGROUP, PartitionFunction, PARTITION_FUNCTION = PartitionFunction, PartitionScheme, PARTITION_SCHEME = PartitionScheme,
        FullTextCatalog, FulltextCatalog = FullTextCatalog, FULLTEXT_CAT = FullTextCatalog,
        FullTextStopList, FulltextStoplist = FullTextStopList, FullTextIndex, SearchPropertyList,
        Assembly, AssemblyFile = Assembly, CLR_ASSEMBLY = Assembly, AssemblyClass,
        AssemblySqlStoredProcedure, AssemblySqlScalarFunction, AssemblySqlTableValuedFunction,
        MessageType, Contract, Queue, Service, Route, RemoteServiceBinding, EventNotification,
        Certificate, Credential, LoginCredential = Credential, Key,
        Constraint, PrimaryKey, PK_CONST = PrimaryKey, ForeignKey, ForeignKeyConstraint = ForeignKey, CheckConstraint, UniqueConstraint,
        Index, ClusteredIndex, NonClusteredIndex, UniqueCluteredIndex, UniqueNonClusteredIndex, XmlIndex, SpatialIndex,
        Property, ExtendedProperty, Parameter, Field, Database, Server,
        SecurityPolicy, ExternalFileFormat, ExternalDataSource
    }

    /// <summary>
    /// Object classes as the file group code compares them.
    /// </summary>
    public static class ObjectClasses
    {
        public const SqlObjClass FILEGROUP = SqlObjClass.FILEGROUP;
    }

    /// <summary>
    /// How an object's CREATE text is written.
    /// </summary>
    public enum ObjectScriptType
    {
        /// <summary>For a new database.</summary>
        ScriptForCreate,
        /// <summary>For a database that may hold the object already.</summary>
        ScriptForUpdate
    }

    /// <summary>
    /// Action a scripted summary stands for.
    /// </summary>
    public enum ScriptActionType
    {
        Create, Add, Alter, Drop, Rename, RenameDataObject, Rebuild, Bind, Unbind, DISABLE, ENABLE,
        ADD_PERMISSIONS, DROP_PERMISSIONS, ADD_ROLEMEMBERS, DROP_ROLEMEMBERS, ALTER_AUTHORIZATION,
        CHANGE_DISABLED_STATE, CHANGE_ROW_GUID, SET_TRIGGER_ORDER
    }

    /// <summary>
    /// SQL Server version the scripts are written for.
    /// </summary>
    public enum ScriptCompatibilityLevel
    {
        Unknown, SQL2005, SQL2008, SQL2012, SQL2014, SQL2016, SQL2017, SQL2019, Azure
    }
}
