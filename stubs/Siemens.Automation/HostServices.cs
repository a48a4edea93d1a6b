// Stand-in for the engineering host framework: a command processor that hands commands to the registered command
// targets, its commands, and the project persistence (its queries run on the project's object store).
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.Basics
{
    public partial class Command : ICommand
    {
        public IWorkingContext WorkingContext { get; set; }
        public NameObjectCollection Arguments { get; set; } = new NameObjectCollection();
        public object ContextObject { get; set; }
        public dynamic CommandObjects { get; set; }
        public string CommandID { get; set; }
        public dynamic CommandResult { get; set; }
    }

    /// <summary>Executes a command through the first registered target responsible for it, then tells the listeners.</summary>
    public partial class CommandProcessor : ICommandProcessor
    {
        private readonly List<ICommandTarget> m_Targets = new List<ICommandTarget>();
        private readonly IWorkingContext m_WorkingContext;

        public CommandProcessor(IWorkingContext workingContext) { m_WorkingContext = workingContext; }

        public event EventHandler<CommandCancelEventArgs> Executed;

        public bool IsCommandBeingExecuted { get; set; }

        public void AddTarget(ICommandTarget target) { m_Targets.Add(target); }

        public ICommand CreateCommand(string commandId) { return CreateCommand(commandId, null, new NameObjectCollection()); }

        public ICommand CreateCommand(string commandId, object commandObjects) { return CreateCommand(commandId, commandObjects, new NameObjectCollection()); }

        public ICommand CreateCommand(string commandId, object commandObjects, NameObjectCollection arguments)
        {
            return new Command { CommandID = commandId, CommandObjects = commandObjects, Arguments = arguments ?? new NameObjectCollection(), WorkingContext = m_WorkingContext };
        }

        public ICommand Execute(ICommand command)
        {
            ICommandTarget target = m_Targets.FirstOrDefault(t => t.IsResponsible(command));
            if (target == null) throw new InvalidOperationException("No command target for " + command.CommandID);
            IsCommandBeingExecuted = true;
            try { command.CommandResult = target.Execute(command); }
            finally { IsCommandBeingExecuted = false; }
            Executed?.Invoke(this, new CommandCancelEventArgs());
            return command;
        }

    }
}

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>An open project at the given path: its object store and the queries of its objects by type.</summary>
    public partial class StandInCorePersistence : ICorePersistence, IDlc
    {
        public ICoreContext LibraryContext { get; set; }
        public dynamic ProjectContext { get; set; }
        public bool IsProjectConversionActive { get; set; }
        public dynamic RootObjects { get; set; } = new Siemens.Automation.ObjectFrame.Private.StandInRootObjects();
        public bool IsOpen { get; set; } = true;
        public Meta.IPersistenceMetaInfo Meta { get; set; }
        public dynamic ProjectPath { get; set; }
        public dynamic IsReadOnly { get; set; } = false;
        public Filter.IQueryExpression CreateQuery(string queryStr) { return Siemens.Automation.ObjectFrame.Private.StandInTypesQuery.Create(queryStr); }
        /// <summary>A query of the objects the iterator walks (their references are its result), as the project's store runs it.</summary>
        public dynamic CreateObjectQuery(object resultExpression, object iterator, object arg2, object arg3) { return Siemens.Automation.ObjectFrame.Private.StandInTypesQuery.Create((Siemens.Automation.ObjectFrame.Filter.TypeIterator)iterator); }

        public IWorkingContext WorkingContext { get; private set; }
        bool IDlc.Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return this; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
    }
}

namespace Siemens.Automation.Basics
{
    public partial class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode) { ReturnCode = returnCode; }
    }

    /// <summary>An item the user selected in the project tree, as the host hands it to a command.</summary>
    public sealed partial class StandInSelectionItem
    {
        private readonly ICoreObject m_CoreObject;

        public StandInSelectionItem(ICoreObject coreObject) { m_CoreObject = coreObject; }

        public ICoreObject GetSelectedCoreObject() { return m_CoreObject; }

        public override string ToString() { return m_CoreObject.GetName(); }
    }

    /// <summary>The host's editors: the commands that close them (no editor is open in the stand-in).</summary>
    public sealed partial class StandInEditorCommands : ICommandTarget
    {
        public bool IsResponsible(ICommand command) { return command.CommandID == "Application.CloseAllEditors"; }
        public CommandResult Execute(ICommand command) { return new CommandResult(CommandReturnCodes.Succeeded); }
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI) { return true; }
        public TargetUndoBehavior GetUndoBehavior(ICommand command) { return TargetUndoBehavior.None; }
        public string CreateMacro(ICommand command) { return null; }
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = null;
        }
    }
}

namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public partial interface IProductVersionService
    {
        Version DefaultProjectCompatibilityVersion { get; }
    }

    /// <summary>The product's version service: the compatibility version that new projects get.</summary>
    public sealed partial class StandInProductVersionService : IProductVersionService, IDlc
    {
        public StandInProductVersionService(Version defaultProjectCompatibilityVersion) { DefaultProjectCompatibilityVersion = defaultProjectCompatibilityVersion; }

        public Version DefaultProjectCompatibilityVersion { get; private set; }

        public IWorkingContext WorkingContext { get; private set; }
        bool IDlc.Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return this; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
    }
}

namespace Siemens.Automation.Basics
{
    /// <summary>The command processor as the DLC manager hands it out.</summary>
    public partial class CommandProcessor : IDlc
    {
        bool IDlc.Attach(IWorkingContext workingContext) { return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return this; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
        IWorkingContext IDlc.WorkingContext { get { return m_WorkingContext; } }
    }
}

namespace Siemens.Automation.CommonServices.SettingsService
{
    /// <summary>The settings service as the DLC manager hands it out.</summary>
    public partial class MemorySettingsService : IDlc
    {
        private IWorkingContext m_WorkingContext;
        bool IDlc.Attach(IWorkingContext workingContext) { m_WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { m_WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return this; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
        IWorkingContext IDlc.WorkingContext { get { return m_WorkingContext; } }
    }
}
