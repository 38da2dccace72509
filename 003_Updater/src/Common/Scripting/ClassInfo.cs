using System;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Common.Dependency;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// What the scripter knows of each object class: the CREATE statement that defines it, its names, its DROP and
    /// EXISTS text and its rank in the creation order.
    /// </summary>
    internal sealed class ClassInfo
    {
        private const string OBJECT = "OBJECT_ID", TYPE = "TYPE_ID", PRINCIPAL = "DATABASE_PRINCIPAL_ID";

        private static readonly ClassInfo[] s_classes =
        {
            new ClassInfo("User", SqlObjClass.User, ItemClass.User, "User", "USER", PRINCIPAL, 0),
            new ClassInfo("Role", SqlObjClass.Role, ItemClass.Role, "Role", "ROLE", PRINCIPAL, 1),
            new ClassInfo("ApplicationRole", SqlObjClass.ApplicationRole, ItemClass.ApplicationRole, "Application Role", "APPLICATION ROLE", PRINCIPAL, 1),
            new ClassInfo("Schema", SqlObjClass.Schema, ItemClass.Schema, "Schema", "SCHEMA", "SCHEMA_ID", 2),
            new ClassInfo("Assembly", SqlObjClass.Assembly, ItemClass.Assembly, "Assembly", "ASSEMBLY", "assemblies", 3),
            new ClassInfo("FullTextCatalog", SqlObjClass.FullTextCatalog, ItemClass.FullTextCatalog, "Fulltext Catalog", "FULLTEXT CATALOG", "fulltext_catalogs", 3),
            new ClassInfo("FullTextStopList", SqlObjClass.FullTextStopList, ItemClass.FullTextStopList, "Fulltext Stoplist", "FULLTEXT STOPLIST", "fulltext_stoplists", 3),
            new ClassInfo("SearchPropertyList", SqlObjClass.SearchPropertyList, ItemClass.SearchPropertyList, "Search Property List", "SEARCH PROPERTY LIST", "registered_search_property_lists", 3),
            new ClassInfo("Certificate", SqlObjClass.Certificate, ItemClass.Certificate, "Certificate", "CERTIFICATE", "certificates", 3),
            new ClassInfo("TypeUddt", SqlObjClass.DataType, ItemClass.DataType, "User Defined Data Type", "TYPE", TYPE, 4, true),
            new ClassInfo("TypeUdt", SqlObjClass.DataType, ItemClass.DataType, "User Defined Data Type", "TYPE", TYPE, 4, true),
            new ClassInfo("XmlSchemaCollection", SqlObjClass.XmlSchemaCollection, ItemClass.XmlSchemaCollection, "XML Schema Collection", "XML SCHEMA COLLECTION", "xml_schema_collections", 4, true),
            new ClassInfo("MessageType", SqlObjClass.MessageType, ItemClass.MessageType, "Message Type", "MESSAGE TYPE", "service_message_types", 4),
            new ClassInfo("PartitionFunction", SqlObjClass.PartitionFunction, ItemClass.PartitionFunction, "Partition Function", "PARTITION FUNCTION", "partition_functions", 4),
            new ClassInfo("TypeTable", SqlObjClass.DataType, ItemClass.TableType, "Table Type", "TYPE", TYPE, 5, true),
            new ClassInfo("Contract", SqlObjClass.Contract, ItemClass.Contract, "Contract", "CONTRACT", "service_contracts", 5),
            new ClassInfo("PartitionScheme", SqlObjClass.PartitionScheme, ItemClass.PartitionScheme, "Partition Scheme", "PARTITION SCHEME", "partition_schemes", 5),
            new ClassInfo("Queue", SqlObjClass.Queue, ItemClass.Queue, "Queue", "QUEUE", OBJECT, 6, true),
            new ClassInfo("Service", SqlObjClass.Service, ItemClass.Service, "Service", "SERVICE", "services", 7),
            new ClassInfo("Route", SqlObjClass.Route, ItemClass.Route, "Route", "ROUTE", "routes", 7),
            new ClassInfo("RemoteServiceBinding", SqlObjClass.RemoteServiceBinding, ItemClass.RemoteServiceBinding, "Remote Service Binding", "REMOTE SERVICE BINDING", "remote_service_bindings", 7),
            new ClassInfo("Default", SqlObjClass.Default, ItemClass.Default, "Default", "DEFAULT", OBJECT, 7, true, true),
            new ClassInfo("Rule", SqlObjClass.Rule, ItemClass.Rule, "Rule", "RULE", OBJECT, 7, true, true),
            new ClassInfo("Sequence", SqlObjClass.Sequence, ItemClass.Sequence, "Sequence", "SEQUENCE", OBJECT, 8, true),
            new ClassInfo("Table", SqlObjClass.Table, ItemClass.Table, "Table", "TABLE", OBJECT, 9, true),
            new ClassInfo("Synonym", SqlObjClass.Synonym, ItemClass.Synonym, "Synonym", "SYNONYM", OBJECT, 10, true),
            new ClassInfo("Function", SqlObjClass.SqlScalarFunction, ItemClass.Function, "Function", "FUNCTION", OBJECT, 11, true, true),
            new ClassInfo("View", SqlObjClass.View, ItemClass.View, "View", "VIEW", OBJECT, 12, true, true),
            new ClassInfo("Procedure", SqlObjClass.StoredProcedure, ItemClass.StoredProcedure, "Stored Procedure", "PROCEDURE", OBJECT, 13, true, true),
            new ClassInfo("Trigger", SqlObjClass.Trigger, ItemClass.Trigger, "Trigger", "TRIGGER", OBJECT, 14, true, true),
            new ClassInfo("DatabaseTrigger", SqlObjClass.DatabaseDdlTrigger, ItemClass.DatabaseDdlTrigger, "DDL Trigger", "TRIGGER {0} ON DATABASE", "triggers", 15, false, true),
            new ClassInfo("ServerTrigger", SqlObjClass.ServerDdlTrigger, ItemClass.ServerDdlTrigger, "Server DDL Trigger", "TRIGGER {0} ON ALL SERVER", "server_triggers", 15, false, true),
            new ClassInfo("EventNotification", SqlObjClass.EventNotification, ItemClass.EventNotification, "Event Notification", "EVENT NOTIFICATION {0} ON DATABASE", "event_notifications", 15),
            new ClassInfo("FileGroup", SqlObjClass.FILEGROUP, ItemClass.Unknown, "File Group", "ALTER DATABASE CURRENT REMOVE FILEGROUP {0}", "filegroups", 16),
        };

        private static readonly ClassInfo s_unknown = new ClassInfo(null, SqlObjClass.Unknown, ItemClass.Unknown, "Object", "", OBJECT, 16);

        private ClassInfo(string dom, SqlObjClass cls, ItemClass item, string name, string drop, string exists, int rank, bool schemaScoped = false, bool module = false)
        {
            Dom = dom;
            Class = cls;
            Item = item;
            Name = name;
            Drop = drop.StartsWith("ALTER", StringComparison.Ordinal) ? drop : "DROP " + (drop.Contains("{0}") ? drop : drop + " {0}");
            Exists = exists;
            Rank = rank;
            SchemaScoped = schemaScoped;
            Module = module;
        }

        internal string Dom { get; }
        internal SqlObjClass Class { get; }
        internal ItemClass Item { get; }
        /// <summary>Class name shown to the user (ObjectClassName).</summary>
        internal string Name { get; }
        /// <summary>DROP statement; {0} is the quoted name.</summary>
        internal string Drop { get; }
        /// <summary>An *_ID function, or the catalog view that lists the class.</summary>
        internal string Exists { get; }
        internal int Rank { get; }
        internal bool SchemaScoped { get; }
        /// <summary>A module: must start its batch, so it is dropped and created again when scripted for update.</summary>
        internal bool Module { get; }
        /// <summary>Name space in which a reference to the object is looked up.</summary>
        internal string Namespace => Exists == OBJECT ? "o" : Exists == TYPE ? "t" : Dom;

        internal static string NameKey(string nameSpace, string owner, string name)
        {
            return (nameSpace + ":" + owner + "." + name).ToLowerInvariant();
        }

        internal static ClassInfo Of(SqlObjClass cls)
        {
            return s_classes.FirstOrDefault(c => c.Class == cls) ?? s_unknown;
        }

        internal static ClassInfo Of(ItemClass item)
        {
            return s_classes.FirstOrDefault(c => c.Item == item) ?? s_unknown;
        }

        /// <summary>
        /// The class a statement defines (null when it defines no object), with the object's owner and name.
        /// A one-part name gets the default schema; a DML trigger the schema of its table.
        /// </summary>
        internal static ClassInfo Define(TSqlStatement statement, string defaultSchema, out string owner, out string name)
        {
            owner = name = null;
            string dom = statement is AlterDatabaseAddFileGroupStatement ? "FileGroup" : statement.GetType().Name;
            if (dom.StartsWith("Create", StringComparison.Ordinal))
            {
                dom = dom.Substring(dom.StartsWith("CreateOrAlter", StringComparison.Ordinal) ? 13 : 6).Replace("Statement", "");
            }
            string parentOwner = null;
            if (statement is TriggerStatementBody trigger)
            {
                TriggerScope scope = trigger.TriggerObject.TriggerScope;
                dom = scope == TriggerScope.Normal ? dom : scope == TriggerScope.Database ? "DatabaseTrigger" : "ServerTrigger";
                parentOwner = trigger.TriggerObject.Name?.SchemaIdentifier?.Value;
            }
            ClassInfo info = s_classes.FirstOrDefault(c => c.Dom == dom);
            if (info == null)
            {
                return null;
            }
            TSqlFragment fragment = NameFragment(statement);
            if (fragment is SchemaObjectName schemaObjectName)
            {
                owner = schemaObjectName.SchemaIdentifier?.Value;
                name = schemaObjectName.BaseIdentifier.Value;
            }
            else
            {
                name = (fragment as Identifier)?.Value;
            }
            owner = info.SchemaScoped ? owner ?? parentOwner ?? defaultSchema : null;
            return name == null || name.StartsWith("#", StringComparison.Ordinal) ? null : info;
        }

        /// <summary>
        /// The name of the object a statement defines: a SchemaObjectName or an Identifier.
        /// </summary>
        internal static TSqlFragment NameFragment(TSqlStatement statement)
        {
            object fragment = null;
            foreach (string property in new[] { "SchemaObjectName", "Name", "FileGroup", "ProcedureReference" })
            {
                fragment = fragment ?? statement.GetType().GetProperty(property)?.GetValue(statement);
            }
            return fragment is ProcedureReference procedure ? procedure.Name : fragment as TSqlFragment;
        }

        /// <summary>
        /// A boolean T-SQL expression, true when the object exists.
        /// </summary>
        internal string ExistsStatement(string owner, string name)
        {
            if (Exists.EndsWith("_ID", StringComparison.Ordinal))
            {
                string qualified = SchemaScoped ? FormatProvider.Quote(owner) + "." + FormatProvider.Quote(name) : name;
                return string.Format("{0}({1}) IS NOT NULL", Exists, FormatProvider.Literal(qualified));
            }
            string schema = SchemaScoped ? " AND schema_id = SCHEMA_ID(" + FormatProvider.Literal(owner) + ")" : string.Empty;
            return string.Format("EXISTS (SELECT * FROM sys.{0} WHERE name = {1}{2})", Exists, FormatProvider.Literal(name), schema);
        }
    }
}
