using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Collections;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics;
using System.Threading;
using Siemens.Welrator.Lang.PlcLibrary;
using Siemens.Welrator.Lang.PlcLibrary.DOL.PlcSchema;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLService;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.SclExpression;
using Siemens.Welrator.PlcLanguages.LogicalObject.Lib;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PLInterface;
using System.IO;
using System.Text;
using Siemens.Welrator.PlcLanguages.ToolBox;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.PlcSchema;
using System.Xml;
using System.Xml.Serialization;
using Siemens.Welrator.Lang.Toolbox.Exceptions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.PlcLibrary.ProgrammingLanguageLibrary.Style;
using Siemens.Welrator.Lang.BlockLogic.ProgrammingLanguageLibrary.Style.PlcSchema;
using Siemens.Automation.CommonServices.ReleaseManagement;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics.Resources;
using Siemens.Welrator.Lang.PlcLibrary.DOL.Int;
using System.Threading.Tasks;
using System.Xml.XPath;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Resources;
using Siemens.Welrator.PlcLanguages.Resources;
using Siemens.Welrator.Lang.NamedValueTypes;
using Siemens.Welrator.Lang.Toolbox.ResourceManager;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Automation.Basics.Resources.Internal;
using Siemens.Welrator.PlcLanguages.PLLibrary;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// This class gets the information of the PLClibInfo.xml which is stored at Lib/IEC_lib/LcsProject/Work
    /// </summary>
    [PlcInternalAllowedCaller]
    internal sealed partial class LcsResourceManager: ILCSResourceManagerPrivate, ILCSResourceManagerInternal, IDlc
    {
        #region Private members

        /// <summary>
        /// Every table below is filled by ReadXml. ResetLibraryContent recreates them, or sets them
        /// to null on shutdown, and both must list the same fields.
        /// </summary>
        private List<InternalNode> m_InternalPaletteNodeList = new List<InternalNode>();

        private IDictionary<string, LCSImageResource> m_ImageResourceDict =
            new PEDictionary<string, LCSImageResource>();

        // Map of  plcIdentity --> PlcInfoContainer
        private PEDictionary<string, PlcInfoContainer> m_PlcContainer = new PEDictionary<string, PlcInfoContainer>();

        // Map of plcIdentity_namespace_typeName --> typeGuid
        private IDictionary<string, IDictionary<string, Guid>> m_PlcDefaultNsNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, Guid>>();

        private IDictionary<string, IDictionary<string, Guid>> m_PlcFailsafeNsNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, Guid>>();

        // Map of plcIdentity_namespace_typeClassicName --> typeGuid
        private IDictionary<string, IDictionary<string, Guid>> m_PlcDefaultNsClassicNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, Guid>>();
        private IDictionary<string, IDictionary<string, Guid>> m_PlcFailsafeNsClassicNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, Guid>>();

        private IDictionary<string, IDictionary<string, List<Guid>>> m_PlcDefaultNsDuplicateClassicNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, List<Guid>>>();
        private IDictionary<string, IDictionary<string, List<Guid>>> m_PlcFailsafeNsDuplicateClassicNameHtTypeGuidHt =
            new PEDictionary<string, IDictionary<string, List<Guid>>>();

        private IDictionary<Guid, IDictionary<string, InternalElementPart>>
            m_VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt =
                new PEDictionary<Guid, IDictionary<string, InternalElementPart>>();

        private IDictionary<Guid, IDictionary<string, InternalElementPLCSpezifica>>
            m_VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt =
                new PEDictionary<Guid, IDictionary<string, InternalElementPLCSpezifica>>();

        private PEDictionary<Guid, InternalElementNode>
            m_VersionGuidCommonLibInfoInternalElementNodeHt =
                new PEDictionary<Guid, InternalElementNode>();



        /// <summary>
        /// Per type guid, the type information is kept per PLC key.
        /// </summary>
        private PEDictionary<Guid, IDictionary<string, TypeInfoContainer>> m_TypeGuidPlcHtTypeInfoHt =
            new PEDictionary<Guid, IDictionary<string, TypeInfoContainer>>(); 

        private PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>
            m_VersionGuidExternalInternalElementNodeListHt =
                new PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>();

        private PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>
            m_VersionGuidDerivesToVersionTypeGuidHt = new PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>();

        private IDictionary<string, IDictionary<string, Guid>>
            m_PLangNameHtVersionGuidHt = new PEDictionary<string, IDictionary<string, Guid>>(); 

        private IDictionary<Guid, string> m_LibGuidLatestDisplayVersionHt =
            new PEDictionary<Guid, string>();

        private IDictionary<Guid, bool> m_LibGuidSwitchMinorHt =
            new PEDictionary<Guid, bool>();

        /// <summary>
        /// Per library guid, PLC and language level, the latest major and minor version is kept.
        /// </summary>
        private IDictionary<Guid, IDictionary<string, IDictionary<long, LibMajorMinorVersion>>>
            m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt =
                new PEDictionary<Guid, IDictionary<string, IDictionary<long, LibMajorMinorVersion>>>();

        private IDictionary<Guid, IDictionary<int, List<LibVersionInfoContainer>>>
            m_LibGuidHtMajorVersionMinorVersionHt =
                new PEDictionary<Guid, IDictionary<int, List<LibVersionInfoContainer>>>();

        private IWorkingContext m_WorkingContext;
        private Siemens.Automation.Basics.WorkingContextEnvironment m_WorkingEnvironment;
        private string m_WorkingApplicationId;
        private string m_DefaultResourceID;
        private IDictionary<string, string> m_PrivateCompilerDict;
        private bool m_IsLibraryScope;


        private int m_EsMajorVersion;
        private int m_EsMinorVersion;
        private int m_EsSpVersion;
        private readonly bool m_Unprofiled;

        //Cached value of all major and minor versions of a library
        private PEDictionary<Guid, IDictionary<int, List<int>>>
            m_LibGuidHtMajorVersionMinorVersion;

        //Reference to the sysLibResourceManager to delegate system function and type requests to the sysLib
        private ISysLibResourceManagerPrivate m_SysLibResourceManager;

        //Reference to the service for active instruction profiles
        private IInstructionProfileService m_InstructionProfileService;

        //Cached value of all currently active instruction profiles
        private IDictionary<string, IInstructionElement> m_ActiveInstructionProfiles;

        //Reference to the service for service pack compatibility version strategy.
        private IProjectCompatibilityServiceEvents m_ServicePackProjectCompatibilityServiceEvents;

        //Thread that reads PLCLibInfo.xml parallel
        private Task m_BackgroundTaskToReadXml;

        //ManagedThreadId of main thread on which IDlc.PostAttach() is called
        private int m_MainThread;

        #endregion

        #region LcsProjectVersionChanged 

        /// <summary>
        ///   Event for ProjectVersionChange.
        /// </summary>
        public event EventHandler<LcsProjectVersionChangedEventArgs> ProjectVersionChanged;

        /// <summary>
        ///   Fires the event for project version change.
        /// </summary>
        /// <param name="currentVersion"> Current version of hwobject. </param>
        private void FireProjectVersionChanged(Version currentVersion)
        {
            ProjectVersionChanged?.Invoke(this, new LcsProjectVersionChangedEventArgs(currentVersion));
        }

        /// <summary>
        ///   Called if project version changed.
        /// </summary>
        /// <param name="sender"> Sender (the service). </param>
        /// <param name="e"> args. </param>
        private void OnProjectVersionChanged(object sender, ProjectVersionChangedEventArgs e)
        {
            Version currentProjectVersion = e.CurrentProjectVersion;
            // Only major, minor and Build (the service pack) are compared. A change in Revision
            // alone does not cause a reload.
            if(currentProjectVersion.Major != m_EsMajorVersion
               || currentProjectVersion.Minor != m_EsMinorVersion
               || currentProjectVersion.Build != m_EsSpVersion)
            {
                m_EsMajorVersion = currentProjectVersion.Major;
                m_EsMinorVersion = currentProjectVersion.Minor;
                m_EsSpVersion = currentProjectVersion.Build;

                //Reload the whole content
                //This is necessary since library versions will exist with different compatibilities.
                ReloadLibraryContent(null);

                //Fire own event
                FireProjectVersionChanged(currentProjectVersion);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the LcsResourceManager class.
        /// </summary>
        /// <param name="workingContext">Working context to be used.</param>
        public LcsResourceManager(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new System.ArgumentNullException("workingContext");
            }

            WorkingContext = workingContext;
            // The test application id is let through in any scope. Every other caller must be in
            // the 'Library' scope.
            if (!IsLibraryScope && m_WorkingApplicationId != "NUnitTest")
            {
                throw new BlockLogicException("WorkingContext.Scope: '" + workingContext.Scope + "' is not 'Library'. This method is only allowed while library creation!");
            }
            RetrieveEsVersionAndRegisterForChanges();
        }

        /// <summary>
        ///   Read the EngineeringSystemVersion from ProjectVersionConstants and register to
        ///   changes
        /// </summary>
        private void RetrieveEsVersionAndRegisterForChanges()
        {
            //This is an exception for the SimTools LifeList in which the version doesn't matter.
            //The scope LifeList could be changed into "LibraryWithoutVersion".
            string scope = WorkingContext.Scope; 
            if(scope == "LifeList" || scope == "CardReader" 
                || scope == "OnlineProject" || m_WorkingApplicationId == "MergeSysLib")
            {
                // Max values for all three parts mark these scopes as independent of the version.
                // No handler is registered for them, so the content is never reloaded on a version
                // change.
                m_EsMajorVersion = Int32.MaxValue;
                m_EsMinorVersion = Int32.MaxValue;
                m_EsSpVersion = Int32.MaxValue;
                return;
            }

            //Get the engineering system version
            Version v = ProjectVersionConstants.Current;
            m_EsMajorVersion = v.Major;
            m_EsMinorVersion = v.Minor;
            m_EsSpVersion = v.Build;

            //Register for project version change
            if(m_ServicePackProjectCompatibilityServiceEvents == null)
            {
                // Registers only once per instance. Calling this again from PostAttach or
                // Initialize does not add a second handler.
                m_ServicePackProjectCompatibilityServiceEvents = (IProjectCompatibilityServiceEvents)WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ReleaseManagement.ServicePackProjectCompatibilityService", true);
                m_ServicePackProjectCompatibilityServiceEvents.ProjectVersionChanged += 
                    new EventHandler<ProjectVersionChangedEventArgs>(OnProjectVersionChanged);
            }
        }

        private void Initialize(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            RetrieveEsVersionAndRegisterForChanges();
            //Read PLClibInfo.xml of all libraries to resource manager
            ReadXml(null);
        }

        /// <summary>
        /// Initializes a new instance of the LcsResourceManager class and reads the library content.
        /// </summary>
        /// <param name="workingContext">Working context to be used.</param>
        /// <param name="unprofiled">True if instruction profiles are ignored.</param>
        public LcsResourceManager(IWorkingContext workingContext, bool unprofiled)
        {
            m_Unprofiled = unprofiled;
            Initialize(workingContext);
        }

        /// <summary>
        /// Initializes a new instance of the LcsResourceManager class without a working context.
        /// <remarks>If you try to use LCSResourceManager outside of BLs you must not use this constructor, use IDlcManager.</remarks>
        /// </summary>
        public LcsResourceManager()
        {
        }

        internal bool IsLibraryScope
        {
            private get
            {
                return m_IsLibraryScope;
            }
            set
            {
                m_IsLibraryScope = value;
            }
        }

        internal IWorkingContext WorkingContext
        {
            private get
            {
                return m_WorkingContext;
            }
            set
            {
                m_WorkingContext = value;
                // Setting the context also derives the scope flag, environment and application id.
                // A null value throws a NullReferenceException here, before any field after
                // m_WorkingContext is set.
                IsLibraryScope = value.Scope == "Library";
                m_WorkingEnvironment = value.WorkingContextEnvironment;
                m_WorkingApplicationId = (string)value.ApplicationId;
            }
        }

        #region IDlc

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        void IDlc.PostAttach()
        {
            RetrieveEsVersionAndRegisterForChanges();
            m_InstructionProfileService = ((IWorkingContextDlcFacade)WorkingContextExtensionFacade.Instance).LoadDlc<IInstructionProfileService>(WorkingContext, "Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService");
            // A null result from the service is replaced by a shared null object, so the read can
            // use the profiles without checking for null.
            m_ActiveInstructionProfiles = m_InstructionProfileService.GetActiveInstructionProfiles() ?? s_ActiveInstructionProfilesNullObject;

            //Read PLClibInfo.xml of all libraries in the background
            m_MainThread = Thread.CurrentThread.ManagedThreadId;
            // The content is read on a worker thread so PostAttach returns at once. Every method
            // that touches the tables must first call WaitForReadFinished, or it can see
            // half-filled dictionaries. The worker is a thread of its own: a pool task not yet
            // started would be run inline by the main thread's Wait, and the read's own calls to
            // WaitForReadFinished would then wait for the read itself.
            m_BackgroundTaskToReadXml = Task.Factory.StartNew(() => ReadXml(null), TaskCreationOptions.LongRunning);

            m_SysLibResourceManager = ((IWorkingContextDlcFacade)WorkingContextExtensionFacade.Instance).LoadDlc<ISysLibResourceManagerPrivate>(WorkingContext, "Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            // During library generation the attach blocks until the content is fully read.
            if (ApplicationContext<PlcLibraryGeneration>.IsRunning)
            {
                WaitForReadFinished();
            }
        }

        /// <summary>
        /// Waits on the main thread until the background reading of the library content is done.
        /// </summary>
        private void WaitForReadFinished()
        {
            if (m_BackgroundTaskToReadXml == null)
            {
                return;
            }
            // Only the thread that ran PostAttach waits for the read here. A call from any other
            // thread returns at once without blocking, so that caller gets no guarantee the read
            // has finished.
            if (m_MainThread != Thread.CurrentThread.ManagedThreadId)
            {
                return;
            }
            // Wait rethrows a failure of the background read as an AggregateException on the main
            // thread. The fields below are reset only after the wait succeeds.
            m_BackgroundTaskToReadXml.Wait();
            m_BackgroundTaskToReadXml = null;
            m_MainThread = 0;
            // The cached profiles are only needed while the background read runs. They are
            // released once it is done.
            m_ActiveInstructionProfiles = null;
        }

        void IDlc.PreDetach()
        {
        }

        void IDlc.Detach()
        {
            Unload();
        }

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Returns null, so this component offers no clone for another working context.
            return null;
        }

        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return default(PreDetachResults);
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

        #endregion

        /// <summary>
        /// Reads the image resources, the private compiler settings and the library content.
        /// </summary>
        /// <param name="file">Content file to read; if null all content files of the installation are read.</param>
        private void ReadXml(string file)
        {
            // Cuts the last five characters off the meta directory to get the installation root;
            // with no length check, a shorter path makes Substring throw
            // ArgumentOutOfRangeException.
            string installDirectory = PlatformEnvironment.MetaDirectory.Substring(0, PlatformEnvironment.MetaDirectory.Length - 5);
            Read_ImageResource_XML();
            ReadPrivateCompilerXML();

            var libraryVersions = new PEDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>>();
            if (file == null)
            {
                string combiningDirectory = string.Format("{0}Lib\\Combining", installDirectory);
                if (new DirectoryInfo(combiningDirectory).Exists)
                {
                    foreach (string contentFile in Directory.GetFiles(combiningDirectory, "content.xml"))
                    {
                        Read_Content_XML(contentFile, libraryVersions);
                    }
                }
            }
            else
            {
                Read_Content_XML(file, libraryVersions);
            }

            // Versions collected from all content files are hashed together after every file has
            // been read. This lets entries of one library that are spread over several files be
            // combined.
            HashVersions(libraryVersions);
            // Packing is done only after a full read. Reading a single file leaves the containers
            // as they are.
            if (file == null)
            {
                OptimizeMemoryPacking();
            }
        }

        /// <summary>
        /// Replaces every PLC container by a compacted copy.
        /// </summary>
        private void OptimizeMemoryPacking()
        {
            // The keys are copied to an array first, because assigning to the dictionary while
            // enumerating its Keys would invalidate the enumerator.
            string[] plcKeys = GenericCollectionExtensions.ToArray(m_PlcContainer.Keys);
            foreach (string plcKey in plcKeys)
            {
                m_PlcContainer[plcKey] = new PlcInfoContainer(m_PlcContainer[plcKey]);
            }
        }

        /// <summary>
        /// Clears the library content; on shutdown all tables are released.
        /// </summary>
        private void ResetLibraryContent(bool shutdown)
        {
            // Waits first so the background read cannot fill tables that are being replaced or set
            // to null here.
            WaitForReadFinished();
            if (shutdown)
            {
                // On shutdown every table is set to null, not emptied. Any later lookup on this
                // instance throws a NullReferenceException.
                m_PlcContainer = null;
                m_InternalPaletteNodeList = null;
                m_ImageResourceDict = null;
                m_PlcDefaultNsNameHtTypeGuidHt = null;
                m_PlcFailsafeNsNameHtTypeGuidHt = null;
                m_PlcDefaultNsClassicNameHtTypeGuidHt = null;
                m_PlcFailsafeNsClassicNameHtTypeGuidHt = null;
                m_PlcDefaultNsDuplicateClassicNameHtTypeGuidHt = null;
                m_PlcFailsafeNsDuplicateClassicNameHtTypeGuidHt = null;
                m_VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt = null;
                m_VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt = null;
                m_VersionGuidCommonLibInfoInternalElementNodeHt = null;
                m_VersionGuidDerivesToVersionTypeGuidHt = null;
                m_PLangNameHtVersionGuidHt = null;
                m_TypeGuidPlcHtTypeInfoHt = null;
                m_LibGuidLatestDisplayVersionHt = null;
                m_LibGuidHtMajorVersionMinorVersionHt = null;
                m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt = null;
                m_LibGuidSwitchMinorHt = null;
                m_VersionGuidExternalInternalElementNodeListHt = null;
            }
            else
            {
                m_PlcContainer = new PEDictionary<string, PlcInfoContainer>();
                m_InternalPaletteNodeList = new List<InternalNode>();
                m_ImageResourceDict = new PEDictionary<string, LCSImageResource>();
                m_PlcDefaultNsNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, Guid>>();
                m_PlcFailsafeNsNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, Guid>>();
                m_PlcDefaultNsClassicNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, Guid>>();
                m_PlcFailsafeNsClassicNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, Guid>>();
                m_PlcDefaultNsDuplicateClassicNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, List<Guid>>>();
                m_PlcFailsafeNsDuplicateClassicNameHtTypeGuidHt = new PEDictionary<string, IDictionary<string, List<Guid>>>();
                m_VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt = new PEDictionary<Guid, IDictionary<string, InternalElementPart>>();
                m_VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt = new PEDictionary<Guid, IDictionary<string, InternalElementPLCSpezifica>>();
                m_VersionGuidCommonLibInfoInternalElementNodeHt = new PEDictionary<Guid, InternalElementNode>();
                m_VersionGuidDerivesToVersionTypeGuidHt = new PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>();
                m_PLangNameHtVersionGuidHt = new PEDictionary<string, IDictionary<string, Guid>>();
                m_TypeGuidPlcHtTypeInfoHt = new PEDictionary<Guid, IDictionary<string, TypeInfoContainer>>();
                m_LibGuidLatestDisplayVersionHt = new PEDictionary<Guid, string>();
                m_LibGuidHtMajorVersionMinorVersionHt = new PEDictionary<Guid, IDictionary<int, List<LibVersionInfoContainer>>>();
                m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt = new PEDictionary<Guid, IDictionary<string, IDictionary<long, LibMajorMinorVersion>>>();
                m_LibGuidSwitchMinorHt = new PEDictionary<Guid, bool>();
                m_VersionGuidExternalInternalElementNodeListHt = new PEDictionary<PlcLibElementVersionId, List<InternalElementNode>>();
            }
            // These two caches are cleared in both cases because they are derived from the tables
            // and must be rebuilt after a reload.
            m_LibGuidHtMajorVersionMinorVersion = null;
            m_DefaultResourceID = null;
        }

        /// <summary>
        /// Method to reload the content of the resource manager.
        /// </summary>
        internal void ReloadLibraryContent(string file)
        {
            // The reset waits for any background read and then creates new empty tables, so the
            // reload does not mix in old entries.
            ResetLibraryContent(false);
            ReadXml(file);
        }

        public ICoreObject GetOBCoreObjectFromLib(int number, bool classic)
        {
            return m_SysLibResourceManager.GetOBCoreObjectFromLib(number, classic);
        }

        public ICoreObject[] GetTypeCoreObjectCollFromLib(PlcLibraryPartInformation partInfo)
        {
            return m_SysLibResourceManager.GetTypeCoreObjectCollFromLib(partInfo);
        }

        /// <summary>
        /// Writes an element whose text holds the keys of the dictionary separated by blanks;
        /// a positive value is appended to its key with a dot.
        /// </summary>
        private static void WriteContentElementDict(XmlTextWriter writer, string startElement, Dictionary<string, string> stringDict)
        {
            if (stringDict == null)
            {
                return;
            }

            StringBuilder content = null;
            writer.WriteStartElement(startElement);
            foreach (KeyValuePair<string, string> entry in stringDict)
            {
                string item = entry.Key;
                // Values must be integer strings, or int.Parse throws. A value of zero or less
                // writes the bare key, for example "A"/"0" gives "A" and "B"/"3" gives "B.3".
                if (int.Parse(entry.Value) > 0)
                {
                    item = item + "." + entry.Value;
                }

                if (content == null)
                {
                    content = new StringBuilder(item);
                }
                else
                {
                    content.Append(" ").Append(item);
                }
            }
            // An empty dictionary throws here after WriteStartElement has already run, which
            // leaves the writer with an open element. A null dictionary writes nothing.
            if (content == null)
            {
                throw new BlockLogicException("Error occured building the string!");
            }
            writer.WriteString(content.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an element whose text holds the given strings separated by blanks.
        /// </summary>
        private static void WriteContentElementList(XmlTextWriter writer, string startElement, string[] stringList)
        {
            if (stringList == null)
            {
                return;
            }

            StringBuilder content = null;
            writer.WriteStartElement(startElement);
            foreach (string item in stringList)
            {
                if (content == null)
                {
                    content = new StringBuilder(item);
                }
                else
                {
                    content.Append(" ").Append(item);
                }
            }
            // An empty array throws here the same way as in WriteContentElementDict, while a null
            // array writes nothing. For example, {"a","b"} is written as "a b".
            if (content == null)
            {
                throw new BlockLogicException("Error occured building the string!");
            }
            writer.WriteString(content.ToString());
            writer.WriteEndElement();
        }
    }
}
