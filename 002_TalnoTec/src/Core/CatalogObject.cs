/*
 * Wraps a scripted SQL object for a build catalog and adds selection state, a list of dependent
 * objects, display text, icons, and the rules that decide whether and how the object goes into the
 * create script. Both constructors make identity columns of a wrapped table non-nullable before
 * any other member reads the object. IncludedInScript combines the Checked flag with the
 * ReferencedByObjects list. ScriptedInParent holds back triggers whose top-level parent is already
 * included. Static helpers build lookup keys, classify schema-scoped classes and map dependency
 * item classes onto SqlObjClass values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using SelsaRen.Common.MsSQL.UI;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI;

namespace SelsaRen.Build.Core
{
    [DebuggerDisplay("Name: {QualifiedName}; Type: {Type}")]
    internal class CatalogObject
    {
        /// <summary>
        /// Starts true, so a new object counts as selected until Checked is cleared.
        /// </summary>
        public bool Checked { get; set; } = true;

        /// <summary>
        /// Any entry here makes IncludedInScript true even when Checked is false. This class only
        /// reads the list and never adds to it.
        /// </summary>
        public List<CatalogObject> ReferencedByObjects { get; } = new List<CatalogObject>();

        /// <summary>
        /// Leaves FilePath null. FileDirectory and FileName then return null, because the Path
        /// helpers pass a null path through.
        /// </summary>
        internal CatalogObject(SqlObject obj)
        {
            SqlObject = obj;
            // Runs at construction, so the column change is applied to the wrapped SqlObject
            // itself, once, before any scripting.
            DisableNullAttributeForIdentityColumns();
        }

        internal CatalogObject(SqlObject obj, string filePath)
        {
            SqlObject = obj;
            FilePath = filePath;
            DisableNullAttributeForIdentityColumns();
        }

        public int CountDeps
        {
            // Number of entries in ReferencedByObjects.
            get { return ReferencedByObjects?.Count ?? 0; }
        }
        public string FileDirectory
        {
            get
            {
                return Path.GetDirectoryName(this.FilePath);
            }
        }

        public string FileName
        {
            get
            {
                return Path.GetFileName(this.FilePath);
            }
        }
        internal string FilePath { get; }

        internal Image Image
        {
            get { return GetImage(this.ObjClass); }
        }
        internal bool IncludedInScript
        {
            // Example: Checked false with one entry in ReferencedByObjects, and not scripted in a
            // parent, gives true. A trigger that ScriptedInParent claims is always false, whatever
            // its Checked value.
            get { return (Checked || ReferencedByObjects.Count > 0) && !ScriptedInParent; }
        }
        internal string Key
        {
            // Example: a table with owner dbo named Orders gives "Table.dbo.Orders". A role named
            // r1 gives "Role..r1", because GetKey blanks the owner for classes that are not
            // schema-scoped.
            get { return GetKey(this.ObjClass, this.Schema, this.Name); }

        }
        /// <summary>
        /// True for exactly five classes: Role, ApplicationRole, User, FulltextCatalog and
        /// FulltextStoplist. Script writers can check this to emit these objects separately from
        /// the transactional part.
        /// </summary>
        internal bool MustBeScriptedOutsideTransaction
        {
            get
            {
                switch (SqlObject.ObjectClass)
                {
                    case SqlObjClass.Role:
                    case SqlObjClass.ApplicationRole:
                    case SqlObjClass.User:
                    case SqlObjClass.FulltextCatalog:
                    case SqlObjClass.FulltextStoplist:
                        return true;
                }
                return false;
            }
        }
        public string Name => SqlObject.Name;
        internal SqlObjClass ObjClass => SqlObject.ObjectClass;
        public CatalogObject Parent { get; set; }
        public string QualifiedName
        {
            get
            {
                try
                {
                    // A null Schema on a schema-scoped object gives a leading dot, e.g. ".Orders",
                    // because interpolation turns null into an empty string. Any exception while
                    // building the name falls back to the bare Name.
                    return this.SchemaScoped
                        ? $"{this.Schema}.{this.Name}"
                        : this.Name;

                }
                catch (Exception)
                {
                    return this.Name;

                }
            }
        }
        public string Schema => SqlObject.Owner;
        internal bool SchemaScoped
        {
            get { return IsSchemaScoped(ObjClass); }
        }
        /// <summary>
        /// True only for a trigger when the formatter's IncludeTriggers option is on, its Parent is
        /// top-level (has no parent of its own) and that parent is included. The trigger is then
        /// written with the parent instead of on its own. The call to Parent.IncludedInScript
        /// cannot recurse further, because the parent returns false here unless it is also a
        /// trigger.
        /// </summary>
        internal bool ScriptedInParent
        {
            get
            {

                if (SqlObject.ObjectClass == SqlObjClass.Trigger)
                {
                    if (SqlObject.Formater.Options.IncludeTriggers)
                    {
                        if (Parent != null && Parent.Parent == null)
                        {
                            if (Parent.IncludedInScript)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
        internal SqlObject SqlObject { get; }

        /// <summary>
        /// Short labels for a subset of classes. Unlisted classes fall back to the enum member name
        /// through string concatenation. This differs from TypeText for DataType ("DataType"
        /// against "Data type") and ApplicationRole ("AppRole" against "App role").
        /// </summary>
        public string Type
        {
            get
            {
                switch (SqlObject.ObjectClass)
                {
                    case SqlObjClass.Table:
                        return "Table";
                    case SqlObjClass.SqlScalarFunction:
                        return "Function";
                    case SqlObjClass.View:
                        return "View";
                    case SqlObjClass.StoredProcedure:
                        return "Procedure";
                    case SqlObjClass.Trigger:
                        return "Trigger";
                    case SqlObjClass.Rule:
                        return "Rule";
                    case SqlObjClass.Default:
                        return "Default";
                    case SqlObjClass.User:
                        return "User";
                    case SqlObjClass.Role:
                        return "Role";
                    case SqlObjClass.ApplicationRole:
                        return "AppRole";
                    case SqlObjClass.DataType:
                        return "DataType";
                    case SqlObjClass.FulltextStoplist:
                        return "FulltextStoplist";
                }
                return SqlObject.ObjectClass + "";
            }
        }
        /// <summary>
        /// Readable label covering more classes than Type, such as Schema, the Service Broker
        /// objects, partition objects, Sequence and Certificate. Any other class falls back to the
        /// enum member name.
        /// </summary>
        public string TypeText
        {
            get
            {
                switch (SqlObject.ObjectClass)
                {
                    case SqlObjClass.Table:
                        return "Table";
                    case SqlObjClass.SqlScalarFunction:
                        return "Function";
                    case SqlObjClass.View:
                        return "View";
                    case SqlObjClass.StoredProcedure:
                        return "Procedure";
                    case SqlObjClass.Trigger:
                        return "Trigger";
                    case SqlObjClass.Rule:
                        return "Rule";
                    case SqlObjClass.Default:
                        return "Default";
                    case SqlObjClass.User:
                        return "User";
                    case SqlObjClass.DataType:
                        return "Data type";
                    case SqlObjClass.Schema:
                        return "Schema";
                    case SqlObjClass.Role:
                        return "Role";
                    case SqlObjClass.AssemblyFile:
                        return "Assembly";
                    case SqlObjClass.ApplicationRole:
                        return "App role";
                    case SqlObjClass.FulltextCatalog:
                        return "Fulltext catalog";
                    case SqlObjClass.Queue:
                        return "Queue";
                    case SqlObjClass.Service:
                        return "Service";
                    case SqlObjClass.Route:
                        return "Route";
                    case SqlObjClass.Contract:
                        return "Contract";
                    case SqlObjClass.MessageType:
                        return "Message type";
                    case SqlObjClass.XmlSchemaCollection:
                        return "XML schema collection";
                    case SqlObjClass.PartitionFunction:
                        return "Partition function";
                    case SqlObjClass.PartitionScheme:
                        return "Partition scheme";
                    case SqlObjClass.Certificate:
                        return "Certificate";
                    case SqlObjClass.Credential:
                        return "Credential";
                    case SqlObjClass.EventNotification:
                        return "Event notification";
                    case SqlObjClass.DatabaseDdlTrigger:
                        return "DDL trigger";
                    case SqlObjClass.RemoteServiceBinding:
                        return "Remote service binding";
                    case SqlObjClass.FulltextStoplist:
                        return "Fulltext stoplist";
                    case SqlObjClass.Sequence:
                        return "Sequence";
                    case SqlObjClass.SearchPropertyList:
                        return "Search property list";
                }
                return SqlObject.ObjectClass + "";
            }
        }

        /// <summary>
        /// Static, so callers can get an icon from a class alone, without an instance.
        /// ApplicationRole reuses the Role icon, and every class without a case gets the Unset
        /// icon.
        /// </summary>
        internal static Image GetImage(SqlObjClass objType)
        {
            switch (objType)
            {
                case SqlObjClass.Table:
                    return Icons.Table.Small();
                case SqlObjClass.View:
                    return Icons.PageTemplate.Small();
                case SqlObjClass.SqlScalarFunction:
                    return Icons.Scalar.Small();
                case SqlObjClass.StoredProcedure:
                    return Icons.StoredProcedure.Small();
                case SqlObjClass.Trigger:
                    return Icons.SqlTrigger.Small();
                case SqlObjClass.Rule:
                    return Icons.Rules.Small();
                case SqlObjClass.Default:
                    return Icons.Default.Small();
                case SqlObjClass.User:
                    return Icons.User.Small();
                case SqlObjClass.Role:
                    return Icons.Role.Small();
                case SqlObjClass.DataType:
                    return Icons.DataType.Small();
                case SqlObjClass.Schema:
                    return Icons.Schema.Small();
                case SqlObjClass.AssemblyFile:
                    return Icons.Assembly.Small();
                case SqlObjClass.ApplicationRole:
                    return Icons.Role.Small();
                case SqlObjClass.XmlSchemaCollection:
                    return Icons.XmlSchemaCollection.Small();
                case SqlObjClass.FulltextCatalog:
                    return Icons.FullTextCatalog.Small();
                case SqlObjClass.Credential:
                    return Icons.Credential.Small();
                case SqlObjClass.MessageType:
                    return Icons.MessageType.Small();
                case SqlObjClass.Contract:
                    return Icons.Contract.Small();
                case SqlObjClass.Queue:
                    return Icons.Queue.Small();
                case SqlObjClass.Service:
                    return Icons.ServiceBrokerService.Small();
                case SqlObjClass.Route:
                    return Icons.Route.Small();
                case SqlObjClass.PartitionFunction:
                    return Icons.PartitionFunction.Small();
                case SqlObjClass.EventNotification:
                    return Icons.EventNotification.Small();
                case SqlObjClass.PartitionScheme:
                    return Icons.PartitionScheme.Small();
                case SqlObjClass.Synonym:
                    return Icons.Synonyms.Small();
                case SqlObjClass.DatabaseDdlTrigger:
                    return Icons.DatabaseDdlTrigger.Small();
                case SqlObjClass.RemoteServiceBinding:
                    return Icons.RemoteServiceBinding.Small();
                case SqlObjClass.FulltextStoplist:
                    return Icons.FullTextStopList.Small();
                case SqlObjClass.SearchPropertyList:
                    return Icons.SearchPropertyList.Small();
                case SqlObjClass.Sequence:
                    return Icons.Sequence.Small();
                default:
                    return Icons.Unset.Small();
            }
        }
        /// <summary>
        /// Null owner and name become empty strings. The owner is also dropped for classes that are
        /// not schema-scoped, so GetKey(SqlObjClass.Role, "dbo", "r1") and GetKey(SqlObjClass.Role,
        /// null, "r1") both give "Role..r1".
        /// </summary>
        internal static string GetKey(SqlObjClass type, string owner, string name)
        {
            if (owner == null || !IsSchemaScoped(type)) owner = string.Empty;
            if (name == null) name = string.Empty;

            return $"{type}.{owner}.{name}";
        }
        /// <summary>
        /// Exactly twelve classes count as schema-scoped. Schema itself, users, roles and all other
        /// classes return false, which controls both the Key format and QualifiedName.
        /// </summary>
        internal static bool IsSchemaScoped(SqlObjClass objectClass)
        {
            switch (objectClass)
            {
                case SqlObjClass.Table:
                case SqlObjClass.SqlScalarFunction:
                case SqlObjClass.View:
                case SqlObjClass.StoredProcedure:
                case SqlObjClass.Default:
                case SqlObjClass.Rule:
                case SqlObjClass.Trigger:
                case SqlObjClass.DataType:
                case SqlObjClass.XmlSchemaCollection:
                case SqlObjClass.Synonym:
                case SqlObjClass.Queue:
                case SqlObjClass.Sequence:
                    return true;
                default:
                    return false;
            }

        }
        /// <summary>
        /// TableType maps to DataType, so table types and data types share keys and labels.
        /// Aggregate, Column, Parameter and any unlisted item class return the underlying enum
        /// value 0.
        /// </summary>
        internal static SqlObjClass ItemClassToSqlObjClass(SelsaRen.Common.Dependency.ItemClass itemClass)
        {
            switch (itemClass)
            {
                case SelsaRen.Common.Dependency.ItemClass.Function:
                    return SqlObjClass.SqlScalarFunction;
                case SelsaRen.Common.Dependency.ItemClass.Table:
                    return SqlObjClass.Table;
                case SelsaRen.Common.Dependency.ItemClass.View:
                    return SqlObjClass.View;
                case SelsaRen.Common.Dependency.ItemClass.Aggregate:
                    return 0;
                case SelsaRen.Common.Dependency.ItemClass.StoredProcedure:
                    return SqlObjClass.StoredProcedure;
                case SelsaRen.Common.Dependency.ItemClass.DatabaseDdlTrigger:
                    return SqlObjClass.DatabaseDdlTrigger;
                case SelsaRen.Common.Dependency.ItemClass.AssemblyClass:
                    return SqlObjClass.AssemblyClass;
                case SelsaRen.Common.Dependency.ItemClass.Column:
                    return 0;
                case SelsaRen.Common.Dependency.ItemClass.AssemblyFile:
                    return SqlObjClass.AssemblyFile;
                case SelsaRen.Common.Dependency.ItemClass.Contract:
                    return SqlObjClass.Contract;
                case SelsaRen.Common.Dependency.ItemClass.Queue:
                    return SqlObjClass.Queue;
                case SelsaRen.Common.Dependency.ItemClass.Service:
                    return SqlObjClass.Service;
                case SelsaRen.Common.Dependency.ItemClass.Route:
                    return SqlObjClass.Route;
                case SelsaRen.Common.Dependency.ItemClass.MessageType:
                    return SqlObjClass.MessageType;
                case SelsaRen.Common.Dependency.ItemClass.EventNotification:
                    return SqlObjClass.EventNotification;
                case SelsaRen.Common.Dependency.ItemClass.Default:
                    return SqlObjClass.Default;
                case SelsaRen.Common.Dependency.ItemClass.ApplicationRole:
                    return SqlObjClass.ApplicationRole;
                case SelsaRen.Common.Dependency.ItemClass.Role:
                    return SqlObjClass.Role;
                case SelsaRen.Common.Dependency.ItemClass.XmlSchemaCollection:
                    return SqlObjClass.XmlSchemaCollection;
                case SelsaRen.Common.Dependency.ItemClass.Trigger:
                    return SqlObjClass.Trigger;
                case SelsaRen.Common.Dependency.ItemClass.Schema:
                    return SqlObjClass.Schema;
                case SelsaRen.Common.Dependency.ItemClass.DataType:
                    return SqlObjClass.DataType;
                case SelsaRen.Common.Dependency.ItemClass.TableType:
                    return SqlObjClass.DataType;
                case SelsaRen.Common.Dependency.ItemClass.Rule:
                    return SqlObjClass.Rule;
                case SelsaRen.Common.Dependency.ItemClass.PartitionFunction:
                    return SqlObjClass.PartitionFunction;
                case SelsaRen.Common.Dependency.ItemClass.PartitionScheme:
                    return SqlObjClass.PartitionScheme;
                case SelsaRen.Common.Dependency.ItemClass.User:
                    return SqlObjClass.User;
                case SelsaRen.Common.Dependency.ItemClass.Certificate:
                    return SqlObjClass.Certificate;
                case SelsaRen.Common.Dependency.ItemClass.Credential:
                    return SqlObjClass.Credential;
                case SelsaRen.Common.Dependency.ItemClass.FulltextStoplist:
                    return SqlObjClass.FulltextStoplist;
                case SelsaRen.Common.Dependency.ItemClass.Synonym:
                    return SqlObjClass.Synonym;
                case SelsaRen.Common.Dependency.ItemClass.Parameter:
                    return 0;
                case SelsaRen.Common.Dependency.ItemClass.FulltextCatalog:
                    return SqlObjClass.FulltextCatalog;
                case SelsaRen.Common.Dependency.ItemClass.RemoteServiceBinding:
                    return SqlObjClass.RemoteServiceBinding;
                case SelsaRen.Common.Dependency.ItemClass.Sequence:
                    return SqlObjClass.Sequence;
                case SelsaRen.Common.Dependency.ItemClass.SearchPropertyList:
                    return SqlObjClass.SearchPropertyList;
                default:
                    return 0;
            }
        }
        internal void ScriptCreate(StreamWriter tw)
        {
            // The guest user exists in every SQL Server database, so only its permissions are
            // scripted and no CREATE USER is written. The ordinal ignore-case comparison also
            // matches "GUEST" or "Guest".
            if (ObjClass == SqlObjClass.User && string.Compare(SqlObject.Name, "guest", CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0)
            {
                SqlObject.ScriptCreatePermissions(tw);
            }
            else
            {
                SqlObject.ScriptCreate(tw);
            }

        }

        private void DisableNullAttributeForIdentityColumns()
        {
            // Acts only when the object is a Table whose SqlObject really is a SqlTable. A null
            // SqlObject or any other class is left untouched.
            if ((SqlObject != null) && (ObjClass == SqlObjClass.Table))
            {
                var sqlTable = SqlObject as SqlTable;
                if (sqlTable != null)
                {
                    foreach (var col in sqlTable.Columns)
                    {
                        // SQL Server identity columns cannot be nullable, so a nullable identity
                        // column is switched to NOT NULL before scripting.
                        if (col.IsIdentity && col.IsNullable)
                            col.IsNullable = false;
                    }
                }
            }
        }
    }
}
