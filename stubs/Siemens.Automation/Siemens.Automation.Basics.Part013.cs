// Stand-in for the engineering host framework (Siemens.Automation.Basics): only the members the parts call.
namespace Siemens.Automation.Basics
{
    public partial class CommandResult
    {
        public global::Siemens.Automation.Basics.CommandReturnCodes ReturnCode { get; set; }
        public dynamic ReturnValue { get; set; }
    }

    public partial class DlcManagerException : System.Exception
    {
        public DlcManagerException(string arg0) { }
    }

    public partial interface ICommand
    {
        global::Siemens.Automation.Basics.IWorkingContext WorkingContext { get; set; }
        global::Siemens.Automation.Basics.NameObjectCollection Arguments { get; set; }
        object ContextObject { get; set; }
    }

    public partial interface ICommandProcessor
    {
        global::Siemens.Automation.Basics.ICommand CreateCommand(string arg0);
        global::Siemens.Automation.Basics.ICommand Execute(global::Siemens.Automation.Basics.ICommand command);
        event System.EventHandler<global::Siemens.Automation.CommonServices.CommandCancelEventArgs> Executed;
        bool IsCommandBeingExecuted { get; set; }
    }

    public partial interface ICommandTarget
    {
        global::Siemens.Automation.Basics.CommandResult Execute(global::Siemens.Automation.Basics.ICommand command);
    }

    public partial interface IDlc
    {
        global::Siemens.Automation.Basics.PreDetachResults CanUnload { get; }
        string ClassName { get; }
        void PreDetach();
        void Detach();
        global::Siemens.Automation.Basics.IDlc Clone(global::Siemens.Automation.Basics.IWorkingContext workingContext);
        bool Attach(global::Siemens.Automation.Basics.IWorkingContext workingContext);
        void PostAttach();
        global::Siemens.Automation.Basics.IWorkingContext WorkingContext { get; }
    }

    public partial interface IDlcManager
    {
        global::Siemens.Automation.Basics.IDlc Load(string arg0);
    }

    public partial class ImageResource
    {
        public ImageResource(global::System.Type instructionProfileResourcesType, string arg1) { }
    }

    public partial interface IWorkingContext
    {
        global::Siemens.Automation.Basics.IDlcManager DlcManager { get; }
        T GetCommonService<T>();
        global::Siemens.Automation.Basics.IDlcResolver DlcResolver { get; }
        string Scope { get; }
        event System.EventHandler WorkingContextClosingEvent;
        global::Siemens.Automation.ObjectFrame.ICorePersistence GetCorePersistence();
        global::Siemens.Automation.Basics.WorkingContextEnvironment WorkingContextEnvironment { get; }
        string ApplicationId { get; }
        T LoadDlc<T>(string arg0);
        void Close();
    }

    public partial class MultiLanguageString
    {
        /// <summary>A plain text (not from resources).</summary>
        public MultiLanguageString(string text) : this(text, true) { }
        public MultiLanguageString(string dBDefaultNameResID, string stringResourceAssembly, string stringResourceName) : this(dBDefaultNameResID, true) { }
        public bool IsValid { get; set; }
        public MultiLanguageString(string arg0, string arg1, string arg2, string currentProjectDisplayVersion, object arg4) : this(arg0, true) { }
    }

    public partial class NameObjectCollection
    {
        /// <summary>Whether any value is stored.</summary>
        public bool HasKeys { get { return Count > 0; } }
    }

}
