// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): the core context as a DLC (offering further interfaces of the host's core context when asked) with its root objects, and expando attributes of core objects.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        private IWorkingContext m_WorkingContext;

        /// <summary>A core context that the DLC manager attaches like any other DLC.</summary>
        public static IDlc CreateDlc() { return CreateDlc(new System.Type[0]); }

        /// <summary>A core context DLC that also offers the given interfaces of the host's core context (its members are the context's own).</summary>
        public static IDlc CreateDlc(params System.Type[] interfaces)
        {
            var context = new StandInCoreContext();
            context.Proxy = StandInProxy.Create<ICoreContext>(context, new[] { typeof(IDlc) }.Concat(interfaces).ToArray());
            return (IDlc)context.Proxy;
        }

        /// <summary>The objects without a parent.</summary>
        public ICoreObjectCollection RootObjects
        {
            get { return StandInCoreObjectCollection.Create(Objects.Where(o => !o.IsDeleted && o.GetParent() == null).Select(o => o.Proxy)); }
        }

        public ICoreObject CreateRootObject(TypeId typeId) { return CreateObject(typeId, null); }

        public bool Attach(IWorkingContext workingContext) { m_WorkingContext = workingContext; return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { m_WorkingContext = null; }
    }

    public sealed partial class StandInCoreObject
    {
        private readonly Dictionary<string, object> m_Expando = new Dictionary<string, object>();

        public void SetExpandoAttribute(string name, object value) { m_Expando[name] = value; }

        public T GetExpandoAttribute<T>(string name)
        {
            object value;
            return m_Expando.TryGetValue(name, out value) ? (T)value : default(T);
        }
    }
}
