// Stand-in for the engineering host (part 011): objects of a named model type, the business logic and working context a core object hands out, DLC members of the command processor, and the feedback service (messages kept in a list, questions answered as the host's user set them).
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        private static int s_NextTypeId = 0x7A110000;

        /// <summary>A new object of the model type of that full name (the type gets an id of its own the first time).</summary>
        public ICoreObject CreateObjectOfType(string typeName, ICoreObject parent)
        {
            int id;
            lock (ModelRegistry.TypeNames)
            {
                id = ModelRegistry.TypeNames.Where(t => t.Value == typeName).Select(t => t.Key).DefaultIfEmpty(0).First();
                if (id == 0)
                {
                    id = ++s_NextTypeId;
                    ModelRegistry.TypeNames[id] = typeName;
                }
            }
            return CreateObject(new TypeId(id), parent);
        }

        /// <summary>The object of an id (null when the project holds none).</summary>
        public ICoreObject LookupInstance(ObjectId objectId)
        {
            StandInCoreObject found = Objects.FirstOrDefault(o => !o.IsDeleted && o.HasId(objectId));
            return found != null ? found.Proxy : null;
        }
    }

    public sealed partial class StandInCoreObject : IWorkingContextProvider
    {
        /// <summary>The working context of the project the object belongs to.</summary>
        public IWorkingContext WorkingContext { get { return GetWorkingContext(); } }

        private ObjectId m_Id;

        /// <summary>The object's id in its project.</summary>
        public ObjectId Id { get { return m_Id ?? (m_Id = new ObjectId()); } }

        internal bool HasId(ObjectId objectId) { return m_Id != null && ReferenceEquals(m_Id, objectId); }

        /// <summary>The business logic objects registered on the object, by cookie.</summary>
        public IEnumerable<object> GetBusinessLogicObjects() { return BusinessLogic.Values.ToList(); }
    }
}

namespace Siemens.Automation.CommonServices
{
    /// <summary>One message the feedback service got: its category, id, how it was to be shown and how the user answered.</summary>
    public sealed partial class StandInMessage
    {
        public string Category { get; set; }
        public string MessageId { get; set; }
        public DisplayStrategy Strategy { get; set; }
        public ConfirmationResult ConfirmationResult { get; set; }
        public object Text { get { return Category + "." + MessageId; } }
        public override string ToString() { return Text + " (" + Strategy + ")"; }
    }

    /// <summary>The host's feedback service: a default context that keeps each message; questions get the answer the user gave for their id (else Yes).</summary>
    public sealed partial class StandInFeedbackService
    {
        public readonly List<StandInMessage> Messages = new List<StandInMessage>();
        public readonly Dictionary<string, ConfirmationResult> Answers = new Dictionary<string, ConfirmationResult>();
        private readonly IFeedbackContext m_DefaultContext;

        public StandInFeedbackService()
        {
            m_DefaultContext = Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IFeedbackContext>(new Context(this));
        }

        public IFeedbackContext DefaultContext { get { return m_DefaultContext; } set { } }

        public bool AddToMessageList { get; private set; }

        public bool Attach(IWorkingContext workingContext) { return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }
        public IDlc Clone(IWorkingContext workingContext) { return null; }
        public PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }
        public string ClassName { get { return "Siemens.Automation.CommonServices.FeedbackService"; } }

        /// <summary>The service as the DLC manager hands it out.</summary>
        public IDlc AsDlc() { return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IDlc>(this, typeof(IFeedbackService)); }

        /// <summary>A context of its own for a part of the program (its messages go to the same list).</summary>
        public Siemens.Welrator.HwConfiguration.Basics.Meta.IFeedbackServiceContext CreateFeedbackContext(string name)
        {
            return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Meta.IFeedbackServiceContext>(new Context(this));
        }

        private IMessageCell Add(string category, string id, DisplayStrategy strategy)
        {
            ConfirmationResult answer;
            var message = new StandInMessage { Category = category, MessageId = id, Strategy = strategy, ConfirmationResult = Answers.TryGetValue(id, out answer) ? answer : ConfirmationResult.Yes };
            Messages.Add(message);
            return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IMessageCell>(message);
        }

        private sealed partial class Context
        {
            private readonly StandInFeedbackService m_Service;
            public Context(StandInFeedbackService service) { m_Service = service; }

            public IMessageCell Log(string category, string id, DisplayStrategy strategy) { return m_Service.Add(category, id, strategy); }
            public IMessageCell Log(string category, string id, DisplayStrategy strategy, MessageCellParameters parameters) { return m_Service.Add(category, id, strategy); }
            public IMessageCell Log(string category, string id, DisplayStrategy strategy, MessageCellParameters parameters, object owner, IMessageCell parent) { return m_Service.Add(category, id, strategy); }
            public void SetShallAddToMessageList(bool add) { m_Service.AddToMessageList = add; }
            public void SetTitle(string title, Type resourceType, object arguments) { }
            public MultiLanguageString TitleMultiLanguageString { get; set; }
        }
    }
}

namespace Siemens.Automation.UI.Controls
{
    /// <summary>The host's standard theme of its controls (the colours they are painted in).</summary>
    public static class StandardTheme
    {
        public static readonly ITheme Theme = Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<ITheme>(new Colors());

        private sealed class Colors
        {
            public IColor Color { get { return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IColor>(this); } }
            public System.Drawing.Color White { get { return System.Drawing.Color.White; } }
            public System.Drawing.Color Error { get { return System.Drawing.Color.MistyRose; } }
            public System.Drawing.Color Dialog { get { return System.Drawing.SystemColors.Control; } }
            public System.Drawing.Color DialogDark { get { return System.Drawing.SystemColors.ControlDark; } }
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>Gives the object an attribute set of the type that the model's business logic answers.</summary>
        public void SetAttributeSet(Type type, IAttributeSet set) { m_Sets[type] = set; }

        /// <summary>Whether the object may not be changed (a write-protected project); false until set.</summary>
        public bool IsReadOnly { get; set; }
    }
}
