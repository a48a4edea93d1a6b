// Stand-in: nested types of the datapoint type library that the engine names.
namespace Siemens.Pvss.Types
{
    public partial class AttributesBase1
    {
        public partial class UpdateBackptr
        {
            public enum eOperation { Add, Remove, Delete, ForceUpdate }
            /// <summary>The values this update writes: the back-pointer text of the target element.</summary>
            public DpVariant[] ToDpVariants()
            {
                var list = new System.Collections.Generic.List<DpVariant>();
                if (m_Args != null && m_Args.Length >= 3 && m_Args[1] is string source)
                    list.Add(new DpVariant(source + ":_general.._string_01", eOperation.Delete.Equals(m_Args[0]) ? string.Empty : System.Convert.ToString(m_Args[2])));
                return list.ToArray();
            }
            public object[] m_Args;
            public UpdateBackptr(params object[] args) { m_Args = args; }
        }
    }
    public partial class CnsTreeNode
    {
        public partial class PartDNA
        {
            public object[] m_Args;
            public PartDNA(params object[] args) { m_Args = args; }
        }
    }
}
