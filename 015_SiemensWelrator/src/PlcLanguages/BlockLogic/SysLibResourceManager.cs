/*
 * Opens a system library that sits in a folder under the platform root as its own project, and
 * answers lookups against it: instructions and library types by version guid, blocks by name, OB
 * blocks by number, and blocks by header fields. The LibPersistence setter resets the core
 * context, every prepared query and the block cache, so queries are rebuilt after each assignment.
 * LoadLib, run from PostAttach, has to succeed before the version-guid lookups can work. Static
 * helpers scan library folders for content XML files and keep the newest version of each library
 * guid. They then compare those inputs with an existing combined library to decide on full
 * regeneration, a delta merge or no work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Siemens.Automation.Basics;
using Siemens.Automation.ProjectManager;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Utilities;

using Siemens.Welrator.ComponentFramework;
using Siemens.Welrator.ComponentFramework.Session;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.Infrastructure.Bootstrap;
using Siemens.Welrator.Lang.Library.Interfaces;
using Siemens.Welrator.Lang.Library.SystemLibrary.Internal;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.NamedValueTypes.Standard.Std;
using Siemens.Welrator.Lang.PL.Interface;
using Siemens.Welrator.Lang.PLInternal.ServiceDependencies;
using Siemens.Welrator.Lang.Platform.DataContext;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using Siemens.Welrator.Lang.Toolbox.Compile;
using Siemens.Welrator.Lang.Toolbox.Object;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.Lang.Types.Standard.Symbol;

using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

using Siemens.Welrator.Lang.PlcLibrary;
using Siemens.Welrator.Lang.SIL.FeatureChecker;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>Manager-class of the System-Lib Resource</summary>
    ///
    internal sealed class SysLibResourceManager : IDlc, ISysLibResourceManagerPrivate, ISysLibResourceManagerInternal
    {
        #region Private Consts

        #endregion

        #region Private Members

        /// <summary>
        /// Persistence of the opened system library. It is null until LoadLib opens the folder, and
        /// it is set back to null by CloseLib.
        /// </summary>
        private ICorePersistence m_LibPersistence = null;
        /// <summary>
        /// Core context taken from LibraryContext of the persistence. Every query in this class
        /// runs against it, and the setter keeps it in step with m_LibPersistence.
        /// </summary>
        private ICoreContext m_LibCoreContext = null;

        /// <summary>
        /// Prepared in LoadLib. It selects instruction data whose VersionId equals $versionGuid,
        /// and that parameter is filled in on each call to GetTypeCoreObjectFromLib.
        /// </summary>
        private IQueryExpression m_IecplInstructionDataQuery;
        /// <summary>
        /// Same shape as the instruction query but over library type data. It is also prepared in
        /// LoadLib and is null before that.
        /// </summary>
        private IQueryExpression m_IecplLibraryTypeDataQuery;
        /// <summary>
        /// Built lazily on the first cached call of GetTypeCoreObjectCollFromLib, with five
        /// parameters: interface id, family, producer, name and version.
        /// </summary>
        private IQueryExpression m_IecplBlockDataQuery;
        /// <summary>
        /// Built lazily by GetOBCoreObjectFromLib, with $number and $targetGroup set on each call.
        /// </summary>
        private IQueryExpression m_IecplObQuery;

        /// <summary>
        /// Results of the header-field block query, keyed by part information. Only requests with
        /// all four ext fields non-null are stored, and the whole cache is dropped when
        /// LibPersistence is assigned.
        /// </summary>
        private Siemens.Automation.Basics.Collections.Generic.PEDictionary<PlcLibraryPartInformation, ICoreObject[]> m_BlockDataCache;

        #endregion Private Members


        #region Public Properties

        /// <summary>
        /// Every other cached member belongs to one persistence, so assigning here, even the same
        /// value or null, discards the context, the four queries and the block cache.
        /// </summary>
        public ICorePersistence LibPersistence
        {
          get { return m_LibPersistence; }
          set
          {
            m_LibPersistence = value;
            // A null persistence also leaves the context null, and any later query call through
            // m_LibCoreContext then fails.
            m_LibCoreContext = value == null ? null : value.LibraryContext;
            m_IecplInstructionDataQuery = null;
            m_IecplLibraryTypeDataQuery = null;
            m_IecplBlockDataQuery = null;
            m_IecplObQuery = null;
            m_BlockDataCache = null;
          }
        }


        /// <summary>
        /// Null until LoadLib has found and opened the library folder. Callers such as
        /// LookupLibTypeByVersionId pass it on unchecked.
        /// </summary>
        internal IQueryExpression IecplInstructionDataQuery
        {
            get { return m_IecplInstructionDataQuery; }
        }
        internal IQueryExpression IecplLibraryTypeDataQuery
        {
          get { return m_IecplLibraryTypeDataQuery; }
        }
        #endregion Public Properties

        #region Private Properties
        /// <summary>
        /// Working context given by the constructor or by IDlc.Attach. It supplies Scope, the
        /// resolver, the DlcManager and the closing event.
        /// </summary>
        IWorkingContext m_WorkingContext;
        #endregion Private Properties


        #region Private Methods
        #endregion Private Methods


        #region DllPlugInWorkingContext2 Members

        /// <summary>
        /// Resolved anew on each access from the facade for the current working context. UnLoadLib
        /// uses it to run the close command.
        /// </summary>
        private ICommandProcessor CommandProcessor =>  ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<ICommandProcessor>(m_WorkingContext);
        #endregion

        #region public stuff

        /// <summary>
        /// Used while a library is being built: a null context throws ArgumentNullException, and a
        /// Scope other than exactly "Library" throws BlockLogicException.
        /// </summary>
        public SysLibResourceManager(IWorkingContext workingContext)
        {
            if(workingContext == null)
            {
              throw new ArgumentNullException("workingContext");
            }

            m_WorkingContext = workingContext;
            // The comparison is ordinal and case-sensitive, so "library" is rejected.
            if("Library" != m_WorkingContext.Scope)
            {
              throw new BlockLogicException("WorkingContext.Scope: '" + m_WorkingContext.Scope + "' is not 'Library'. This method is only allowed while library creation!");
            }
        }

        /// <summary>
        /// Parameterless form for loading as a plug-in. The working context arrives later through
        /// IDlc.Attach, which must run before PostAttach.
        /// </summary>
        public SysLibResourceManager()
        {
        }

        #endregion public stuff


        #region IDlc Members

        /// <summary>
        /// Only stores the context and reports success; no library is opened until PostAttach.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
          m_WorkingContext = workingContext;

          return true;
        }

        void IDlc.PostAttach()
        {
            // Subscribing before LoadLib means the library is closed with the working context even
            // though LoadLib below may throw after opening it.
            m_WorkingContext.WorkingContextClosingEvent += OnWorkingContextClosing;
          // Exceptions from LoadLib (missing folder outside Library scope, failed open) propagate
          // out of PostAttach.
          LoadLib();
        }

        private void OnWorkingContextClosing(object sender, EventArgs e)
        {
            // Closes the project opened by LoadLib when the owning working context closes.
            this.CloseLib();
        }

        void IDlc.PreDetach()
        {
        }

        void IDlc.Detach()
        {
        }


        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
          return null;
        }


        PreDetachResults IDlc.CanUnload
        {
          get
          {
            // Detaching is always allowed; nothing is checked first.
            return PreDetachResults.DetachAllowed;
          }
        }

        string IDlc.ClassName
        {
          get
          {
            return GetType().FullName;
          }
        }

        IWorkingContext IDlc.WorkingContext
        {
          get
          {
            return m_WorkingContext;
          }
        }
        #endregion IDlc Members

        /// <summary>
        /// Pure delegation; the family is derived entirely inside LCSDefines from the controller
        /// target.
        /// </summary>
        public string GetLibraryPLCFamily(ICoreObject controllerTarget)
        {
            return LCSDefines.GetLibraryPLCFamily(controllerTarget);
        }

        /// <summary>
        /// Opens the library in the folder Lib\Combining under the platform root and prepares the
        /// two version-guid queries on it. If the folder is missing, only Library scope is
        /// tolerated, and then the current LibPersistence, possibly null, is returned.
        /// </summary>
        internal ICorePersistence LoadLib()
        {
            string sysPath = Path.Combine(PlatformEnvironment.RootDirectory, "Lib\\Combining");
            if (Directory.Exists(sysPath))
            {
                // Assigning through the property clears old queries and sets m_LibCoreContext,
                // which the PrepareQuery calls below need. The library's working context given
                // back through the out parameter is not kept.
                LibPersistence = OpenLib(sysPath, m_WorkingContext, out IWorkingContext workingContext);

                if (LibPersistence == null)
                {
                    // Thrown only when the open returned no persistence; exceptions from the
                    // project manager itself pass through unchanged.
                    throw new FileLoadException("Couldn't load system library in '\\Lib\\Combining'");
                }
                // The query text names the data type by its FullName and leaves $versionGuid as a
                // parameter, so one prepared query serves every lookup.
                string queryStr = "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel " +
                                "SELECT type.OBJECTS " +
                                "FROM " + Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.FullName + " type " +
                                "WHERE type.ICoreTypeObjectAttributes.VersionId = $versionGuid";
                m_IecplInstructionDataQuery = LibPersistence.CreateQuery(queryStr);
                // The query is prepared on the library context, so it must only be executed
                // against that same context or one compatible with it.
                m_LibCoreContext.PrepareQuery(m_IecplInstructionDataQuery);

                queryStr = "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel " +
                                "SELECT type.OBJECTS " +
                                "FROM " + Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData.FullName + " type " +
                                "WHERE type.ICoreTypeObjectAttributes.VersionId = $versionGuid";
                m_IecplLibraryTypeDataQuery = LibPersistence.CreateQuery(queryStr);
                m_LibCoreContext.PrepareQuery(m_IecplLibraryTypeDataQuery);
            }
            else if ("Library" != m_WorkingContext.Scope)
            {
                // Outside Library scope the system library is mandatory, so a missing folder stops
                // attaching.
                throw new BlockLogicException("Directory: '" + sysPath + "' not found!");
            }
            return LibPersistence;
        }

        /// <summary>
        /// Resolves the project manager from the caller's context and opens the folder as a project
        /// with read-write access and no dialogs. It returns that project's core persistence, and
        /// libWorkingContext receives the project's own working context so callers can close it
        /// later.
        /// </summary>
        internal static ICorePersistence OpenLib(string projPath, IWorkingContext workingContext, out IWorkingContext libWorkingContext)
        {
            ITiaProjectManager pm = workingContext.DlcResolver.Get<ITiaProjectManager>();
            OpenProjectParams opp =
                    new OpenProjectParams(projPath) { Access = TiaProjectAccess.ReadWrite, Silent = true };

            ITiaProject iTiaProject = pm.OpenProject(opp);

            libWorkingContext = iTiaProject.WorkingContext;

            return libWorkingContext.GetCorePersistence();
        }

        /// <summary>The form the consistency check of the system library calls, with its command processor.</summary>
        internal static ICorePersistence OpenLib(ICommandProcessor commandProcessor, string projPath, IWorkingContext workingContext, out IWorkingContext libWorkingContext)
        {
            // The command processor argument is not used; the call is the same as the
            // three-argument form.
            return OpenLib(projPath, workingContext, out libWorkingContext);
        }

        /// <summary>
        /// Closes the library without dialogs. It detaches the feedback service's message box,
        /// closes the project if it is still open, restores the message box and clears
        /// LibPersistence. Without a loaded library it does nothing.
        /// </summary>
        private void CloseLib()
        {
            if (null != LibPersistence)
            {
                // The feedback service is loaded by name through the DlcManager, and the cast
                // assumes the loaded plug-in implements IFeedbackService.
                IFeedbackService feedbackService = (IFeedbackService)m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true);

                IMessageBox msgBox = feedbackService.MessageBoxObject;
                // Clearing the message box object keeps Close from showing prompts. The closing
                // branch below runs only if the service really accepted null.
                feedbackService.MessageBoxObject = null;
                if (null == feedbackService.MessageBoxObject)
                {
                    // The project is resolved from the library's own working context, not from
                    // m_WorkingContext, because the library was opened as a separate project.
                    ITiaProject iTiaProject = ((IDlc)LibPersistence).WorkingContext.DlcResolver.Get<ITiaProject>();
                    if (null == iTiaProject)
                    {
                        throw new BlockLogicException("Error loading ITiaProject!");
                    }
                    // A project that is already closed is left alone; only an Open state leads to
                    // Close.
                    if (iTiaProject.State == TiaProjectState.Open)
                    {
                        iTiaProject.Close(new CloseProjectParams { Silent = true });
                    }
                    m_LibPersistence = null;
                }
                // Restored whether or not the close branch ran, so the host's dialogs come back.
                feedbackService.MessageBoxObject = msgBox;
                // Going through the setter resets the core context, the prepared queries and the
                // block cache, not only the field cleared above.
                LibPersistence = null;
            }
        }

        /// <summary>
        /// Closes the library through the command processor instead of the project's Close. It
        /// expects a loaded library, because the static CloseLib casts the persistence to reach its
        /// working context, and it leaves LibPersistence assigned.
        /// </summary>
        internal void UnLoadLib()
        {
            CloseLib(CommandProcessor, LibPersistence);
        }

        /// <summary>
        /// Builds the "Common.CloseProject" command with the flags close, Library and Silent all
        /// set to true. The command runs in the persistence's own working context with that
        /// persistence as its context object, and it executes synchronously through the processor.
        /// </summary>
        internal static void CloseLib(ICommandProcessor commandProcessor, ICorePersistence persistence)
        {
            ICommand closeCommand = commandProcessor.CreateCommand("Common.CloseProject");
            closeCommand.WorkingContext = ((IDlc)persistence).WorkingContext;
            closeCommand.Arguments = new NameObjectCollection{
             {"close", true},
             {"Library", true},
             {"Silent", true}
           };
            closeCommand.ContextObject = persistence;
            commandProcessor.Execute(closeCommand);
        }

        /// <summary>
        /// Progress logging: each entry goes to the log writer, flushed at once, when one is given.
        /// The console gets the full text only in full mode or when forced; otherwise it gets a dot
        /// after a run of skipped entries.
        /// </summary>
        public static void WriteLogFileEntry(string entry, bool forceConsoleWrite, TextWriter logWriter,
                                     bool fullConsoleWrite, ref int consoleWriteCount)
        {
            if (logWriter != null)
            {
                logWriter.Write(entry);
                logWriter.Flush();
            }

            if (fullConsoleWrite || forceConsoleWrite)
            {
                Console.Write(entry);
                consoleWriteCount = 0;
            }
            else
            {
                // The check uses the value before the increment. Starting from 0, calls 1 to 26
                // see 0 to 25 and print nothing, call 27 sees 26, prints a dot and resets, so
                // unforced entries yield one dot per 27 calls.
                if (consoleWriteCount++ > 25)
                {
                    Console.Write(".");
                    consoleWriteCount = 0;
                }
            }
        }

    /// <summary>
    /// Opens a library folder as a project only to read the package names of its project meta, then
    /// closes it silently. Each call pays for a full open and close.
    /// </summary>
    private static List<string> MetaAnalyze(string libPath, IWorkingContext workingContext)
    {
      List<string> packageList = new List<string>();
      ICorePersistence lib;
      IWorkingContext libWorkingContext;
      lib = OpenLib(libPath, workingContext, out libWorkingContext);

      // Package names are taken in the order the meta lists them, and duplicates are kept here.
      foreach (IPackageInfo pi in ((ICorePersistenceDiagnostics)lib).ProjectMeta.Packages)
      {
        packageList.Add(pi.Name);
      }

      ITiaProject iTiaProject = ((IDlc)lib).WorkingContext.DlcResolver.Get<ITiaProject>();
      
            if (null == iTiaProject)
        {
                throw new BlockLogicException("Error loading ITiaProject!");
            }
            iTiaProject.Close(new CloseProjectParams { Silent = true });

      return packageList;
    }

    /// <summary>
    /// Appends each new name that is not yet in the total list, so first-seen order is kept. A name
    /// repeated inside newPackageList is added once, because its first copy is already present when
    /// the second is checked.
    /// </summary>
    private static void CheckNewMetasAddIfUnique(List<string> totalPackageList, List<string> newPackageList)
    {
      foreach (string newPackageName in newPackageList)
      {
        if (! totalPackageList.Contains(newPackageName))
        {
          totalPackageList.Add(newPackageName);
        }
      }
    }

    /// <summary>
    /// Starts inside a UIContent element and walks forward until the end of UIContent or the end of
    /// Content. Each UIResource element goes to Read_Instruction_Set, which records the instruction
    /// in the resource manager.
    /// </summary>
    private static void ReadInstructionStructure(System.Xml.XmlReader reader, ILCSResourceManagerPrivate myLcsResourceManager)
    {
      if (reader == null)
      {
        throw new ArgumentNullException("reader");
      }
      if (myLcsResourceManager == null)
      {
        throw new ArgumentNullException("myLcsResourceManager");
      }
      while (!((reader.NodeType == System.Xml.XmlNodeType.EndElement) && (reader.Name == "UIContent")))      
      {
        // Read is called only in the last branch, so the loop relies on Read_Instruction_Set to
        // move the reader past the UIResource element.
        if ((reader.NodeType == System.Xml.XmlNodeType.Element) && reader.Name == "UIResource")
        {
          //Instruction Name | Version | IcoreVersionId | ClassType
          myLcsResourceManager.Read_Instruction_Set(reader);
        }
        else if ((reader.NodeType == System.Xml.XmlNodeType.EndElement) && (reader.Name == "Content"))
        {
          // Stopping at the end of Content as well covers a UIContent element that is not closed
          // before its parent.
          break;
        }
        else
        {
          reader.Read();
        }
      }
    }

    /// <summary>
    /// Parses one content XML file into the given collections. It logs the Content name, maps each
    /// Library LibGuid to its GenGuid, adds each Meta name to the list and reads UIContent into the
    /// resource manager. A file that does not exist is skipped with no entry and no error.
    /// </summary>
    internal static void LookupLibraryContent(string xmlFile, ILCSResourceManagerPrivate myLcsResourceManager,
                                              IDictionary<Guid, Guid> libGuidGenGuidHt,
                                              List<string> metaListInSysLib,
                        TextWriter logWriter, bool fullConsoleWrite, ref int consoleWriteCount)
    {
      // Attribute on the Content element that is echoed into the log; when it is absent the log
      // shows n\a.
      const String FileNameToken   = "Name";

      System.IO.FileInfo   myFileInfo = new FileInfo(xmlFile);
      if (myFileInfo.Exists)
      {
        System.IO.Stream   myStream = myFileInfo.OpenRead();
        System.Xml.XmlTextReader myXmlTextReader = new System.Xml.XmlTextReader(myStream);
        // Significant whitespace only, so indentation between elements produces no nodes and the
        // name tests below see elements directly.
        myXmlTextReader.WhitespaceHandling   = System.Xml.WhitespaceHandling.Significant;
        // With no resolver, external DTDs and entities referenced by the file are not fetched.
        myXmlTextReader.XmlResolver = null;

         //First node is the root - all other elements go beneath this base element.
        while(myXmlTextReader.NodeType != System.Xml.XmlNodeType.Element)
        {
          // Skips the XML declaration, comments and similar nodes until the reader sits on the
          // root element, where the do loop starts.
          myXmlTextReader.Read();
        }

        //  Read until there are no more nodes.
        do
        {
          // look out for the first element
          if (myXmlTextReader.IsStartElement() &&  (myXmlTextReader.Name == "Content"))
          {
            // is there an attribute that exists?
            if (myXmlTextReader.MoveToAttribute(FileNameToken))
            {
              // Forced to the console so each file being read is visible even outside full console
              // mode.
              WriteLogFileEntry("\r\n\n" + "Lookup Content File of Library Name '" + myXmlTextReader.Value + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            }
            else
            {
              WriteLogFileEntry("\r\n\n" + "Lookup Content File of Library Name 'n\\a'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            }
          }

          if (myXmlTextReader.IsStartElement() && (myXmlTextReader.Name == "LibrarySummary"))
          {
            // Inner loop consumes the whole LibrarySummary element, one node per Read, and leaves
            // the reader on its end tag.
            while (!((myXmlTextReader.NodeType == System.Xml.XmlNodeType.EndElement) && (myXmlTextReader.Name == "LibrarySummary")))
            {
              if (myXmlTextReader.IsStartElement() &&  (myXmlTextReader.Name == "Library"))
              {
                // LibGuid is required: a missing attribute makes the Guid constructor throw
                // ArgumentNullException, and a malformed one throws FormatException.
                Guid libGuid = new System.Guid(myXmlTextReader.GetAttribute("LibGuid"));
                string genGuidString = myXmlTextReader.GetAttribute("GenGuid");
                // A missing GenGuid is stored as Guid.Empty, which CheckForDelta treats as no
                // delta support. Add throws when the same LibGuid is already in the dictionary,
                // including one from an earlier file.
                libGuidGenGuidHt.Add(libGuid, genGuidString == null ? Guid.Empty : new Guid(genGuidString));
              }
              else if (myXmlTextReader.IsStartElement() &&  (myXmlTextReader.Name == "Meta"))
              {
                String metaName = myXmlTextReader.GetAttribute("Name");
                // Names are appended without any duplicate check, so the same meta can appear
                // twice.
                metaListInSysLib.Add(metaName);
              }
              myXmlTextReader.Read();
            }
          }

          if (myXmlTextReader.IsStartElement() && (myXmlTextReader.Name == "UIContent"))
          {
            // On return the reader stands on the end of UIContent or of Content, and the outer
            // loop's Read moves past it.
            ReadInstructionStructure(myXmlTextReader, myLcsResourceManager);
          }
        }
        while (myXmlTextReader.Read());
        myStream.Close();
      }
    }

    /// <summary>
    /// Adds the folder once for each "*_content.xml" it holds: firstRun is never cleared, so the throwing branch is not reached.
    /// </summary>
    private static void AddRetrievedLibPath(string pathLib, List<string> paths)
    {
      // The pattern is matched only in this folder, not in subfolders; a folder with no content
      // file is not added.
      string[] contentFiles = System.IO.Directory.GetFiles(pathLib, "*_content.xml");
      bool firstRun = true;
      foreach (string contentFile in contentFiles)
      {
        if (firstRun)
        {
          paths.Add(pathLib);
        }
        else 
        {
          throw new BlockLogicException("The method or operation is not implemented.");
        }
      }
    }

    /// <summary>
    /// Walks depth-first and adds children before their parent. For Lib with a subfolder A, and
    /// content files in both, the list becomes Lib\A and then Lib.
    /// </summary>
    private static void RetrieveLibPathsInternal(string pathLib, List<string> paths)
    {
      string[] folders = System.IO.Directory.GetDirectories(pathLib);
      foreach (string folder in folders)
      {
        RetrieveLibPathsInternal(folder, paths);
      }
      
      AddRetrievedLibPath(pathLib, paths);
    }

    /// <summary>
    /// With no chosen paths, it scans the whole tree under pathLib; otherwise it checks only the
    /// listed folders, without recursion. choosenLibPaths must not be null, and order follows the
    /// scan or the given list.
    /// </summary>
    internal static List<string> RetrieveLibPaths(string pathLib, List<string> choosenLibPaths)
    {
      List<string> paths = new List<string>();

      if (choosenLibPaths.Count == 0)
      {
        // We are here only if we don't have choosen paths 
        // In this case we try to retrieve all paths which are existing below/inside the general Lib-path and
        // we will test if there are lib content xml files stored.
        RetrieveLibPathsInternal(pathLib, paths);
      }
      else
      {
        // We retrieve only special paths and we check if the content exists 
        foreach (string path in choosenLibPaths)
        {
          AddRetrievedLibPath(path, paths);
        }
      }
      return paths;
    }

    /// <summary>
    /// Returns true as soon as any major version in the actual set is missing from the stored set,
    /// or when its highest minor forms a display version that CompareDisplayVersions ranks above
    /// the stored one. For example, actual majors 2 and 3 against stored major 2 return true at
    /// major 3 without any comparison.
    /// </summary>
    private static bool CheckForNewerLib(IDictionary<int, List<int>> actVersion, IDictionary<int, List<int>> storedVersion)
    {
      // Check if the actVersion is bigger than the storedVersion result is newer lib
      foreach (int majorVersion in actVersion.Keys)
      {
        if (!storedVersion.ContainsKey(majorVersion))
        {
          return true;
        }
        // Only the highest minor per major takes part, so differences in lower minors never make a
        // library newer.
        int highestAct = LcsResourceManager.GetHighestDigit(actVersion[majorVersion]);
        int highestStored = LcsResourceManager.GetHighestDigit(storedVersion[majorVersion]);
        if (0 < LcsResourceManager.CompareDisplayVersions(LcsResourceManager.MajorMinorVersionToDisplayVersion(majorVersion, highestAct),
                                                          LcsResourceManager.MajorMinorVersionToDisplayVersion(majorVersion, highestStored)))
        {
          // Version is higher stored
          return true;
        }
      }
      return false;
    }

    // сheck if PlcLibs in libPath are newer then already selected PlcLibs
    //
    internal static void SelectLib(List<string> pathLibs,
                                   IDictionary<Guid, LibInfoContainer> libGuidLibInfoContainerHt,
                                   TextWriter logWriter, bool fullConsoleWrite, ref int consoleWriteCount,
                                   IWorkingContext workingContext,
                                   bool simulateScopeLibrary)
    {
        // Reads only the first content file in each folder, with a fresh resource manager, to
        // learn its library guid and versions. For each .as* file in that folder it then adds the
        // library to the dictionary, or replaces the existing entry when this version is newer.
        foreach (string tmpPathLib in pathLibs)
        {
            string[] files = System.IO.Directory.GetFiles(tmpPathLib, "*_content.xml");
            bool firstRun = true;
            foreach (string file in files)
            {
                if (firstRun)
                {
                    LcsResourceManager tmpLcsResourceManager = new LcsResourceManager(workingContext);
                    // Forces the temporary manager into library scope, so the content is read as
                    // during library creation even when the context scope differs.
                    if (simulateScopeLibrary)
                        tmpLcsResourceManager.IsLibraryScope = true;

                    System.Collections.Generic.Dictionary<System.Guid, System.Guid> libGuidGenGuidHt = new System.Collections.Generic.Dictionary<System.Guid, System.Guid>();
                    
                    // Null is passed for the meta list, so only guid mapping and instruction
                    // reading matter here.
                    LookupLibraryContent(file, tmpLcsResourceManager, libGuidGenGuidHt, null,
                        logWriter, fullConsoleWrite, ref consoleWriteCount);

                    // Check if the actVersion is bigger than the storedVersion result is newer lib
                    string[] libFilesArray = System.IO.Directory.GetFiles(tmpPathLib, "*.as*");
                    foreach (string libFile in libFilesArray)
                    {
                        WriteLogFileEntry("\nMerge Library Path '" + libFile + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);

                        // Each content file must describe exactly one library guid; zero or
                        // several stop the whole selection.
                        if (1 != tmpLcsResourceManager.LibGuidHtMajorVersionMinorVersionHt.Count)
                        {
                            throw new BlockLogicException("Library is broken: missing Libraryversion.");
                        }

                        // The major version comes from the file extension: for ".as16_2", removing
                        // ".as" leaves "16_2", splitting on '_' gives "16", and int.Parse yields
                        // 16. An extension without a leading number throws FormatException.
                        int fileMajorVersion = int.Parse(System.IO.Path.GetExtension(libFile).Replace(".as", "").Split('_')[0]);
                        foreach (Guid key in tmpLcsResourceManager.LibGuidHtMajorVersionMinorVersionHt.Keys)
                        {
                            if (libGuidLibInfoContainerHt.ContainsKey(key))
                            {
                                if (CheckForNewerLib(tmpLcsResourceManager.LibGuidHtMajorVersionMinorVersionHt[key],
                                                    libGuidLibInfoContainerHt[key].DisplayVersion))
                                {
                                    // Remove followed by Add swaps in the newer container under
                                    // the same key.
                                    libGuidLibInfoContainerHt.Remove(key);
                                    libGuidLibInfoContainerHt.Add(key, new LibInfoContainer(tmpPathLib,
                                                                                            tmpLcsResourceManager.LibGuidHtMajorVersionMinorVersionHt[key],
                                                                                            file, fileMajorVersion,
                                                                                            libGuidGenGuidHt[key]));
                                }
                            }
                            else
                            {
                                libGuidLibInfoContainerHt.Add(key, new LibInfoContainer(tmpPathLib,
                                                                                        tmpLcsResourceManager.LibGuidHtMajorVersionMinorVersionHt[key],
                                                                                        file, fileMajorVersion,
                                                                                        libGuidGenGuidHt[key]));
                            }
                        }
                    }
                }
                else
                {
                    throw new BlockLogicException("The method or operation is not implemented.");
                }              
                // Cleared after the first file, so a second content file in the same folder
                // reaches the throwing branch on the next pass.
                firstRun = false;
            }
        }
    }

    /// <summary>
    /// Builds the union of package names over all selected libraries in first-seen order, opening
    /// and closing each library once through MetaAnalyze.
    /// </summary>
    internal static List<string> RetrieveMeta(IDictionary<Guid, LibInfoContainer> libGuidLibInfoContainerHt,
                                              TextWriter logWriter, bool fullConsoleWrite, ref int consoleWriteCount, IWorkingContext workingContext)
    {
      List<string> totalPackageList = new List<string>();
      foreach (LibInfoContainer libInfoContainer in libGuidLibInfoContainerHt.Values)
      {
        WriteLogFileEntry("\nAnalyzing Meta of : '" + libInfoContainer.Path + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
        List<string> newPackageList   = MetaAnalyze(libInfoContainer.Path, workingContext);
        CheckNewMetasAddIfUnique(totalPackageList, newPackageList);
      }
      return totalPackageList;
    }

    /// <summary>
    /// Recursively mirrors sourcePath into targetPath, creating folders as needed. File.Copy is
    /// called with overwrite false, so it throws IOException when a target file already exists.
    /// </summary>
    internal static void Copy(string sourcePath, string targetPath)
    {
      if (!System.IO.Directory.Exists(targetPath))
      {
        System.IO.Directory.CreateDirectory(targetPath);
      }

      //Now Create all of the directories
      foreach (string dirPath in System.IO.Directory.GetDirectories(sourcePath))
      {
        // The target subfolder is the source path with the sourcePath prefix removed. Copying C:\A
        // to D:\X maps C:\A\B to D:\X\B.
        Copy(dirPath, targetPath + dirPath.Substring(sourcePath.Length));
      }

      //Copy all the files & Replaces any files with the same name
      foreach (string newPath in System.IO.Directory.GetFiles(sourcePath))
      {
        string file = System.IO.Path.GetFileName(newPath);
        string sDest = System.IO.Path.Combine(targetPath, file);
        System.IO.File.Copy(newPath, sDest, false);
      }
    }

    /// <summary>
    /// Outcome of CheckForDelta. Equal means the inputs match the combined library, FullDiff means
    /// it must be rebuilt from every input, and DeltaDiff means only the returned new libraries
    /// need merging.
    /// </summary>
    internal enum SysLibInputCompareState
    {
        Equal = 0,
        FullDiff = 1,
        DeltaDiff = 2
    }

    /// <summary>
    /// Compares the selected input libraries with the combined library under dir. Any missing
    /// folder or content, extra library, changed or absent GenGuid, or unknown meta gives FullDiff.
    /// Only inputs that are new, with all their metas present, give DeltaDiff; otherwise the result
    /// is Equal.
    /// </summary>
    internal static SysLibInputCompareState CheckForDelta(ref Dictionary<Guid, LibInfoContainer> libGuidLibInfoContainerHt,
      string                                dir,
      ILCSResourceManagerPrivate myLcsResourceManager,
      Dictionary<Guid, Guid>                  libGuidGenGuidInSysLibHt,
                                          List<string>                               metaListInSysLib,
                          TextWriter logWriter, bool fullConsoleWrite, ref int consoleWriteCount, bool genPreCombined,
      bool suppressPreCombinedCopy, IWorkingContext workingContext)
    {
      // genPreCombined selects the PreCombined\Combining folder instead of Combining under dir.
      string tmpPath = genPreCombined ? "\\PreCombined\\Combining" : "\\Combining";
      string sysLibPath = dir + tmpPath;

      // When the combined library is missing but a precombined one exists, it is copied into place
      // first, so the comparison below runs on that copy.
      if (!genPreCombined && !suppressPreCombinedCopy)
      {
        string preCombinedPath  = dir + "\\PreCombined\\Combining";

        DirectoryInfo syslibDirInfo = new DirectoryInfo(sysLibPath);
        if (!syslibDirInfo.Exists)
        {
          DirectoryInfo preLibDirInfo = new DirectoryInfo(preCombinedPath);
          if (preLibDirInfo.Exists)
          {
            WriteLogFileEntry("System library is not present, but a precombined - perfom a copy.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            Copy(preCombinedPath, sysLibPath);
          }
        }
      }

      DirectoryInfo sysLibDirInfo = new DirectoryInfo(sysLibPath);
      if (sysLibDirInfo.Exists)
      {
        Dictionary<Guid, LibInfoContainer> newLibguidLibInfoContainerHt = new Dictionary<Guid, LibInfoContainer>();
        // Retrieve all content.xml files one level underneath given pathLib using our LibGuid
        string[] files = System.IO.Directory.GetFiles(sysLibPath, "content.xml");
        // No content.xml means the library was never fully generated, so it is rebuilt from
        // scratch.
        if (files.Length == 0)
        {
            WriteLogFileEntry("System library content is not present and needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            return SysLibInputCompareState.FullDiff;
        }
        if (1 < files.Length)
        {
            throw new BlockLogicException("Multiple content xmls found!");
        }
        foreach (string file in files)
        {
          // Fills the caller's guid map, meta list and resource manager from the combined
          // library's content; the same collections come back filled whatever the result.
          LookupLibraryContent(file, myLcsResourceManager, libGuidGenGuidInSysLibHt, metaListInSysLib,
              logWriter, fullConsoleWrite, ref consoleWriteCount);

          // More libraries in the combined library than inputs means some were removed. For
          // example, 2 inputs against 3 stored gives FullDiff.
          if (libGuidLibInfoContainerHt.Count < libGuidGenGuidInSysLibHt.Count)
          {
            WriteLogFileEntry("There are '" + libGuidLibInfoContainerHt.Count + "' input libraries, but system library contains '" + libGuidGenGuidInSysLibHt.Count + "' libraries. System library needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            return SysLibInputCompareState.FullDiff;
          }

          // Every stored library must still be among the inputs, or it would linger in a delta
          // merge.
          foreach (Guid libGuie in libGuidGenGuidInSysLibHt.Keys)
          {
            if (!libGuidLibInfoContainerHt.ContainsKey(libGuie))
            {
              WriteLogFileEntry("Library with libGuid '" + libGuie + "' is contained in system library, but not inside the input libraries. System library needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
              return SysLibInputCompareState.FullDiff;
            }
          }

          foreach (Guid libGuid in libGuidLibInfoContainerHt.Keys)
          {
            if (!libGuidGenGuidInSysLibHt.ContainsKey(libGuid))
            {
              // Add libGuid to Delta because which is not contained inside the actual system library.
              WriteLogFileEntry("Added library with libGuid '" + libGuid + "' which is not contained in system library to the delta list.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
              newLibguidLibInfoContainerHt.Add(libGuid, libGuidLibInfoContainerHt[libGuid]);
            }
            else 
            { 
              // Guid.Empty here is an input that had no GenGuid attribute, so its content cannot
              // be matched.
              if (libGuidLibInfoContainerHt[libGuid].GenGuid.Equals(Guid.Empty))
              {
                WriteLogFileEntry("Library with libGuid '" + libGuid + "' does not support delta merge and has to be newly generated by CreateSysLib to support the feature. System library needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
                return SysLibInputCompareState.FullDiff;
              }

              // A different GenGuid means the stored copy of the same library was built from other
              // content.
              if (libGuidLibInfoContainerHt[libGuid].GenGuid != libGuidGenGuidInSysLibHt[libGuid])
              {
                WriteLogFileEntry("Library with libGuid '" + libGuid + "' differs to system library content. System library needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
                return SysLibInputCompareState.FullDiff;
              }
            }
          }

          // determine meta delta
          // check if meta's are inside of system library
          if (newLibguidLibInfoContainerHt.Count > 0)
          {
            // Only the new libraries are opened to read their metas; each must already exist in
            // the combined library, because a delta merge cannot add metas.
            List<string> totalPackageList   = RetrieveMeta(newLibguidLibInfoContainerHt, logWriter, fullConsoleWrite, ref consoleWriteCount, workingContext);
            foreach (string package in totalPackageList)
            {
              if (!metaListInSysLib.Contains(package))
              {
                WriteLogFileEntry("The meta '" + package + "' is not contained in the system library. System library needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
                return SysLibInputCompareState.FullDiff;
              }
            }

            // The logged number is the input count minus the stored count. With inputs A, B, C and
            // stored A, B it reports 1.
            WriteLogFileEntry("There are '" +
              libGuidLibInfoContainerHt.Count +
              "' input libraries and system library contains '" +
              libGuidGenGuidInSysLibHt.Count +
              "' libraries. '" +
              (libGuidLibInfoContainerHt.Count - libGuidGenGuidInSysLibHt.Count ) +
              "' input libraries are integrated in the existing system library.\r\n"              
              , true, logWriter, fullConsoleWrite, ref consoleWriteCount);
            // Through ref, the caller's dictionary is replaced by one holding only the new
            // libraries, which is what a delta run then processes.
            libGuidLibInfoContainerHt = newLibguidLibInfoContainerHt;
            return SysLibInputCompareState.DeltaDiff;
          }
        }
      }
      else
      {
        WriteLogFileEntry("System library is not present and needs to be generated.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
        return SysLibInputCompareState.FullDiff;
      }

      // Reached when every input is stored with the same GenGuid and no stored library is missing
      // from the inputs, so the two sets are equal.
      WriteLogFileEntry("The '" + libGuidLibInfoContainerHt.Count + "' input libraries have same content as system library. System library generation skipped.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
      return SysLibInputCompareState.Equal;
    }

    /// <summary>
    /// Runs an unprepared query for all instruction data in the system library on every call. The
    /// returned collection comes from the library context, and it needs a loaded library.
    /// </summary>
    internal ICoreObjectCollection GetInstructionsFromLib()
    {
      string corequeryText =
        "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel USING Siemens.Welrator.Lang.Model.Blocks " +
        "SELECT type.OBJECTS " +
        "FROM " + Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.FullName + " type";
      IQueryExpression query   = m_LibCoreContext.Persistence.CreateQuery(corequeryText);

      return m_LibCoreContext.GetCoreObjectCollection(query, CollectionFlag.None);
    }

    /// <summary>
    /// Searches the given context with the caller's query first and falls back to the system
    /// library's instruction query. The caller's query must also declare $versionGuid.
    /// </summary>
    internal ICoreObject GetInstructionFromLibOrSysLib(IQueryExpression query, Guid versionGuid, ICoreContext coreContext)
    {
      ICoreObject foundObject = GetTypeCoreObjectFromLib(query, versionGuid, coreContext);
      if (foundObject == null)
      {
        foundObject = GetTypeCoreObjectFromLib(IecplInstructionDataQuery, versionGuid, m_LibCoreContext);
      }
      return foundObject;
    }

    /// <summary>
    /// Searches by name across every block class in the system library, then filters by version
    /// guid.
    /// </summary>
    internal ICoreObject GetTypeCoreObjectFromLib(string partName, Guid versionGuid)
    {
        return LookupBlockByVersionGuidInLibraryStatic(m_LibCoreContext,
                                                       Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.Any,
                                                       partName,
                                                       versionGuid);
    }

    /// <summary>
    /// Tries up to five object types in a fixed order (CodeBlockData, UserTypeData, DataBlockData,
    /// SystemDatatypeData, FunctionBlockTemplateData) and returns the first match. Which types are
    /// tried depends on type: Any tries all of them, CodeBlock tries CodeBlockData and
    /// UserTypeData, and DataBlock tries only DataBlockData.
    /// </summary>
    private static ICoreObject LookupBlockByVersionGuidInLibraryStatic(ICoreContext libraryCoreContext, BlockClass type, string name, Guid versionGuid)
    {
      if(libraryCoreContext == null)
      {
        throw new ArgumentNullException("libraryCoreContext");
      }
      if (string.IsNullOrEmpty(name))
      {
        throw new ArgumentException("Argument name has invalid value", "name");
      }
      if (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<PlcLibraryGeneration>.IsRunning)
      {
        // Lookups by name are refused outright while a library generation application context is
        // running.
        throw new NotSupportedException();
      }
      // The name is escaped before it is placed inside the quoted LIKE pattern that each query
      // below builds with String.Format.
      name = StringExtensions.EscapeForLikeQuery(name);

      ICoreObject typeObject;
      string queryString;

      // CodeBlockData is searched for Any and for every class except DataBlock and the classes
      // PlcLibUtils reports as datatypes.
      if ((type == BlockClass.Any) ||
          ((BlockClass.DataBlock != type) && !PlcLibUtils.IsDatatype(type)))
      {
        queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel " +
                      "SELECT iecplObject.OBJECTS FROM CodeBlockData iecplObject " +
                      "WHERE " + String.Format("LIKE(iecplObject.ICoreAttributes.Name, '{0}', false)", name);
        typeObject = GetLibObjectFromColl(libraryCoreContext, queryString, versionGuid);
        if (null != typeObject)
        {
          return typeObject;
        }
      }

      if (type == BlockClass.Any || BlockClass.CodeBlock == type)
      {
        queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel " +
                      "SELECT iecplObject.OBJECTS FROM UserTypeData iecplObject " +
                      "WHERE " + String.Format("LIKE(iecplObject.ICoreAttributes.Name, '{0}', false)", name);
        typeObject = GetLibObjectFromColl(libraryCoreContext, queryString, versionGuid);
        if (null != typeObject)
        {
          return typeObject;
        }
      }
      if (type == BlockClass.Any || BlockClass.DataBlock == type)
      {
        queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel " +
                      "SELECT iecplObject.OBJECTS FROM DataBlockData iecplObject " +
                      "WHERE " + String.Format("LIKE(iecplObject.ICoreAttributes.Name, '{0}', false)", name);
        typeObject = GetLibObjectFromColl(libraryCoreContext, queryString, versionGuid);
        if (null != typeObject)
        {
          return typeObject;
        }
      }
      if (type == BlockClass.Any || BlockClass.SystemDatatype == type)
      {
        queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel " +
                      "SELECT iecplObject.OBJECTS FROM SystemDatatypeData iecplObject " +
                      "WHERE " + String.Format("LIKE(iecplObject.ICoreAttributes.Name, '{0}', false)", name);
        typeObject = GetLibObjectFromColl(libraryCoreContext, queryString, versionGuid);
        if (null != typeObject)
        {
          return typeObject;
        }
      }
      if (type == BlockClass.Any || BlockClass.FunctionBlockTemplate == type)
      {
        queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel " +
                      "SELECT iecplObject.OBJECTS FROM FunctionBlockTemplateData iecplObject " +
                      "WHERE " + String.Format("LIKE(iecplObject.ICoreAttributes.Name, '{0}', false)", name);
        typeObject = GetLibObjectFromColl(libraryCoreContext, queryString, versionGuid);
        if (null != typeObject)
        {
          return typeObject;
        }
      }
      return null;
    }


    /// <summary>
    /// Runs the name query and returns the first object whose parent is library type data carrying
    /// versionGuid, either on the parent itself or on an interface object linked through
    /// DependsOnInverse. It returns null when none match.
    /// </summary>
    private static ICoreObject GetLibObjectFromColl(ICoreContext libraryCoreContext, string queryString, Guid versionGuid)
    {
      ICoreObject typeObj = null;
      IQueryExpression query = libraryCoreContext.Persistence.CreateQuery(queryString);
      using (ICoreObjectCollection coreObjectCollection = libraryCoreContext.GetCoreObjectCollection(query, CollectionFlag.None))
      {
        foreach (ICoreObject tmpTypeObj in coreObjectCollection)
        {
          ICoreObject typeCoreObject = tmpTypeObj.GetParent();
          // Objects whose parent is not library type data are skipped, because only such parents
          // carry the version attributes checked below.
          if (typeCoreObject.IsTypeOf(Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData.FullName))
          {
            ICoreTypeObjectAttributes typeAttributes = typeCoreObject.GetAttributeSet<ICoreTypeObjectAttributes>();
            if (typeAttributes.VersionId == versionGuid)
            {
              typeObj = tmpTypeObj;
              break;
            }
            // Inside of IECPLLibraryTypeData object are 2 attributes which depends on Offline and Online and we have to check both to get
            // the correct id
            using (ICoreObjectCollection interfaceObj = typeCoreObject.GetLinkedObjects(CoreLibraryType.DependsOnInverse, GetLinkedObjectsFlags.Interface))
            {
              foreach (ICoreObject interfaceCoreObj in interfaceObj)
              {
                ICoreTypeObjectAttributes interfaceAttributes = interfaceCoreObj.GetAttributeSet<ICoreTypeObjectAttributes>();
                if (interfaceAttributes.VersionId == versionGuid)
                {
                  typeObj = tmpTypeObj;
                  // This break leaves only the loop over interface objects; the null check
                  // afterwards ends the outer loop.
                  break;
                }
              }
            }
            if (null != typeObj)
            {
              break;
            }
          }
        }
      }
      return typeObj;
    }
    /// <summary>
    /// Shorthand that runs the query against the system library's own context.
    /// </summary>
    internal ICoreObject GetTypeCoreObjectFromLib(IQueryExpression query, Guid versionGuid)
    {
      return GetTypeCoreObjectFromLib(query, versionGuid, m_LibCoreContext);
    }

    /// <summary>
    /// Looks among instructions first, then among library types, and returns null when neither
    /// holds the version. Both queries come from LoadLib and are null before it.
    /// </summary>
    ICoreObject ISysLibResourceManagerInternal.LookupLibTypeByVersionId(PlcLibElementVersionId versionId)
    {
      ICoreObject typeObject = GetTypeCoreObjectFromLib(IecplInstructionDataQuery, (Guid)versionId) ??
                               GetTypeCoreObjectFromLib(IecplLibraryTypeDataQuery, (Guid)versionId);
      return typeObject;
    }

    /// <summary>
    /// Sets $versionGuid on the query and runs it on coreContext. No hit gives null, one hit gives
    /// that object, and more than one throws. The parameter value stays on the shared query after
    /// the call.
    /// </summary>
    internal static ICoreObject GetTypeCoreObjectFromLib(IQueryExpression query, Guid versionGuid, ICoreContext coreContext)
    {
        if (query == null)
        {
          throw new ArgumentNullException("query");
        }
        if (coreContext == null)
        {
          throw new ArgumentNullException("coreContext");
        }

        ICoreObject typeObject = null;
        query.Parameters["versionGuid"].Value = versionGuid;
        using (ICoreObjectCollection objects = coreContext.GetCoreObjectCollection(query, CollectionFlag.None))
        {
          if (1 == objects.Count)
          {
            typeObject = objects[0];
          }
          else if (1 < objects.Count)
          {          
              throw new BlockLogicException("Version-Guid:" + versionGuid + " not unique in Library!");
          }
        }
        return typeObject;
    }

    /// <summary>
    /// Finds the unique OB block with the given number in the classic or unified target group.
    /// Without a loaded library, or for a number of zero or less, it returns null without querying.
    /// </summary>
    ICoreObject ISysLibResourceManagerInternal.GetOBCoreObjectFromLib(int number, bool classic)
    {
      if (null == m_LibPersistence || 0 >= number)
      {
        return null;
      }
      if (null == m_IecplObQuery)
      {
        string corequeryText =
              "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents " +
              "SELECT block.OBJECTS FROM CodeBlockData block " +
              "WHERE block.IGeneralBlockSourceData.Number = $number AND block.IGeneralBlockSourceData.BlockType = Enum(BlockType.OB) AND block.IGeneralBlockSourceData.TargetGroup = $targetGroup";
        m_IecplObQuery = LibPersistence.CreateQuery(corequeryText);
        m_LibCoreContext.PrepareQuery(m_IecplObQuery);
      }
      m_IecplObQuery.Parameters["number"].Value = number;
      // The flag chooses the target group: true maps to TargetGroup.Classic, false to
      // TargetGroup.Unified; the error text calls the latter plus.
      m_IecplObQuery.Parameters["targetGroup"].Value = classic? TargetGroup.Classic : TargetGroup.Unified;
      using (ICoreObjectCollection objects = m_LibCoreContext.GetCoreObjectCollection(m_IecplObQuery, CollectionFlag.None))
      {
        if (1 == objects.Count)
        {
          return objects[0];
        }
        else if (1 < objects.Count)
        {
          throw new BlockLogicException("OB-Nr. " + number + " not unique in Library in targetContext " + (classic? "classic": "plus") + "!");
        }
      }
      return null;
    }

    /// <summary>
    /// Finds blocks whose interface id and header fields match the part information. When all four
    /// ext fields are set, it uses one prepared query and caches the result per part. Otherwise it
    /// builds a one-off query filtering only on the non-null fields and does not cache it.
    /// </summary>
    ICoreObject[] ISysLibResourceManagerInternal.GetTypeCoreObjectCollFromLib(PlcLibraryPartInformation pi)
    {
      IQueryExpression query;
      bool cached = true;
      if (null != pi.ExtFamily && null != pi.ExtProducer && null != pi.ExtName && null != pi.ExtVersion)
      {
        // All four fields are non-null here, so this tests emptiness. Empty name, producer and
        // family return an empty array without querying, even when a version is given.
        if (pi.ExtName.IsNullOrEmpty() && pi.ExtProducer.IsNullOrEmpty() && pi.ExtFamily.IsNullOrEmpty())
        {
          return new ICoreObject[]{};
        }
        if (null == m_BlockDataCache)
        {
          m_BlockDataCache = new Automation.Basics.Collections.Generic.PEDictionary<PlcLibraryPartInformation, ICoreObject[]>();
        }
        else
        {
          if (m_BlockDataCache.ContainsKey(pi))
          {
            // A cached request returns the same array instance as before, so callers share it.
            return m_BlockDataCache[pi];
          }
        }

        if (null == m_IecplBlockDataQuery)
        {
          String queryText =
                "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel USING Siemens.Welrator.Lang.Model.Blocks " +
                "SELECT block.OBJECTS " +
                "FROM TYPES(CodeBlockData,UserTypeData) block " +
                "WHERE block.IGeneralBlockSourceData.InterfaceModifiedId = $interfaceModified " +
                "AND block.IPlcHeaderData.HeaderFamily = $extFamily " +
                "AND block.IPlcHeaderData.HeaderAuthor = $extProducer " +
                "AND block.IPlcHeaderData.HeaderName = $extName " +
                "AND block.IPlcHeaderData.HeaderVersion = $extVersion";
          m_IecplBlockDataQuery = LibPersistence.CreateQuery(queryText);
          m_LibCoreContext.PrepareQuery(m_IecplBlockDataQuery);
        }
        query = m_IecplBlockDataQuery;
        query.Parameters["interfaceModified"].Value = pi.InterfaceModifiedId;
        query.Parameters["extFamily"].Value = pi.ExtFamily;
        query.Parameters["extProducer"].Value = pi.ExtProducer;
        query.Parameters["extName"].Value = pi.ExtName;
        query.Parameters["extVersion"].Value = pi.ExtVersion;
      }
      else
      {
        // In the uncached form the interface id is written into the query text as a literal
        // instead of a parameter.
        StringBuilder queryText = new StringBuilder("USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel USING Siemens.Welrator.Lang.Model.Blocks " +
                "SELECT block.OBJECTS " +
                "FROM TYPES(CodeBlockData,UserTypeData) block " +
                "WHERE block.IGeneralBlockSourceData.InterfaceModifiedId = " + pi.InterfaceModifiedId);
        if (pi.ExtFamily != null)
        {
          queryText.Append(" AND block.IPlcHeaderData.HeaderFamily = $extFamily");
        }
        if (pi.ExtProducer != null)
        {
          queryText.Append(" AND block.IPlcHeaderData.HeaderAuthor = $extProducer");
        }
        if (pi.ExtName != null)
        {
          queryText.Append(" AND block.IPlcHeaderData.HeaderName = $extName");
        }
        if (pi.ExtVersion != null)
        {
          queryText.Append(" AND block.IPlcHeaderData.HeaderVersion = $extVersion");
        }
        query = LibPersistence.CreateQuery(queryText.ToString());
        // Parameters exist only for the clauses appended above, so each value is set under the
        // same null test that added its clause.
        m_LibCoreContext.PrepareQuery(query);
        if (pi.ExtFamily != null)
        {
          query.Parameters["extFamily"].Value = pi.ExtFamily;
        }
        if (pi.ExtProducer != null)
        {
          query.Parameters["extProducer"].Value = pi.ExtProducer;
        }
        if (pi.ExtName != null)
        {
          query.Parameters["extName"].Value = pi.ExtName;
        }
        if (pi.ExtVersion != null)
        {
          query.Parameters["extVersion"].Value = pi.ExtVersion;
        }
        cached = false;
      }
      // Executes through the variant without query serializer exceptions, and copies the
      // collection into an array before it is disposed.
      using (ICoreObjectCollection objects = ((IQuerySerializerExceptionControlProvider)m_LibCoreContext).GetCoreObjectCollectionWithoutQuerySerializerException(query, CollectionFlag.None))
      {
            ICoreObject[] foundCoreTypes = objects.ToArray();
            if (cached)
            {
                // Stored under the part information, so an equal request later skips both the
                // query and the empty-field check.
                m_BlockDataCache[pi] = foundCoreTypes;
            }
            return foundCoreTypes;
      }
    }
    #region private Methods
    #endregion private Methods
  }
}
