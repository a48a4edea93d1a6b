// Stand-in: the type library's indenting trace formatter (VisitFmt) and the interface of objects that print themselves into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Siemens.Pvss.Types
{
    public partial interface IVisitFmt
    {
        void Visit(VisitFmt vf);
    }

    public partial class VisitFmt
    {
        public StringBuilder Builder { get; private set; }
        public object Tag { get; set; }
        int m_Indent;

        public VisitFmt() : this(false, false) { }
        public VisitFmt(bool a, bool b) { Builder = new StringBuilder(); }
        VisitFmt(StringBuilder sb, int indent) { Builder = sb; m_Indent = indent; }

        public VisitFmt Indent(bool here, int by) { return new VisitFmt(Builder, m_Indent + by); }
        public VisitFmt IndentHere(bool b) { return new VisitFmt(Builder, m_Indent + 2); }
        public void Append(string text) { Builder.Append(text); }
        public void AppendFormat(string format, params object[] args) { Builder.AppendFormat(format, args); }
        public void Newline() { Builder.Append('\n').Append(' ', m_Indent); }
        public void Newline(string format, params object[] args) { Newline(); Builder.AppendFormat(format, args); }
        public void CleanGuide() { }
        public void Visit(string prefix, object o)
        {
            if (prefix != null) Builder.Append(prefix);
            if (o is IVisitFmt v) v.Visit(this); else Builder.Append(o == null ? "null" : o.ToString());
        }
        public void VisitList<T>(string prefix, IEnumerable<T> list, int max) { VisitArray(prefix, list, max); }
        public void VisitArray<T>(string prefix, IEnumerable<T> list, int max)
        {
            if (prefix != null) Builder.Append(prefix);
            if (list == null) { Builder.Append("null"); return; }
            int n = 0;
            foreach (T e in list)
            {
                if (n++ >= max) { Builder.Append(", ..."); break; }
                if (n > 1) Builder.Append(", ");
                Visit(null, e);
            }
        }
        public void VisitArrayEnum<T>(string prefix, System.Collections.Generic.IEnumerable<T> list, int max) { VisitArray(prefix, list, max); }
        public override string ToString() { return Builder.ToString(); }
    }
}
