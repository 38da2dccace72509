/*
 * Turns the open build project into one of four outputs: a database updated by running a generated
 * script, a T-SQL script file, a Visual Studio solution, or a compiled .NET executable.
 * GenerationOutput is the entry point and picks the branch from the project's output type. Each
 * branch first writes the catalog script through CreateScript, which also appends static data.
 * Project, catalog, connection and session are read from the MainForm singleton. Static fields
 * carry state between calls: the static-data helper built by PrepareStaticData, the last script
 * path, and the results form filled by ShowDbErrors and shown later by ShowErrors. Every branch
 * checks BuildProcessor.IsConsole to choose between dialogs and progress forms or plain console
 * output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Core.Package;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.UI.Progress;
using SelsaRen.Common.Cli;
using SelsaRen.Common.Db;
using SelsaRen.Common.Editor;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.MsSQL.UI.Classes;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.Console;
using SelsaRen.Build.UI.Controls.Input;

namespace SelsaRen.Build.UI
{
	/// <summary>
	/// Class that provides all build logic of project created through SelsaRen.Build
	/// </summary>
	public static class BuildHelper
	{
		#region Variables

		/// <summary>
		/// Placeholder tokens that GetInstantiatedCmdLine replaces in the external editor's
		/// argument template.
		/// </summary>
		private const string fileDelimiter = "%FilePath%";
		private const string serverDelimiter = "%Server%";
		private const string dbDelimiter = "%Database%";
		private const string passwordDelimiter = "%Password%";
		private const string userDelimiter = "%Username%";
		private const string EXE = ".exe";
		private const string EXE_FILES = ".NET Executable File (*.exe)|*.exe";
		private const string SC_SOLUTION_FILES = "C# solution file (*.sln)|*.sln";
		/// <summary>
		/// Path of the script generated for database output; ExecuteScript reads it later when it
		/// copies the executed script to the output path.
		/// </summary>
		private static string m_fileName = "";

		/// <summary>
		/// Starts with no messages. ShowDbErrors replaces it in GUI mode, so ShowErrors displays
		/// the results of the most recent execution.
		/// </summary>
		private static ResultsForm m_results = new ResultsForm(null);
		/// <summary>
		/// Built by PrepareStaticData. AddStaticDataToScript and InsertStaticData both depend on it
		/// being set before they use it.
		/// </summary>
		public static StaticDataUpdaterHelper StaticDataUpdaterHelperObj { get; private set; }
		private const string TEMP_SQL = @"\script.sql";

		/// <summary>
		/// Set by InsertStaticData and PrepareStaticData from the project's source type. It keeps
		/// the previous value when the source type matches neither branch.
		/// </summary>
		private static string staticDataDirectory = string.Empty;

		/// <summary>
		/// Catalog that hold database on currently opened project
		/// </summary>
		private static Catalog Catalog
		{
			get
			{
				return MainForm.Instance.Catalog;
			}
		}

		/// <summary>
		/// Connection with database currently used by the user
		/// </summary>
		private static SqlConnection Connection
		{
			get
			{
				return MainForm.Instance.Connection;
			}
		}

		/// <summary>
		/// Currently open build project
		/// </summary>
		private static BuildProject Project
		{
			get
			{
				return MainForm.Instance.Project;
			}
		}

		/// <summary>
		/// Connection info of the current session
		/// </summary>
		private static MsSQLConnectionInfo Session
		{
			get
			{
				return MainForm.Instance.Sess;
			}
		}

		/// <summary>
		/// Replaced with a new instance on every ExecuteScript call.
		/// </summary>
		private static Scripting scripting;
		public static bool HasError { get; } = false;
		#endregion
		#region Methods

		/// <summary>
		/// Applies project check list to currently opened catalog.
		/// </summary>
		public static void ApplyProjectObjectsSelection()
		{
			// Each catalog object's check state comes from the project's saved selection, looked
			// up by schema and name.
			foreach (CatalogObject obj in MainForm.Instance.Catalog.Objects)
			{
				obj.Checked = Project.Options.ObjectsSelection.GetCheck(obj.Schema, obj.Name);
			}
		}

		/// <summary>
		/// Begins to create output based on currently set properties of the project.
		/// </summary>
		public static void GenerationOutput()
		{
			// The warning only appears in the GUI. Generation continues either way.
			if (BuildProcessor.IsConsole == false && Project.Options.ScriptUse == false)
			{
				MetroMessage.Warning(MainForm.Instance, GuiStrings.ScriptUseForDatabasesWarning);
			}
			if (Project.FileName != null && File.Exists(Project.FileName))
			{
				string packDatabaseName = MainForm.Instance.Project.Options.PackDatabaseName;
				BuildProject p1 = new BuildProject();
				p1.DateProcessed = DateTime.Now;
				p1.Options.PackDatabaseName = packDatabaseName;
				p1.Options.BuildVersion = Project.Options.BuildVersion;
				DateTime lastModifiedTime = File.GetLastWriteTimeUtc(Project.FileName);
				File.SetLastWriteTimeUtc(Project.FileName, lastModifiedTime);
			}

			// Database output writes the script to the temporary file first. ExecuteScript then
			// runs it, inside a progress dialog in the GUI or directly on the console. ShowErrors
			// runs after the progress dialog so it shows the results form that ShowDbErrors
			// filled.
			if (Catalog.Project.Options.OutputType == OutputType.Database)
			{
				m_fileName = BuildProject.TemporaryScriptFile;
				Catalog.Script(m_fileName, true);

				if (!BuildProcessor.IsConsole)
				{
					var output = new ScriptExecutionProgressInfo2(MainForm.Instance.Catalog);
					output.OnStartWork += ExecuteScript;
					ProgressForm.ShowProgress(MainForm.Instance, output, true, null, null);
					ShowErrors();
				}
				else
				{
					BuildProcessor.Instance.WriteVerboseLine(" ");
					BuildProcessor.Instance.WriteVerboseLine(string.Format("Executing script {0}:", m_fileName));
					ExecuteScript();
				}
			}
			else if (Catalog.Project.Options.OutputType == OutputType.TSQL)
			{
				// Example: with OpenInEditor set, the temporary script file is used. Otherwise
				// OutputScript is used, and if OutputScript is empty, OutputFilePath is used
				// instead.
				string finalScriptPath
					= Catalog.Project.Options.OpenInEditor ? BuildProject.TemporaryScriptFile : Project.Options.OutputScript;

				if (finalScriptPath.Equals(string.Empty))
				{
					finalScriptPath = Project.Options.OutputFilePath;
				}

				CreateScript(finalScriptPath);

				GenerationOutputTsqlCreate(finalScriptPath);
			}
			else if (Catalog.Project.Options.OutputType == OutputType.CSProject)
			{
				GenerationOutputCsharp();
			}
			else if (Catalog.Project.Options.OutputType == OutputType.NETExecutable)
			{
				GenerationOutputNetExecutable();
			}

			// Only in the GUI is the main form returned to its start state once any output branch
			// has finished.
			if (!BuildProcessor.IsConsole)
			{
				MainForm.Instance.StartAction(ProjectType.Unknown, true);
			}
		}

		/// <summary>
		/// Create script with definitions
		/// </summary>
		/// <param name="scriptPath">Script path</param>
		private static void CreateScript(string scriptPath)
		{
			// The catalog is scripted first so that static data is appended after the definitions.
			Catalog.Script(scriptPath, true);
			AddStaticDataToScript(scriptPath);
		}

		/// <summary>
		/// Appends the static-data script to the end of an existing file in UTF-8. Nothing is
		/// appended unless the project includes static data and some exists. It requires
		/// StaticDataUpdaterHelperObj to have been prepared.
		/// </summary>
		private static void AddStaticDataToScript(string scriptPath)
		{
			if (Project.Options.IncludeStaticData == true && StaticDataHelper.StaticDataExists)
			{
				using (StreamWriter w = new StreamWriter(scriptPath, true, Encoding.UTF8))
				{
					w.Write(StaticDataUpdaterHelperObj.GenerateStaticDataScript());
				}
			}
		}

		/// <summary>
		/// Get the version of the server on which the SelsaRen Build operates
		/// </summary>
		/// <returns>Server version</returns>
		public static string GetServerVersion()
		{
			// Returns an empty string when opening the connection or reading the version fails,
			// because the exception is swallowed.
			string ret = string.Empty;

			try
			{
				Connection.Open();
				ret = Connection.ServerVersion;
				Connection.Close();
			}
			catch { }

			return ret;
		}

		/// <summary>
		/// Execute and insert all static data on server
		/// </summary>
		public static void InsertStaticData()
		{
			// Resolves the static-data directory for the source type before checking whether any
			// static data exists.
			if (Project.Options.SourceType == DataSourceType.SourceControl)
			{
				staticDataDirectory = StaticDataHelper.GetStaticDataDirectory(Project.Options.SourceControlConnection.WorkingFolder, Project.Options.SourceControlConnection.ProjectPath);
			}
			else if (Project.Options.SourceType == DataSourceType.ScriptsFolder)
			{
				staticDataDirectory = StaticDataHelper.GetStaticDataDirectory(Project.Options.ScriptFolderPath);
			}
			
			if (!StaticDataHelper.StaticDataExists)
			{
				return;
			}

			// Prepares the helper lazily if OpenProject or an earlier call did not already create
			// it.
			if (StaticDataUpdaterHelperObj == null)
			{
				PrepareStaticData();
			}

			Logger.Info("Inserting static data started");
			// Because && binds tighter than ||, this is true when OutputSaveScriptCopy is set, or
			// when running on the console with a non-empty OutputScript. The same rule decides the
			// script copy in ExecuteScript.
			var saveScriptCopy
				= Project.Options.OutputSaveScriptCopy || BuildProcessor.IsConsole && !string.IsNullOrEmpty(Project.Options.OutputScript);

			StaticDataUpdaterHelperObj.UpdateStaticData(Project.ConnectionString, 
				saveScriptCopy);

			Logger.Info("\tInserting static data completed");
		}

		/// <summary>
		/// Open build project file
		/// </summary>
		/// <param name="project">Project file</param>
		public static void OpenProject(BuildProject project)
		{
			// The project is always stored first. In the GUI nothing else happens here.
			MainForm.Instance.Project = project;
			if (project.ProjectType != ProjectType.PackageScripts)
			{
				// Console only: options are loaded and metadata reloaded before dependencies are
				// investigated. Static data is prepared last, so the generation that follows can
				// append and insert it.
				if (BuildProcessor.IsConsole)
				{
					try
					{
						BuildProcessor.Instance.WriteVerboseLine(" ");
						BuildProcessor.Instance.WriteVerboseLine("Loading options...");
						MainForm.Instance.LoadOptions();

						BuildProcessor.Instance.WriteVerboseLine("Reloading metadata...");
						MainForm.Instance.Catalog.Reload();
						MainForm.Instance.Catalog.SetCheckedState();

						BuildProcessor.Instance.WriteVerboseLine("Applying project objects selection...");

						BuildProcessor.Instance.WriteVerboseLine("Investigating dependencies...");
						MainForm.Instance.Catalog.InvestigateDependencies();

						var dependenciesAndSummaries = new DependenciesAndSummaries();
						dependenciesAndSummaries.Init();
						if (project.Options.IncludeStaticData)
						{
							PrepareStaticData();
						}
					}
					catch (Exception x)
					{
						// Any failure while loading marks the main form as errored and ends the
						// console run with CLI error code 19.
						MainForm.Instance.SetError = true;
						throw new CliException(19, x.Message);
					}
				}
			}
			else if (BuildProcessor.IsConsole)
			{
				// Package-script projects skip metadata loading. In console mode they only
				// initialize the catalog from the project.
				Catalog.Init(project);
			}

			// On the console, opening a project also starts generation immediately.
			if (BuildProcessor.IsConsole)
			{
				GenerationOutput();
			}
		}

		/// <summary>
		/// Prepares static data helper for the source of the current project
		/// </summary>
		public static void PrepareStaticData()
		{
			// Source-control projects pass their working folder and project path to the helper.
			// Every other source type uses the script folder and passes empty strings for both.
			if (Project.Options.SourceType == DataSourceType.SourceControl)
			{
				staticDataDirectory = StaticDataHelper.GetStaticDataDirectory(Project.Options.SourceControlConnection.WorkingFolder, Project.Options.SourceControlConnection.ProjectPath);
				StaticDataUpdaterHelperObj = new StaticDataUpdaterHelper(Catalog.Scripting,
					staticDataDirectory,
					Project.Options.SourceControlConnection.WorkingFolder,
					Project.Options.SourceControlConnection.ProjectPath);
			}
			else
			{
				staticDataDirectory = StaticDataHelper.GetStaticDataDirectory(Project.Options.ScriptFolderPath);
				StaticDataUpdaterHelperObj = new StaticDataUpdaterHelper(Catalog.Scripting, staticDataDirectory, string.Empty, string.Empty);
			}

		}

		/// <summary>
		/// Shows <see cref="ResultsForm"/> with errors take place after last execution
		/// </summary>
		public static void ShowErrors()
		{
			// Shows the form modally. Before any execution has run, the form holds no messages.
			m_results.ShowDialog(MainForm.Instance);
		}

		#endregion
		#region Non-Public Methods

		/// <summary>
		/// Executes sql script agains database and checks possible errors 
		/// </summary>
		private static void ExecuteScript()
		{
			// Advances the progress display to its first step.
			Catalog.UpdateSteps(1);

			scripting = new Scripting();

			scripting.Init(MainForm.Instance.Connection);
			// In the GUI a reload failure is ignored and execution goes on. On the console it sets
			// the error flag and ends the run with CLI error code 1.
			try
			{
				scripting.Reload();
			}
			catch (Exception x)
			{
				if (BuildProcessor.IsConsole)
				{
					MainForm.Instance.SetError = true;
					throw new CliException(1, x.Message);
				}
			}


			// The console uses the session's connection info, while the GUI uses the connection
			// stored in the project options.
			var connectionInfo = BuildProcessor.IsConsole ? Session : Project.Options.DatabaseConnection;


			Catalog.ExecuteFullScript(connectionInfo);
			// Static data is inserted here only on console runs.
			if (BuildProcessor.IsConsole && Project.Options.IncludeStaticData)
			{
				InsertStaticData();
			}

			// Overwrites OutputScript with the executed script and then appends static data. A
			// failure is only logged and does not stop result reporting.
			if (Project.Options.OutputSaveScriptCopy || BuildProcessor.IsConsole && !string.IsNullOrEmpty(Project.Options.OutputScript))
			{
				try
				{
					File.Copy(m_fileName, Project.Options.OutputScript, true);
					AddStaticDataToScript(Project.Options.OutputScript);
				}
				catch (Exception x)
				{
					Logger.Exception(x);
				}
			}

			// Server messages collected during execution are summarized, logged and displayed.
			ShowDbErrors(Catalog.SqlServerMessages);
		}

		/// <summary>
		/// Generates visual studio project as output
		/// </summary>
		private static void GenerationOutputCsharp()
		{
			if (!BuildProcessor.IsConsole)
			{
				// An empty result, for example from a cancelled dialog on the GUI path, stops
				// generation at the check below.
				Catalog.Project.Options.NetName = DialogHelper.ShowSaveFileDialog(MainForm.Instance, GuiStrings.SelectCSProject, SC_SOLUTION_FILES, Project.Options.PackageAppName, GuiOptions.Instance.OutputFolder);
			}
			else
			{
				Catalog.Project.Options.NetName = Project.Options.OutputFilePath;
			}

			if (string.IsNullOrEmpty(Catalog.Project.Options.NetName))
			{
				return;
			}

			if (!BuildProcessor.IsConsole)
			{
				var output = new ScriptProgressInfo(MainForm.Instance.Catalog);
				output.OnStartWork += GenerationOutputCsharpInternal;
				ProgressForm.ShowProgress(MainForm.Instance, output, false, null, null);
			}
			else
			{
				GenerationOutputCsharpInternal();
			}

			// The GUI opens the solution only if the file exists. The console tries to open it
			// regardless and logs any failure instead of showing it.
			if (!BuildProcessor.IsConsole)
			{
				if (Catalog.Project.Options.OutputActionType == OutputActionType.CreateAndExecute && File.Exists(Catalog.Project.Options.NetName))
				{
					try
					{
						Process.Start(Catalog.Project.Options.NetName);
					}
					catch (Exception x)
					{
						MetroMessage.Warning(MainForm.Instance, x.Message);
					}
				}
			}
			else if (BuildProcessor.IsConsole)
			{
				BuildProcessor.Instance.WriteLine("Finished");
				if (Catalog.Project.Options.OutputActionType == OutputActionType.CreateAndExecute)
				{
					try
					{
						Process.Start(Catalog.Project.Options.NetName);
					}
					catch (Exception x)
					{
						Logger.Info(x.Message, x.StackTrace);
					}
				}
			}
		}

		/// <summary>
		/// Internal logic of visual studio project generation
		/// </summary>
		private static void GenerationOutputCsharpInternal()
		{
			// Steps 1 and 2 mark scripting and solution creation in the progress display.
			Catalog.UpdateSteps(1);

			BuildProcessor.Instance.WriteLine("Creating Visual Studio project...");
			string scriptPath = BuildProject.TemporaryScriptFile;
			CreateScript(scriptPath);

			Catalog.UpdateSteps(2);

			// The solution is named after the chosen file without its extension and placed in that
			// file's directory.
			Solution s
				= new Solution(Path.GetFileNameWithoutExtension(Catalog.Project.Options.NetName), scriptPath, true, Catalog);

			s.Path = Path.GetDirectoryName(Catalog.Project.Options.NetName);
			// IsProject true keeps the output as a project, without the compile step the
			// executable path adds.
			s.IsProject = true;

			// In the GUI a save failure is shown as a warning. On the console it is rethrown to
			// the caller.
			try
			{
				s.Save();
			}
			catch (Exception x)
			{
				if (!BuildProcessor.IsConsole)
				{
					MetroMessage.Warning(MainForm.Instance, x.Message);
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Generates .NET Executable as ouput
		/// </summary>
		private static void GenerationOutputNetExecutable()
		{
			if (!BuildProcessor.IsConsole)
			{
				Catalog.Project.Options.NetExeName
					= DialogHelper.ShowSaveFileDialog(MainForm.Instance, GuiStrings.SelectNetExeName, EXE_FILES, Project.Options.PackageAppName, GuiOptions.Instance.OutputFolder);
			}
			else
			{
				Catalog.Project.Options.NetExeName = Project.Options.OutputFilePath;
			}

			if (string.IsNullOrEmpty(Catalog.Project.Options.NetExeName))
			{
				return;
			}

			// The name is lowercased before the search. "setup" becomes "setup.exe", while
			// "Setup.EXE" is left as it is.
			if (Catalog.Project.Options.NetExeName.ToLower().LastIndexOf(EXE) == -1)
			{
				Catalog.Project.Options.NetExeName = Catalog.Project.Options.NetExeName + EXE;
			}

			// Opening an existing file for writing and closing it at once tests whether it can be
			// overwritten. A failure is only reported, and generation still proceeds.
			if (File.Exists(Catalog.Project.Options.NetExeName))
			{
				try
				{
					using (File.OpenWrite(Catalog.Project.Options.NetExeName))
					{
					}
				}
				catch (Exception x)
				{
					MetroMessage.Exception(MainForm.Instance, x);
				}
			}

			if (!BuildProcessor.IsConsole)
			{
				var output = new ScriptProgressInfo(MainForm.Instance.Catalog);
				output.OnStartWork += GenerationOutputNetExecutableInternal;
				ProgressForm.ShowProgress(MainForm.Instance, output, false, null, null);
			}
			else
			{
				GenerationOutputNetExecutableInternal();
			}

			// Launching follows the same GUI and console split as the Visual Studio project path,
			// but without the file-exists check in the GUI.
			if (!BuildProcessor.IsConsole)
			{
				if (Catalog.Project.Options.OutputActionType == OutputActionType.CreateAndExecute)
				{
					try
					{
						Process.Start(Catalog.Project.Options.NetExeName);
					}
					catch (Exception x)
					{
						MetroMessage.Warning(MainForm.Instance, x.Message);
					}
				}
			}
			if (BuildProcessor.IsConsole)
			{
				BuildProcessor.Instance.WriteLine("Finished");
				if (Catalog.Project.Options.OutputActionType == OutputActionType.CreateAndExecute)
				{
					try
					{
						Process.Start(Catalog.Project.Options.NetExeName);
					}
					catch (Exception x)
					{
						Logger.Info(x.Message, x.StackTrace);
					}
				}
			}

		}

		/// <summary>
		/// Internal logic of .NET Executable generation
		/// </summary>
		private static void GenerationOutputNetExecutableInternal()
		{
			// Steps 1 to 3 cover scripting, saving the solution and compiling it.
			Catalog.UpdateSteps(1);

			BuildProcessor.Instance.WriteLine("Creating executable installer...");
			string scriptPath = BuildProject.TemporaryScriptFile;

			CreateScript(scriptPath);

			Catalog.UpdateSteps(2);

			Solution s
				= new Solution(Path.GetFileNameWithoutExtension(Catalog.Project.Options.NetExeName), scriptPath, true, Catalog);

			s.Path = Path.GetDirectoryName(Catalog.Project.Options.NetExeName);
			s.IsProject = false;

			try
			{
				s.Save();
				Catalog.UpdateSteps(3);
				// Compile runs only if Save succeeded, since both are in the same try block.
				s.Compile(true);
			}
			catch (CompileException x)
			{
				if (!BuildProcessor.IsConsole)
				{
					MetroMessage.Warning(MainForm.Instance, x.ErrorDetails);
				}
				else
				{
					throw new CliException(16, x.Message);
				}
			}
		}

		/// <summary>
		/// Generate TSQL output type
		/// </summary>
		/// <param name="fileName">Script path</param>
		private static void GenerationOutputTsqlCreate(string fileName)
		{
			BuildProcessor.Instance.WriteLine("Creating sql script...");
			// The project's database connection supplies the values for editor placeholders and
			// for editor connections.
			MsSQLConnectionInfo c = Project.Options.DatabaseConnection;

			if (Catalog.Project.Options.OpenInEditor)
			{
				// A configured external editor takes priority. It gets the instantiated argument
				// template, or just the file name when the template produces an empty string.
				// Either way the method returns afterwards.
				if (GuiOptions.Instance.IsOtherEditor)
				{
					string editorArguments = GetInstantiatedCmdLine(GuiOptions.Instance.OtherEditorArguments, c, fileName);
					try
					{
						Process.Start(GuiOptions.Instance.OtherEditorString, string.IsNullOrEmpty(editorArguments) ? fileName : editorArguments);
					}
					catch (Win32Exception)
					{
						MetroMessage.Warning(MainForm.Instance, string.Format(GuiStrings.CantFind, GuiOptions.Instance.OtherEditorString), MessageBoxButtons.OK);
					}
					catch (InvalidOperationException x)
					{
						MetroMessage.Warning(MainForm.Instance, x.Message, MessageBoxButtons.OK);
					}
					return;
				}
				// The built-in editor opens the file at TemporaryPath plus TEMP_SQL. If it
				// succeeds, control falls through to the SSMS check.
				if (GuiOptions.Instance.IsSelsaRenEditor)
				{
					try
					{
						MsSQLEditor.ShowEditor(MainForm.Instance,
											   GuiOptions.Instance,
											   BuildProject.TemporaryPath + TEMP_SQL,
											   new MsSQLEditorConnection(c, true),
											   "Caption TEST");
					}
					catch (Exception x)
					{
						MetroMessage.Warning(MainForm.Instance, x.Message, MessageBoxButtons.OK);
						return;
					}
				}
				if (Ssms.CheckSsmsExists(GuiOptions.Instance.CurrentEditorType))
				{
					Ssms.OpenManagementStudio(MainForm.Instance, c, fileName, GuiOptions.Instance.CurrentEditorType);
					return;
				}
			}
			else if (!BuildProcessor.IsConsole && MetroMessage.Question(MainForm.Instance, string.Format(GuiStrings.ScriptHasBeenSavedTo, fileName), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					Process.Start(fileName);
				}
				catch (Exception x)
				{
					MetroMessage.Warning(MainForm.Instance, string.Format(GuiStrings.CannotOpenFile, fileName) + x.Message);
				}
			}
			else
			{
				BuildProcessor.Instance.WriteLine("Finished");
			}
		}
		/// <summary>
		/// Parse command line with dbInfo and filepath returning instantiated cmdLine
		/// </summary>
		/// <param name="cmdLine">Command line to be instantiated</param>
		/// <param name="dbInfo">Information about database to use as a connection</param>
		/// <param name="filepath">Filepath to be used</param>
		/// <returns>Instantiated command line</returns>
		private static string GetInstantiatedCmdLine(string cmdLine, MsSQLConnectionInfo dbInfo, string filepath)
		{
			// When dbInfo is null, ret stays empty, so the result is also empty and the caller
			// passes only the file name.
			string ret = string.Empty;

			if (dbInfo != null)
			{
				// Example: "-S %Server% -d %Database%" with server "srv", an empty database name
				// and pack database name "Pack" becomes "-S srv -d Pack". Replacement is
				// case-sensitive.
				ret = cmdLine.Replace(serverDelimiter, dbInfo.ServerName);

				if (string.IsNullOrEmpty(dbInfo.DatabaseName))
				{
					ret = ret.Replace(dbDelimiter, Project.Options.PackDatabaseName);
				}
				else
				{
					ret = ret.Replace(dbDelimiter, dbInfo.DatabaseName);
				}

				// A missing login or password turns its token into an empty string.
				ret = ret.Replace(userDelimiter, !string.IsNullOrEmpty(dbInfo.Login) ? dbInfo.Login : "");

				ret = ret.Replace(passwordDelimiter, !string.IsNullOrEmpty(dbInfo.Password) ? dbInfo.Password : "");
			}

			// The file path passes through MakeValidFileName before it replaces the %FilePath%
			// token.
			ret = ret.Replace(fileDelimiter, StrUtils.MakeValidFileName(filepath));

			return ret;
		}

		/// <summary>
		/// Show results of SelsaRen.Build search if there is any
		/// </summary>
		/// <param name="messages">All messages gathered from server</param>
		/// <returns>Wether there was error</returns>
		private static bool ShowDbErrors(List<BaseServerMessage> messages)
		{
			// Catalog summaries are added as non-error messages ahead of the error check.
			var summaries = Catalog.Summaries.GetSummariesList();
			for (var i = 0; i < summaries.Length; i++)
			{
				messages.Add(new SqlServerMessage(summaries[i], 0, 0, 0));
			}

			// The error state is taken now, so the static-data, saved-script and trailing messages
			// added below never count as errors.
			bool anyError = messages != null && messages.Any(m => m.IsError);

			if (StaticDataMessages.Messages.Count != 0)
			{
				messages.Add(new SqlServerMessage("\n", 0, 0, 0));
				foreach (string m in StaticDataMessages.Messages)
				{
					messages.Add(new SqlServerMessage(m.TrimStart(), 0, 0, 0));
				}
			}

			if (File.Exists(Project.Options.OutputScript))
			{
				messages.Add(new SqlServerMessage(string.Format("\nSaved script to: {0}\n", Project.Options.OutputScript), 0, 0, 0));
			}

			messages.Add(new SqlServerMessage("\n", 0, 0, 0));

			if (!anyError)
			{
				messages.Add(new SqlServerMessage(GuiStrings.ScriptOperationCompleted, 0, 0, 0));
			}
			else
			{
				MainForm.Instance.SetError = true;
				messages.Add(new SqlServerMessage(GuiStrings.ScriptOperationWithErrors, 0, 0, 0));
			}

			// A cancelled execution replaces every collected message with a single cancellation
			// notice.
			if (Catalog.IsExecutionCanceled)
			{
				messages.Clear();
				SqlServerMessage k = new SqlServerMessage("Operation canceled by user",0,0,0);
				messages.Add(k);
			}
			// File.Create truncates the log, so ExecutionLog.txt in the log folder holds only the
			// latest run. GetServerVersion opens the connection again to read the version.
			using (FileStream stream = File.Create(Path.Combine(Logger.LogFolder, "ExecutionLog.txt")))
			using (StreamWriter w = new StreamWriter(stream))
			{
				w.WriteLine("Action: {0}", Project.ProjectType.ToString());
				w.WriteLine("Database compatibility: {0}", Project.Options.PackDatabaseCompatibility);
				w.WriteLine("Is Azure: {0}", Project.Database.IsSQLAzure ? "Yes" : "No");
				w.WriteLine("Server version: {0}", GetServerVersion());

				w.WriteLine(string.Empty);

				foreach (SqlServerMessage message in messages)
					w.WriteLine(message.Message);
			}

			// The GUI stores a new results form for ShowErrors, while the console prints every
			// message. Error messages are then printed once more through WriteLine, and the error
			// flag is set.
			if (messages.Count > 0)
			{
				if (!BuildProcessor.IsConsole)
				{
					m_results = new ResultsForm(messages);
				}
				else
				{
					foreach (BaseServerMessage message in messages)
					{
						BuildProcessor.Instance.WriteLine(string.Format("\t{0}", message.Message));
					}
				}
				if (anyError)
				{
					foreach (BaseServerMessage message in messages)
					{
						if (message.IsError)
						{
							BuildProcessor.Instance.WriteLine(string.Format("\t{0}", message.Message));
						}
					}
					MainForm.Instance.SetError = true;
				}
			}

			return false;
		}

		/// <summary>
		/// Updates build number in the case of user decision to increment it after each successful build
		/// </summary>
		private static void UpdateBuildNumber()
		{
			if (Project.Options.IncrementBuildVersion)
			{
				Project.Options.BuildVersion += 1;

				if (Project.Options.BuildVersion > 9999)
				{
					Project.Options.BuildVersion = Project.Options.BuildVersion - 9999;
				}
			}
		}
		#endregion
	}
}
