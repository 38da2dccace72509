/*
 * Holds every setting of a build project and turns it to and from an Options XML fragment by
 * reflection over the public properties that carry an OptionsAttribute. SaveToXmlString walks
 * those properties and writes one Option element for each. An element is written in one of three
 * forms: an id/val pair, a val with hand-built child nodes, or XmlSerializer output with no val.
 * LoadFromXml walks the Option elements and searches the properties again for each one, using the
 * serializer path when val is missing and a type-specific parser otherwise. Errors are swallowed
 * at each step, so a bad element leaves its property unchanged or at a fallback such as 0 or
 * false. Each constructor call stores the new object in the static Instance, while Clone and
 * GetTempCopy make shallow copies that share lists and connection objects with their source.
 */
using System;
using System.Text;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Db;
using System.Xml.Serialization;
using SelsaRen.Common.SC;
using SelsaRen.Common.MsSQL.Db;
using System.Reflection;
using System.Globalization;
using System.IO;
using SelsaRen.Build.UI;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// LoadFromXml reads property names by reflection for serializer-backed options, so renaming
    /// such a property changes which saved element it matches.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProjectOptions
    {
        /// <summary>
        /// Written as the version attribute of the root Options element; GetVersion reads it back
        /// as an int, giving -1 when the attribute is missing or not an integer.
        /// </summary>
        const int VERSION = 1;
        /// <summary>
        /// This is the single map instance for the whole object. The MapDbTypeToFileName setter
        /// copies into it or resets it instead of replacing it, so references taken from the getter
        /// stay current after a load.
        /// </summary>
        readonly DbTypeToFileNameMap m_mapDbTypeToFileName = new DbTypeToFileNameMap();
        /// <summary>
        /// Computed from GuiOptions.Instance each time a ProjectOptions is created, including the
        /// static DefaultOptions, so GuiOptions.Instance must already be available then; e.g. an
        /// OutputFolder of C:\Out gives C:\Out\script.sql.
        /// </summary>
        string m_outputFilePath = Path.Combine(GuiOptions.Instance.OutputFolder, "script.sql");
        string m_sourceControlComment = string.Empty;

        [Options("Author")]
        public string Author { get; set; } = Properties.GuiStrings.PackageAuthorTag;

        [Options("Backup")]
        public bool Backup { get; set; } = true;

        [Options("BackupPath")]
        public string BackupPath { get; set; } = string.Empty;

        /// <summary>
        /// Filled by LoadFromXml from the object children of the SqlObjects option, because Objects
        /// has no setter. It has no Options attribute itself, so saving never writes it; a save
        /// rebuilds that list from the catalog instead.
        /// </summary>
        [XmlIgnore]
        public List<SerializableObject> ChckedObjects { get; } = new List<SerializableObject>();

        [Options("ClearFolderBeforeGet")]
        public bool ClearFolderBeforeGet { get; set; } = true;

        [Options("CreateDatFile")]
        public bool CreateDatFile { get; set; } = true;

        /// <summary>
        /// Written as a nested Database element by GetConnectionInfoAsXml. On load, the values are
        /// copied into the DatabaseConnection of Instance rather than assigned, so the existing
        /// connection object is kept.
        /// </summary>
        [Options("DatabaseConnection")]
        public MsSQLConnectionInfo DatabaseConnection { get; set; } = new MsSQLConnectionInfo();

        [Options("DatabaseCreation")]
        public Enums.DatabaseCreation DatabaseCreation { get; set; } = Enums.DatabaseCreation.FromApplication;

        /// <summary>
        /// Carries no Options attribute, so the save and load loops pass over it. The same holds
        /// for OutputScript, PackageAppName, PackageCopyright, PackageLegal and UseScIntegration,
        /// which keep their in-memory values across a load.
        /// </summary>
        public string DatabaseScriptPath { get; set; } = string.Empty;

        [Options("ErrorHandlingType")]
        public Enums.ErrorHandlingType ErrorHandlingType { get; set; } = Enums.ErrorHandlingType.Ask;

        [Options("IncludeComments")]
        public bool IncludeComments { get; set; } = true;

        [Options("IncludeOutputElements")]
        public bool IncludeOutputElements { get; set; } = true;

        [Options("IncludePackageAppName")]
        public bool IncludePackageAppName { get; set; } = true;

        /// <summary>
        /// The stored id is PrintStatements, not the property name. Options with a val are matched
        /// on the attribute name, so an element with id PrintStatements sets this property.
        /// </summary>
        [Options("PrintStatements")]
        public bool IncludePrintStatements { get; set; } = true;

        [Options("IncludeStaticData")]
        public bool IncludeStaticData { get; set; } = true;

        [Options("IncrementBuildVersion")]
        public bool IncrementBuildVersion { get; set; } = true;

        [Options("Legal")]
        public string Legal { get; set; } = Properties.GuiStrings.PackageLegalTagInsert;

        [Options("MajorVersion")]
        public int MajorVersion { get; set; } = 1;

        [Options("NetExeName")]
        public string NetExeName { get; set; } = string.Empty;

        [Options("NetName")]
        public string NetName { get; set; } = string.Empty;

        /// <summary>
        /// Getter-only, so LoadFromXml takes its non-writable branch: the existing object is
        /// cleared and refilled by FromXml from the whole Option element. Saving appends its ToXml
        /// output as child content.
        /// </summary>
        [Options("ObjectsSelection", false /*serializable*/)]
        public ObjectsSelectionOptions ObjectsSelection { get; } = new ObjectsSelectionOptions();

        /// <summary>
        /// Also getter-only. Loading clears the list and adds the filename attribute of each script
        /// child, with the element name matched ignoring case. Saving writes val='list' and one
        /// script element per entry, in list order.
        /// </summary>
        [Options("OptionalScripts")]
        public List<string> OptionalScripts { get; } = new List<string>();

        [Options("OutputElements")]
        public string OutputElements { get; set; } = "Default";

        [Options("OutputProjectFileFormat")]
        public Enums.OutputProjectFileFormat OutputProjectFileFormat { get; set; } = Enums.OutputProjectFileFormat.VS2019;

        public string OutputScript { get; set; } = string.Empty;

        [Options("OutputType")]
        public Enums.OutputType OutputType { get; set; } = Enums.OutputType.Database;

        public string PackageAppName { get; set; } = string.Empty;

        [Options("PackageAuthor")]
        public string PackageAuthor { get; set; } = Properties.GuiStrings.PackageAuthorTag;

        [Options("PackageComments")]
        public string PackageComments { get; set; } = Properties.GuiStrings.PackageCommentsTag;

        public string PackageCopyright { get; set; } = Properties.GuiStrings.PackageCopyrightTag;

        public string PackageLegal { get; set; } = Properties.GuiStrings.PackageLegalTag;

        [Options("PackCollate")]
        public string PackCollate { get; set; } = "SQL_Latin1_General_CP1_CI_AS";

        [Options("PackDatabaseLocation")]
        public string PackDatabaseLocation { get; set; } = "{server default}";

        [Options("PackDatabaseName")]
        public string PackDatabaseName { get; set; } = "DefaultDb";

        [Options("PackDatabaseSize")]
        public string PackDatabaseSize { get; set; } = "10";

        [Options("PackDatabaseSizeUnit")]
        public string PackDatabaseSizeUnit { get; set; } = "MB";

        [Options("PackLogLocation")]
        public string PackLogLocation { get; set; } = "{server default}";

        [Options("ScriptAnsi")]
        public bool ScriptAnsi { get; set; } = true;

        [Options("ScriptComments")]
        public bool ScriptComments { get; set; } = true;

        [Options("ScriptFolderPath")]
        public string ScriptFolderPath { get; set; } = string.Empty;

        [Options("ScriptFolderRecursively")]
        public bool ScriptFolderRecursively { get; set; } = true;

        [Options("ScriptNames")]
        public bool ScriptNames { get; set; } = true;

        [Options("ScriptPrint")]
        public bool ScriptPrint { get; set; } = true;

        [Options("ScriptUse")]
        public bool ScriptUse { get; set; } = true;

        [Options("SnapshotPath")]
        public string SnapshotPath { get; set; } = string.Empty;

        /// <summary>
        /// Marked as possibly holding confidential data, so GetForErrorReport writes a substituted
        /// value instead of its contents. In a normal save it goes through XmlSerializer, and on
        /// load the deserialized copy is applied with Init to the existing object.
        /// </summary>
        [Options("SourceControlConnection", true /*can contain confidential data*/, true /*serializable*/)]
        public ScConnectionInfo SourceControlConnection { get; set; } = new ScConnectionInfo();

        [Options("SourceControlLabel")]
        public string SourceControlLabel { get; set; } = string.Empty;

        [Options("SourcePath")]
        public string SourcePath { get; set; } = string.Empty;

        /// <summary>
        /// Each new object replaces the static Instance, including the one built for DefaultOptions
        /// when the type is initialised. Copies made by MemberwiseClone do not run this constructor
        /// and leave Instance unchanged.
        /// </summary>
        public ProjectOptions()
        {
            Instance = this;
        }

        [Options("BuildVersion")]
        public int BuildVersion { get; set; }

        [Options("CreateComFile")]
        public bool CreateComFile { get; set; }

        [Options("CreateManifestFile")]
        public bool CreateManifestFile { get; set; }

        [Options("DropIfExists")]
        public bool DropIfExists { get; set; }

        /// <summary>
        /// Internal, so the reflection over public properties never sees it. It always returns UTF8
        /// and is neither saved nor loaded.
        /// </summary>
        internal Encoding FilesEncoding => Encoding.UTF8;

        [Options("IncludeAuthor")]
        public bool IncludeAuthor { get; set; }

        [Options("IncludeDateAndTime")]
        public bool IncludeDateAndTime { get; set; }

        [Options("IncludeHeader")]
        public bool IncludeHeader { get; set; }

        [Options("IncludeLegal")]
        public bool IncludeLegal { get; set; }

        [Options("IncludePackageAuthor")]
        public bool IncludePackageAuthor { get; set; }

        [Options("IncludePackageComments")]
        public bool IncludePackageComments { get; set; }

        [Options("IncludePackageCopyright")]
        public bool IncludePackageCopyright { get; set; }

        [Options("IncludePackageLegal")]
        public bool IncludePackageLegal { get; set; }

        [Options("InvalidObjects")]
        public bool InvalidObjects { get; set; }

        [Options("IncludeTransaction")]
        public bool IncludeTransaction { get; set; }

        /// <summary>
        /// Points at the most recently constructed ProjectOptions, not at the most recently loaded
        /// or cloned one.
        /// </summary>
        public static ProjectOptions Instance { get; set; }

        /// <summary>
        /// Assigning null resets the shared map, and any other value is copied into it by InitFrom.
        /// This is how the serializer branch of LoadFromXml applies a deserialized map through
        /// SetValue.
        /// </summary>
        [Options("MapDbTypeToFileName", true /*serialzable*/)]
        public DbTypeToFileNameMap MapDbTypeToFileName
        {
            get
            {
                return m_mapDbTypeToFileName;
            }
            set
            {
                if (value == null)
                {
                    m_mapDbTypeToFileName.Reset();
                }
                else
                {
                    m_mapDbTypeToFileName.InitFrom(value);
                }
            }
        }


        [Options("MinorVersion")]
        public int MinorVersion { get; set; }

        /// <summary>
        /// Recomputed on every read from the checked entries of the main form's catalog, mapping
        /// QualifiedName to Name and TypeText to Type, so saving needs MainForm.Instance and its
        /// Catalog to exist. A failure there is caught by the save loop and yields an empty val.
        /// Because there is no setter, loading puts the saved objects into ChckedObjects instead.
        /// </summary>
        [Options("SqlObjects")]
        public List<SerializableObject> Objects => (from co in UI.Forms.MainForm.Instance.Catalog.Objects where co.Checked select new SerializableObject()
        {
            Name = co.QualifiedName,
            Type = co.TypeText
        }).ToList();

        [Options("OpenInEditor")]
        public bool OpenInEditor { get; set; }

        [Options("OutputActionType")]
        public Enums.OutputActionType OutputActionType { get; set; }

        [Options("OutputFilePath")]
        public string OutputFilePath
        {
            get => m_outputFilePath;
            // The new value is kept only if it is non-empty and differs from the current path with
            // every space removed. E.g. with a current path of C:\A B\script.sql, assigning
            // C:\AB\script.sql leaves the path unchanged, while C:\A B\x.sql replaces it.
            set
            {
                string currPath = m_outputFilePath.Replace(" ", string.Empty);
                if (!value.Equals(currPath) && !string.IsNullOrEmpty(value))
                {
                    m_outputFilePath = value;
                }
            }
        }

        [Options("OutputSaveScriptCopy")]
        public bool OutputSaveScriptCopy { get; set; }

        [Options("PackDatabaseCompatibility")]
        public Enums.DatabaseCompatibilityLevel PackDatabaseCompatibility { get; set; } = Enums.DatabaseCompatibilityLevel.SQL2019;

        [Options("PackDetectDatabasePropertiesFromSource")]
        public bool PackDetectDatabasePropertiesFromSource { get; set; }

        [Options("PackRecoveryMode")]
        public Enums.RecoveryModelType PackRecoveryMode { get; set; }

        [Options("ScriptCollations")]
        public bool ScriptCollations { get; set; }

        [Options("ScriptDrops")]
        public bool ScriptDrops { get; set; }

        [Options("ScriptExtendedProperties")]
        public bool ScriptExtendedProperties { get; set; }

        [Options("ScriptFileGroups")]
        public bool ScriptFileGroups { get; set; }

        [Options("ScriptLogins")]
        public bool ScriptLogins { get; set; }

        [Options("ScriptPermissions")]
        public bool ScriptPermissions { get; set; }

        [Options("ScriptTriggers")]
        public bool ScriptTriggers { get; set; }

        [Options("SourceControlSetLabel")]
        public bool SourceControlSetLabel { get; set; }

        [Options("SourceType")]
        public Enums.DataSourceType SourceType { get; set; }

        [Options("UseLabel")]
        public bool UseLabel { get; set; }

        [Options("UseNetCompression")]
        public bool UseNetCompression { get; set; }

        public bool UseScIntegration { get; set; }

        /// <summary>
        /// Shallow copy: value-type and string properties are copied, while the lists, connection
        /// objects, selection options and map are shared with the source, so changing them through
        /// one object changes the other.
        /// </summary>
        public ProjectOptions Clone()
        {
            return (ProjectOptions)MemberwiseClone();
        }

        /// <summary>
        /// Options that can hold confidential data come out as their substituted form; everything
        /// else is written as in a normal save.
        /// </summary>
        public string GetForErrorReport()
        {
            return SaveToXmlString(true);
        }

        public ProjectOptions GetTempCopy()
        {
            // Same shallow copy as Clone; the copy shares reference-typed settings with this
            // object and does not become Instance.
            return (ProjectOptions)MemberwiseClone();
        }

        /// <summary>
        /// Any parse or load exception is swallowed, leaving the properties as they were or only
        /// partly updated.
        /// </summary>
        public void LoadFromXmlString(string xmlOptions)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(xmlOptions);
                // Nothing is loaded unless an Options element exists somewhere in the document.
                // Loading then starts from the document's first child node, which LoadFromXml
                // accepts when that node is Options itself or has Options as a direct child.
                XmlElement optionsNode = xmlDoc.GetElementsByTagName("Options")[0] as XmlElement;
                if (optionsNode != null)
                {
                    LoadFromXml(xmlDoc.FirstChild);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces all existing children of the given element with the Options fragment, so the
        /// element ends up wrapping a single Options root.
        /// </summary>
        public void SaveToXml(XmlElement xmlElement)
        {
            xmlElement.InnerXml = SaveToXmlString();
        }

        public string SaveToXmlString()
        {
            return SaveToXmlString(false /*forErrorReport*/);
        }

        /// <summary>
        /// Accepts either the Options element itself or a parent whose direct child is Options, and
        /// returns true whenever it finishes. Option elements that match no property are ignored.
        /// </summary>
        internal bool LoadFromXml(XmlNode rootElement)
        {
            XmlElement optionsNode;
            // This name test ignores case, but SelectSingleNode in the other branch matches
            // Options exactly.
            if (string.Compare(rootElement.Name, "Options", true /*ignoreCase*/) == 0)
            {
                //root element is options it self
                optionsNode = (XmlElement)rootElement;
            }
            else
            {
                //root element is supposed to be project options
                optionsNode = (XmlElement)rootElement.SelectSingleNode("Options");
            }

            GetVersion(optionsNode);

            XmlNodeList nodes = optionsNode.GetElementsByTagName("Option");

            // Includes public static properties too; those without an OptionsAttribute, such as
            // Instance and DefaultOptions, are skipped in both loops.
            var properties = GetType().GetProperties();

            foreach (XmlElement option in nodes)
            {
                XmlNode idNode = option.Attributes.GetNamedItem("id");
                XmlNode valNode = option.Attributes.GetNamedItem("val");

                //if val attribute is null, then property is probably serialized as inner node
                if (valNode == null)
                {
                    // A missing val marks output of the XmlSerializer path in SaveToXmlString.
                    // Only Serializable options are considered here, and they are matched on the
                    // property name rather than the attribute name. Saving writes the attribute
                    // name as id, so the two must agree, ignoring case, for a value to load back.
                    foreach (var prop in properties)
                    {
                        OptionsAttribute optAttr = System.Attribute.GetCustomAttribute(prop, typeof(OptionsAttribute)) as OptionsAttribute;
                        if (optAttr != null && optAttr.Serializable)
                        {
                            if (string.Compare(prop.Name, idNode.Value, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // The source-control settings are merged into the existing
                                // SourceControlConnection via Init rather than replaced. The Azure
                                // flag passed is whatever PackDatabaseCompatibility holds at this
                                // point: its default or a value from an earlier Option element.
                                if (prop.PropertyType == typeof(ScConnectionInfo))
                                {
                                    var serializer = new XmlSerializer(typeof(ScConnectionInfo));
                                    // The serialized object is the first child of the Option
                                    // element, matching the single element the serializer writes
                                    // on save.
                                    using (var tr = new XmlNodeReader(option.FirstChild))
                                    {
                                        try
                                        {
                                            ScConnectionInfo info = (ScConnectionInfo)serializer.Deserialize(tr);
                                            SourceControlConnection.Init(info, PackDatabaseCompatibility == Enums.DatabaseCompatibilityLevel.AzureSQLDatabase, false);
                                        }
                                        catch (SystemException)
                                        {
                                            //Ignore malformed options
                                        }
                                    }
                                }
                                else if (prop.CanWrite)
                                {
                                    // Other writable serializable properties are set through their
                                    // setter, so MapDbTypeToFileName routes the value through
                                    // InitFrom. A SystemException from a malformed node leaves the
                                    // property as it was.
                                    var serializer = new XmlSerializer(prop.PropertyType);
                                    using (var tr = new XmlNodeReader(option.FirstChild))
                                    {
                                        try
                                        {
                                            object deserializedVal = serializer.Deserialize(tr);
                                            prop.SetValue(this, deserializedVal, null);
                                        }
                                        catch (SystemException)
                                        {
                                            //Ignore malformed options
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // An element without val never falls through to the value parsers below.
                    continue;
                }

                // Options with a val are matched on the attribute name, ignoring case, and only
                // for non-serializable properties. The whole match runs inside a catch-all, so a
                // bad element is skipped without stopping the loop.
                foreach (var prop in properties)
                {
                    OptionsAttribute optAttr = System.Attribute.GetCustomAttribute(prop, typeof(OptionsAttribute)) as OptionsAttribute;
                    if (null != optAttr && optAttr.Serializable == false)
                    {
                        if (optAttr.Name.ToLower() == idNode.Value.ToLower())
                        {
                            try
                            {
                                if (prop.CanWrite)
                                {
                                    if (prop.PropertyType == typeof(string))
                                    {
                                        prop.SetValue(this, valNode.Value, null);
                                    }
                                    else if (prop.PropertyType == typeof(int))
                                    {
                                        // An unparsable or missing number sets 0 rather than
                                        // keeping the current value; e.g. val='x' for MajorVersion
                                        // makes it 0.
                                        int propVal = 0;
                                        try
                                        {
                                            propVal = int.Parse(valNode.Value);
                                        }
                                        catch
                                        {
                                        }
                                        prop.SetValue(this, propVal, null);
                                    }
                                    else if (prop.PropertyType == typeof(bool))
                                    {
                                        // Only the text true, in any case, gives true. Saving
                                        // writes bool.ToString(), i.e. True or False, so values
                                        // round-trip, while val='1' loads as false.
                                        bool propVal = false;
                                        if (valNode.Value.ToLower() == "true")
                                        {
                                            propVal = true;
                                        }
                                        prop.SetValue(this, propVal, null);
                                    }
                                    else if (prop.PropertyType == typeof(Encoding))
                                    {
                                        // Unknown names fall back to Unicode. The recognised names
                                        // are the same lowercase words SaveToXmlString writes for
                                        // these encodings.
                                        Encoding propVal = Encoding.Unicode;
                                        try
                                        {
                                            if (valNode.Value.ToLower() == "ascii")
                                            {
                                                propVal = Encoding.ASCII;
                                            }
                                            else if (valNode.Value.ToLower() == "default")
                                            {
                                                propVal = Encoding.Default;
                                            }
                                            else if (valNode.Value.ToLower() == "unicode")
                                            {
                                                propVal = Encoding.Unicode;
                                            }
                                            else if (valNode.Value.ToLower() == "utf7")
                                            {
                                                propVal = Encoding.UTF7;
                                            }
                                            else if (valNode.Value.ToLower() == "utf8")
                                            {
                                                propVal = Encoding.UTF8;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        if (null != propVal)
                                        {
                                            prop.SetValue(this, propVal, null);
                                        }
                                    }
                                    else if (prop.PropertyType == typeof(Enums.ProjectType) ||
                                               prop.PropertyType == typeof(Enums.OutputType) ||
                                               prop.PropertyType == typeof(Enums.DataSourceType) ||
                                               prop.PropertyType == typeof(Enums.OutputActionType) ||
                                               prop.PropertyType == typeof(Enums.ErrorHandlingType) ||
                                               prop.PropertyType == typeof(Enums.OutputProjectFileFormat) ||
                                               prop.PropertyType == typeof(Enums.RecoveryModelType) ||
                                               prop.PropertyType == typeof(Enums.DatabaseCompatibilityLevel))
                                    {
                                        // Enum.Parse accepts both member names and the integer
                                        // text that SaveToXmlString writes; e.g. val='1' gives the
                                        // member whose value is 1. An ArgumentException keeps the
                                        // current value.
                                        object propVal = null;
                                        try
                                        {
                                            propVal = Enum.Parse(prop.PropertyType, valNode.Value, true);
                                        }
                                        catch (ArgumentException)
                                        {
                                            //wrong enum value in the project file
                                        }
                                        if (null != propVal)
                                        {
                                            prop.SetValue(this, propVal, null);
                                        }
                                    }
                                    else if (prop.PropertyType == typeof(MsSQLConnectionInfo))
                                    {
                                        // Starts from a fresh connection, so attributes absent
                                        // from the Database child stay at MsSQLConnectionInfo
                                        // defaults; without a Database child, an all-default
                                        // object is copied in.
                                        MsSQLConnectionInfo dbInfo = new MsSQLConnectionInfo();
                                        if (option.SelectSingleNode("Database") is XmlElement dbNode)
                                        {
                                            dbInfo.ServerName = dbNode.GetAttribute("ServerName");
                                            dbInfo.Login = dbNode.GetAttribute("Login");
                                            dbInfo.DatabaseName = dbNode.GetAttribute("DatabaseName");
                                            // Both flags are true only for the exact text 1,
                                            // matching the 1/0 written by GetConnectionInfoAsXml.
                                            dbInfo.TrustedConnection = dbNode.GetAttribute("TrustedConnection") == "1";
                                            dbInfo.StoreEncryptedPassword = dbNode.GetAttribute("StoreEncryptedPassword") == "1";
                                            // The password is read only when the stored flag says
                                            // it was written, and it is decrypted with the same
                                            // Crypto helper that encrypted it on save.
                                            if (dbInfo.StoreEncryptedPassword && dbNode.HasAttribute("Password"))
                                            {
                                                dbInfo.Password = Crypto.Decrypt(dbNode.GetAttribute("Password"));
                                            }
                                            string authMethod = dbNode.GetAttribute("AuthenticationMethod");
                                            // An empty or missing AuthenticationMethod keeps the
                                            // default. A name that SqlAuthenticationMethod does
                                            // not know throws, and the outer catch drops the whole
                                            // option before anything is copied.
                                            if (!string.IsNullOrEmpty(authMethod))
                                            {
                                                dbInfo.AuthenticationMethod = (SqlAuthenticationMethod)Enum.Parse(typeof(SqlAuthenticationMethod), authMethod, true);
                                            }
                                        }
                                        // DatabaseConnection is copied into the object held by
                                        // Instance, so references other code holds stay valid; any
                                        // other connection-typed option is assigned directly.
                                        if (prop.Name == "DatabaseConnection")
                                        {
                                            ProjectOptions.Instance.DatabaseConnection.CopyFrom(dbInfo);
                                        }
                                        else
                                        {
                                            prop.SetValue(this, dbInfo, null);
                                        }
                                    }
                                }
                                else if (prop.PropertyType == typeof(List<string>))
                                {
                                    // Reached only for non-writable properties. The existing list
                                    // is cleared first, so a load replaces entries rather than
                                    // appending. A script element without a filename attribute
                                    // throws and ends this option with the entries added so far.
                                    List<string> propVal = prop.GetValue(this, null) as List<string>;
                                    if (null != propVal)
                                    {
                                        propVal.Clear();
                                        foreach (XmlNode subNode in option.ChildNodes)
                                        {
                                            if (string.Compare(subNode.Name, "script", true) == 0)
                                            {
                                                propVal.Add(subNode.Attributes["filename"].Value);
                                            }
                                        }
                                    }
                                }
                                else if (prop.PropertyType == typeof(List<SerializableObject>))
                                {
                                    // The SqlObjects option lands here because Objects has no
                                    // setter. Each object child needs both Name and Type
                                    // attributes, or the catch ends this option with the objects
                                    // read so far.
                                    ChckedObjects.Clear();

                                    foreach (XmlNode subNode in option.ChildNodes)
                                    {
                                        if (string.Compare(subNode.Name, "object", true) == 0)
                                        {
                                            string objectName = subNode.Attributes["Name"].Value;
                                            string objectType = subNode.Attributes["Type"].Value;
                                            ChckedObjects.Add(new SerializableObject { Name = objectName, Type = objectType });
                                        }
                                    }
                                }
                                else if (prop.PropertyType == typeof(ObjectsSelectionOptions))
                                {
                                    // Cleared before FromXml so selections from an earlier load do
                                    // not carry over.
                                    if (prop.GetValue(this, null) is ObjectsSelectionOptions propVal)
                                    {
                                        propVal.Clear();
                                        propVal.FromXml(option);
                                    }
                                }
                            }
                            catch
                            {
                                //suppress any errors (could be caused by incorrect file contents)
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a one-element Database document whose attributes mirror what the
        /// MsSQLConnectionInfo branch of LoadFromXml reads. Flags are written as 1/0, the
        /// authentication method by enum name, and the password only when StoreEncryptedPassword is
        /// set, passed through Crypto.Encrypt.
        /// </summary>
        private string GetConnectionInfoAsXml(MsSQLConnectionInfo info)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement dbNode = xmlDoc.CreateElement("Database");
            xmlDoc.AppendChild(dbNode);
            dbNode.SetAttribute("ServerName", info.ServerName);
            dbNode.SetAttribute("Login", info.Login);
            dbNode.SetAttribute("DatabaseName", info.DatabaseName);
            dbNode.SetAttribute("TrustedConnection", info.TrustedConnection ? "1" : "0");
            dbNode.SetAttribute("StoreEncryptedPassword", info.StoreEncryptedPassword ? "1" : "0");
            dbNode.SetAttribute("AuthenticationMethod", info.AuthenticationMethod.ToString());
            if (info.StoreEncryptedPassword)
            {
                dbNode.SetAttribute("Password", Crypto.Encrypt(info.Password));
            }

            using (StringWriter sw = new StringWriter())
            {
                XmlTextWriter xmlTextWriter = new XmlTextWriter(sw);
                xmlTextWriter.Formatting = Formatting.Indented;
                // WriteContentTo emits only the Database element, with no XML declaration, so the
                // text can be nested inside an Option element.
                xmlDoc.WriteContentTo(xmlTextWriter);

                // Flushing before reading the StringWriter ensures buffered output is in the
                // returned text.
                xmlTextWriter.Flush();
                return sw.GetStringBuilder().ToString();
            }
        }

        private static int GetVersion(XmlElement node)
        {
            // Parsed with the invariant culture so the result does not depend on the machine's
            // number format.
            if (!int.TryParse(node.GetAttribute("version"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int version))
            {
                version = -1;
            }
            return version;
        }

        /// <summary>
        /// Builds the fragment as text: one Option per public property with an OptionsAttribute, in
        /// the order GetProperties returns them. Any failure while reading a value is swallowed,
        /// and the option is still written with whatever val had been set, usually empty.
        /// </summary>
        private string SaveToXmlString(bool forErrorReport)
        {
            StringBuilder result = new StringBuilder();
            StringBuilder subXml = new StringBuilder();

            // The root uses double quotes while the plain Option lines below use single quotes;
            // both are valid XML attribute syntax.
            result.AppendFormat("<Options version=\"{0}\">\r\n", VERSION);
            var properties = GetType().GetProperties();
            foreach (var prop in properties)
            {
                OptionsAttribute opt = System.Attribute.GetCustomAttribute(prop, typeof(OptionsAttribute)) as OptionsAttribute;
                if (null != opt)
                {
                    // subXml is reused for each property and emptied here, so child content from
                    // one option never leaks into the next.
                    subXml.Length = 0;
                    string propVal = string.Empty;
                    string optName = StrUtils.XmlEncode(opt.Name);

                    if (prop.CanRead)
                    {
                        try
                        {
                            // This check comes before the serializer path, so in error reports
                            // SourceControlConnection is written as its substitute instead of
                            // being serialized.
                            if (forErrorReport && opt.CanContainConfidentialData)
                            {
                                propVal = StrUtils.XmlEncode(OptionsAttribute.SubstituteConfidentialData(prop.GetValue(this, null)));
                                result.AppendFormat("<Option id=\"{0}\" val=\"{1}\"/>\r\n", optName, propVal);
                                continue;
                            }
                            else if (opt.Serializable == true)
                            {
                                var val = prop.GetValue(this, null);
                                if (val != null)
                                {
                                    var serializer = new XmlSerializer(val.GetType());
                                    // The StringWriter wraps result itself, so the serializer
                                    // output goes straight into the fragment and the continue
                                    // below skips the usual Option line. A null value writes
                                    // nothing for this option, and on load the property then keeps
                                    // its current value.
                                    using (StringWriter strw = new StringWriter(result))
                                    {
                                        using (XmlTextWriter wr = new XmlTextWriter(strw))
                                        {
                                            wr.Indentation = 2;

                                            XmlWriterSettings settings = new XmlWriterSettings();
                                            settings.OmitXmlDeclaration = true;
                                            settings.Indent = true;                                            
                                            // Fragment conformance with no declaration lets the
                                            // Option element be written in the middle of the text
                                            // already in result.
                                            settings.ConformanceLevel = ConformanceLevel.Fragment;

                                            using (var xWr = XmlWriter.Create(wr, settings))
                                            {
                                                xWr.WriteStartElement("Option");
                                                xWr.WriteAttributeString("id", optName);

                                                // Empty namespaces suppress the xmlns attributes in the XML output
                                                XmlSerializerNamespaces nmsp = new XmlSerializerNamespaces();
                                                // Mapping the empty prefix to the empty namespace
                                                // stops the serializer from adding its default xsi
                                                // and xsd declarations.
                                                nmsp.Add("", "");
                                                serializer.Serialize(xWr, val, nmsp);

                                                xWr.WriteEndElement();
                                                xWr.Close();
                                            }
                                        }
                                    }
                                }
                                continue;
                            }
                            // Enums are stored as integer text, which Enum.Parse in LoadFromXml
                            // reads back.
                            if (prop.PropertyType.IsEnum)
                            {
                                propVal = StrUtils.XmlEncode(Convert.ToInt32((Enum)prop.GetValue(this, null)).ToString());
                            }
                            else if (prop.PropertyType == typeof(Encoding))
                            {
                                if (prop.GetValue(this, null) is Encoding encoding)
                                {
                                    if (encoding == Encoding.ASCII)
                                    {
                                        propVal = "ascii";
                                    }
                                    else if (encoding == Encoding.Default)
                                    {
                                        propVal = "default";
                                    }
                                    else if (encoding == Encoding.Unicode)
                                    {
                                        propVal = "unicode";
                                    }
                                    else if (encoding == Encoding.UTF7)
                                    {
                                        propVal = "utf7";
                                    }
                                    else if (encoding == Encoding.UTF8)
                                    {
                                        propVal = "utf8";
                                    }
                                }
                                else
                                {
                                    propVal = "unicode";
                                }
                            }
                            else if (prop.PropertyType == typeof(List<string>))
                            {
                                if (prop.GetValue(this, null) is List<string> scripts)
                                {
                                    // val='list' with children marks a present list; a null list
                                    // is written as val='null' with no children.
                                    propVal = "list";
                                    //write as node
                                    //i.e <AddScripts><script filename="script1"/><script filename="script2"/></>
                                    foreach (string subfileName in scripts)
                                    {
                                        subXml.AppendFormat("<script filename=\"{0}\"/>\r\n", StrUtils.XmlEncode(subfileName));
                                    }
                                }
                                else
                                {
                                    propVal = "null";
                                }
                            }
                            else if (prop.PropertyType == typeof(List<SerializableObject>))
                            {
                                if (prop.GetValue(this, null) is List<SerializableObject> obList)
                                {
                                    propVal = "list";
                                    //write as node
                                    //i.e <SqlObjects><object Type="StoredProcedure" Name="sp1"/><object Type="StoredProcedure" Name="sp2"/></>
                                    foreach (SerializableObject obj in obList)
                                    {
                                        subXml.AppendFormat("<object Type=\"{0}\" Name=\"{1}\"/>\r\n", obj.Type, obj.Name);
                                    }
                                }
                                else
                                {
                                    propVal = "null";
                                }
                            }
                            else if (prop.PropertyType == typeof(ObjectsSelectionOptions))
                            {
                                // Only the ToXml output is written, with an empty val; LoadFromXml
                                // reads it back by passing the whole Option element to FromXml.
                                ObjectsSelectionOptions objsOpt = prop.GetValue(this, null) as ObjectsSelectionOptions;
                                subXml.Append(objsOpt.ToXml());
                            }
                            else if (prop.PropertyType == typeof(MsSQLConnectionInfo))
                            {
                                if (prop.GetValue(this, null) is MsSQLConnectionInfo dbInfo)
                                {
                                    subXml.Append(GetConnectionInfoAsXml(dbInfo));
                                }
                            }
                            else
                            {
                                // Everything else, including strings, ints and bools, goes through
                                // ToString and XML encoding; e.g. MajorVersion 1 becomes val='1'
                                // and Backup true becomes val='True'.
                                object val = prop.GetValue(this, null);
                                if (val == null)
                                {
                                    propVal = string.Empty;
                                }
                                else
                                {
                                    propVal = StrUtils.XmlEncode(val.ToString());
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // An option with no child content is self-closing; otherwise val and the
                    // children share one element, which is the shape the load branches expect.
                    if (subXml.Length == 0)
                    {
                        result.AppendFormat("<Option id='{0}' val='{1}'/>\r\n", optName, propVal);
                    }
                    else
                    {
                        result.AppendFormat("<Option id='{0}' val='{1}'>{2}</Option>\r\n", optName, propVal, subXml.ToString());
                    }
                }
            }
            result.Append("</Options>\r\n");
            return result.ToString();
        }

        /// <summary>
        /// Built when the type is first initialised, and that construction also sets Instance. A
        /// later new ProjectOptions replaces Instance but not DefaultOptions.
        /// </summary>
        public static ProjectOptions DefaultOptions { get; set; } = new ProjectOptions();
    }
}
