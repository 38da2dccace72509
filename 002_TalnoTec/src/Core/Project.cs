namespace SelsaRen.Build.Core
{
    #region Namespaces

    using SelsaRen.Build.Properties;
    using SelsaRen.Common.Misc;
    using SelsaRen.Common.UI.Classes;
    using SelsaRen.Common.UI.Forms;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;

    #endregion

    /// <summary>
    /// Class for saving / loading projects
    /// </summary>
    public abstract class Project
    {
        #region Constant and read-only fields

        /// <summary>
        /// Cannot decrypt password exception
        /// </summary>
        public const string CANT_DECRYPT_PASSWORD = "Cannot decrypt password for {0}.{1} database";

        /// <summary>
        /// Project XSD node
        /// </summary>
        protected const string XS_LOGON = "Logon";

        /// <summary>
        /// Project XSD node
        /// </summary>
        protected const string XS_LOGON2 = "Logon2";

        /// <summary>
        /// Project XSD node
        /// </summary>
        protected const string XS_OPTIONS_PROFILE = "Options";

        #endregion

        #region Fields

        /// <summary>
        /// Project file type name
        /// </summary>
        public String FileTypeName;

        /// <summary>
        /// XML document
        /// </summary>
        protected XmlDocument m_doc = new XmlDocument();

        /// <summary>
        /// Cached root element name
        /// </summary>
        private string m_xsCachedProject = string.Empty;

        /// <summary>
        /// Cached project state
        /// </summary>
        private StoredState m_storedState;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Project()
        {
            IsNew = true;
            FileTypeName = "Project";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileTypeName">Project file type</param>
        public Project(String fileTypeName) : this()
        {
            FileTypeName = fileTypeName;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Returns application name that created the project
        /// </summary>
        protected string AppName
        {
            get { return (xe.Attributes["Application"] ?? m_doc.CreateAttribute("Application")).Value; }
            set { xe.SetAttribute("Application", value); }
        }

        /// <summary>
        /// Gets or sets the comment field of the project
        /// </summary>
        public string Comments
        {
            get { return (xe.Attributes["Comments"] ?? m_doc.CreateAttribute("Comments")).Value; }
            set { xe.SetAttribute("Comments", value); }
        }

        /// <summary>
        /// Project default name if user hasn't opened existing one yet
        /// </summary>
        protected string DefaultFileName
        {
            get { return string.Format("New {0}.{1}", FileTypeName, CurrentExt); }
        }

        /// <summary>
        /// Get current project extension
        /// </summary>
        public abstract string CurrentExt { get; }

        /// <summary>
        /// Complete file name of the project (path + file name)
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Returns project name only
        /// </summary>
        protected string FileNameOnly
        {
            get { return Path.GetFileName(FileName); }
        }


        /// <summary>
        /// Returns if project is dirty or not
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Returns if project exist or not
        /// </summary>
        public bool IsExists { get; set; }

        /// <summary>
        /// Returns project is new or not
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Returns dialog filter
        /// </summary>
        public abstract string Filter { get; }


        /// <summary>
        /// Gets or sets project's name
        /// </summary>
        public string Name
        {
            get { return (xe.Attributes["Name"] ?? m_doc.CreateAttribute("Name")).Value; }
            set { xe.SetAttribute("Name", value); }
        }

        /// <summary>
        /// Application's product name
        /// </summary>
        protected virtual string ProductName
        {
            get { return SelsaRen.Common.Misc.ProductInfo.Instance.ProductName; }
        }

        /// <summary>
        /// Project folder path
        /// </summary>
        public virtual string ProjectFolder
        {
            get { return Environment.CurrentDirectory; }
            set { }
        }

        /// <summary>
        /// Returns project name
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (!IsNew)
                    return Path.GetFileName(FileName);
                else
                    return "*";
            }
        }

        /// <summary>
        /// Root element name
        /// </summary>
        protected virtual string RootElementName
        {
            get
            {
                if (string.IsNullOrEmpty(m_xsCachedProject))
                    m_xsCachedProject = XmlConvert.EncodeName(ProductName + "Project");
                return m_xsCachedProject;
            }
        }

        /// <summary>
        /// Gets or sets project's version
        /// </summary>
        protected string Version
        {
            get { return xe.Attributes["Version"].Value; }
            set { xe.SetAttribute("Version", value); }
        }

        /// <summary>
        /// Returns XML content
        /// </summary>
        protected XmlElement xe
        {
            get
            {
                XmlElement returnedElement = m_doc[RootElementName];

                // If root element exists, return it
                if (returnedElement != null)
                {
                    return returnedElement;
                }
                else
                {
                    // If root exists but not element
                    if (m_doc.DocumentElement != null)
                    {
                        m_doc.DocumentElement.AppendChild(m_doc.CreateElement(RootElementName));
                        return m_doc.DocumentElement[RootElementName];
                    }
                    else // If nothing found create and return it
                    {
                        m_doc.AppendChild(m_doc.CreateElement(RootElementName));
                        return m_doc[RootElementName];
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Backup project state
        /// </summary>
        public void Backup()
        {
            m_storedState.IsExists = IsExists;
            m_storedState.IsNew = IsNew;
            m_storedState.IsDirty = IsDirty;
            m_storedState.FileName = FileName;

            StringWriter sw = new StringWriter(new StringBuilder());

            if (IsExists)
            {
                FillProjectDocument();
                m_doc.Save(sw);
                m_storedState.xmlContent = sw.ToString();
            }
            else
                m_storedState.xmlContent = string.Empty;
        }

        /// <summary>
        /// File open event
        /// </summary>
        /// <param name="filename">Opened project name</param>
        public delegate void FileActionEvent(string filename);

        /// <summary>
        /// Result of project opening action
        /// </summary>
        public event FileActionEvent FileOpen;

        /// <summary>
        /// Result of project saving action
        /// </summary>
        public event FileActionEvent FileSave;

        /// <summary>
        /// Get state of the project field that have to be saved
        /// </summary>
        public abstract void FillProjectDocument();

        /// <summary>
        /// Load project
        /// </summary>
        /// <param name="fileName">File name</param>
        public bool LoadFromFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                New();
                if (DoLoad(fileName))
                {
                    FileName = fileName;
                    FileOpen?.Invoke(fileName);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Load XML file
        /// </summary>
        /// <param name="projectXml">File name</param>
        /// <returns>
        /// True - xml is loaded
        /// False - xml is not loaded
        /// </returns>
        public bool LoadFromXml(string projectXml)
        {
            string errMessage = string.Format("Can't load {0}. ", FileTypeName.ToLower());

            string errMsg;
            try
            {
                errMsg = SetProjectAsXml(projectXml);
            }
            catch (Exception e)
            {
                throw new Exception(errMessage + e.Message);
            }

            if (!string.IsNullOrEmpty(errMsg))
            {
                throw new Exception(errMessage + errMsg);
            }

            FileName = FileName;
            IsNew = false;
            IsDirty = false;
            IsExists = true;

            return true;
        }

        /// <summary>
        /// New project
        /// </summary>
        public virtual void New()
        {
            FileName = DefaultFileName;
            IsNew = true;
            IsExists = false;
        }

        /// <summary>
        /// Save project
        /// </summary>
        /// <param name="fileName">File name</param>
        public void Save(string fileName)
        {
            string fullPath;
            FileInfo fi = new FileInfo(fileName);

            if (!fi.Directory.Exists)
                fi.Directory.Create();
            fullPath = fi.FullName;

            DoSave(fullPath);
            FileName = fullPath;
            IsNew = false;
            IsDirty = false;
            IsExists = true;
            FileSave?.Invoke(fullPath);
        }

        /// <summary>
        /// Save project to its file; a project never saved asks for the file
        /// </summary>
        public void Save()
        {
            if (IsNew || string.IsNullOrEmpty(FileName))
            {
                SaveAs();
            }
            else
            {
                Save(FileName);
            }
        }

        /// <summary>
        /// Save project to a file the user chooses
        /// </summary>
        /// <returns>False if the user cancelled</returns>
        public bool SaveAs()
        {
            string fileName = DialogHelper.ShowSaveFileDialog(null, "Save " + FileTypeName, Filter, Path.GetFileName(FileName),
                IsNew ? ProjectFolder : Path.GetDirectoryName(FileName));
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            Save(fileName);
            return true;
        }

        /// <summary>
        /// Asks whether to save the changes of the project
        /// </summary>
        /// <returns>Yes or No when the project has changes, as the user answers; Cancel to stay; No when it has none</returns>
        public DialogResult PromptSaveChanges()
        {
            return IsDirty ? MetroMessage.Question(null, GuiStrings.DoYouWantToSaveProject, MessageBoxButtons.YesNoCancel) : DialogResult.No;
        }

        /// <summary>
        /// Unbackup project state
        /// </summary>
        public void Unbackup()
        {
            if (m_storedState.IsExists)
                LoadFromXml(m_storedState.xmlContent);

            IsExists = m_storedState.IsExists;
            IsNew = m_storedState.IsNew;
            IsDirty = m_storedState.IsDirty;
            FileName = m_storedState.FileName;
        }

        /// <summary>
        /// Check project DTD
        /// </summary>
        /// <param name="projectAsXml">project XML</param>
        /// <returns>True if DTD is correct; otherwise false</returns>
        protected bool CheckProjectDTD(string projectAsXml)
        {
            XmlTextReader reader = new XmlTextReader(new StringReader(projectAsXml));
            reader.XmlResolver = null;
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.XmlResolver = null;
            readerSettings.ValidationType = ValidationType.DTD;
            readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
            XmlReader validatingReader = XmlReader.Create(reader, readerSettings);

            try
            {
                while (validatingReader.Read())
                {
                    //do nothing
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Load file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>True if project is loaded</returns>
        protected virtual bool DoLoad(string fileName)
        {
            return LoadFromXml(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Save document to XML
        /// </summary>
        /// <param name="fileName">File name</param>
        protected virtual void DoSave(string fileName)
        {
            GetProjectAsXml();
            File.WriteAllText(fileName, StrUtils.GetFormattedXml(m_doc), Encoding.Unicode);
        }

        /// <summary>
        /// Get Xml representation
        /// </summary>
        /// <returns>Project as XML</returns>
        protected virtual string GetProjectAsXml()
        {
            Version = ProductInfo.Instance.Version.ToString();
            AppName = ProductName;
            FillProjectDocument();

            return xe.OuterXml;
        }

        /// <summary>
        /// Fill or create XmlElemnt with s name
        /// </summary>
        /// <param name="s">Element name</param>
        /// <returns>Selected xml element</returns>
        protected XmlElement GetXmlElement(string s)
        {
            return GetXmlElement(xe, s);
        }

        /// <summary>
        /// Fill or create XmlElemnt with s name
        /// </summary>
        /// <param name="RootElement">Root element</param>
        /// <param name="s">Element name</param>
        /// <returns>Selected xml element</returns>
        protected XmlElement GetXmlElement(XmlElement RootElement, string s)
        {
            XmlElement returnedElement = RootElement[s];

            if (returnedElement != null)
            {
                return returnedElement;
            }
            else
            {
                RootElement.AppendChild(m_doc.CreateElement(s));
                return RootElement[s];
            }
        }

        /// <summary>
        /// Load XML as project structure
        /// </summary>
        /// <param name="value">Project xml</param>
        /// <returns></returns>
        protected virtual string SetProjectAsXml(string value)
        {
            if (!CheckProjectDTD(value))
                return "Wrong project structure.";

            m_doc.LoadXml(value);

            try
            {
                return ReadProjectDocument(true) ? string.Empty : "Error while reading configuration from the project.";
            }
            catch (Exception ex)
            {
                m_doc.RemoveAll();
                return ex.Message;
            }
        }

        /// <summary>
        /// Validate xml structure
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">Arguments</param>
        protected void ValidationHandler(object sender, ValidationEventArgs args)
        {
            Exception argsEx = new Exception("Invalid project format");
            if (args.Severity == XmlSeverityType.Error)
                throw argsEx;
        }

        /// <summary>
        /// Save project structure to project
        /// </summary>
        /// <param name="firstTime">Indicates for first project laod</param>
        public abstract bool ReadProjectDocument(bool firstTime);

        #endregion

        /// <summary>
        /// Project as XML
        /// </summary>
        private struct StoredState
        {
            // Is document not empty
            public bool IsExists;

            // Has project new name
            public bool IsNew;

            // Were there changes made atfer save
            public bool IsDirty;
            public string FileName;
            public string xmlContent;
        }
    }
}
