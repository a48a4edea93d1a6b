// Stand-in: the outside SCL front end's parse-tree nodes (a linked tree of tokens and constructs) and their factory.
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    /// <summary>A node of the parse tree: linked to its parent, first child and both siblings.</summary>
    public partial class SCLNode : ISCLNode, IVisitable, IDisposable
    {
        static int s_NextUId;
        SCLNode m_Parent, m_FirstChild, m_Next, m_Prev;

        public SCLNode(SCLNodeType classType)
        {
            ClassType = classType;
            UId = ++s_NextUId;
        }

        public SCLNodeType ClassType { get; set; }
        public SCL_SYNTAXINFOTYPE SI { get; set; }
        public int UId { get; }
        string m_Text;
        /// <summary>The node's text; a token node's text is its base text.</summary>
        public string Text { get => m_Text ?? TEBase; set => m_Text = value; }
        public string TEBase { get; set; }
        public ISymbol Symbol { get; set; }
        public bool HasError { get; set; }
        public bool HasSemanticError { get; set; }
        public bool HasSemanticWarning { get; set; }
        public bool IsSpecifiedConst { get; set; }
        /// <summary>Line of the source the node starts on (1-based).</summary>
        public int Line { get; set; }

        public ISCLNode Parent => m_Parent;
        public ISCLNode FirstChild => m_FirstChild;
        public ISCLNode NextSib => m_Next;
        public ISCLNode PrevSib => m_Prev;

        public ISCLNode LastChild
        {
            get
            {
                SCLNode n = m_FirstChild;
                while (n != null && n.m_Next != null) n = n.m_Next;
                return n;
            }
        }

        public int NoOfBranches
        {
            get
            {
                int count = 0;
                for (SCLNode n = m_FirstChild; n != null; n = n.m_Next) count++;
                return count;
            }
        }

        public int Index
        {
            get
            {
                int i = 0;
                for (SCLNode n = m_Prev; n != null; n = n.m_Prev) i++;
                return i;
            }
        }

        public string DeepText
        {
            get
            {
                var sb = new StringBuilder(TEBase ?? Text ?? string.Empty);
                for (SCLNode n = m_FirstChild; n != null; n = n.m_Next) sb.Append(n.DeepText);
                return sb.ToString();
            }
        }

        public string XML
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append('<').Append(GetType().Name).Append(" type=\"").Append(ClassType).Append("\" si=\"").Append(SI).Append('"');
                string text = TEBase ?? Text;
                if (text != null) sb.Append(" text=\"").Append(SecurityElement.Escape(text)).Append('"');
                sb.Append('>');
                for (SCLNode n = m_FirstChild; n != null; n = n.m_Next) sb.Append(n.XML);
                return sb.Append("</").Append(GetType().Name).Append('>').ToString();
            }
        }

        public ISCLNode GetChild(int index)
        {
            SCLNode n = m_FirstChild;
            for (int i = 0; n != null && i < index; i++) n = n.m_Next;
            return index < 0 ? null : n;
        }

        public ISCLNode Cut()
        {
            return CutSiblings(this);
        }

        /// <summary>Unlinks this node up to <paramref name="last"/> (null: to the end) as one sibling chain.</summary>
        public ISCLNode CutSiblings(ISCLNode last)
        {
            SCLNode end = (SCLNode)last;
            if (end == null)
            {
                end = this;
                while (end.m_Next != null) end = end.m_Next;
            }
            SCLNode before = m_Prev, after = end.m_Next;
            if (before != null) before.m_Next = after;
            else if (m_Parent != null) m_Parent.m_FirstChild = after;
            if (after != null) after.m_Prev = before;
            for (SCLNode n = this; n != null; n = n == end ? null : n.m_Next) n.m_Parent = null;
            m_Prev = null;
            end.m_Next = null;
            return this;
        }

        public void AddChild(ISCLNode child)
        {
            SCLNode chain = (SCLNode)child;
            if (chain == null) return;
            SCLNode last = (SCLNode)LastChild;
            if (last == null) LinkChain(chain, null, null);
            else LinkChain(chain, last, null);
        }

        public void InsertAfter(ISCLNode node)
        {
            m_Parent.LinkChain((SCLNode)node, this, m_Next);
        }

        public void InsertBefore(ISCLNode node)
        {
            m_Parent.LinkChain((SCLNode)node, m_Prev, this);
        }

        public void InsertChild(int index, ISCLNode child)
        {
            SCLNode at = (SCLNode)GetChild(index);
            if (at == null) AddChild(child);
            else at.InsertBefore(child);
        }

        void LinkChain(SCLNode head, SCLNode before, SCLNode after)
        {
            SCLNode tail = head;
            for (SCLNode n = head; n != null; n = n.m_Next)
            {
                n.m_Parent = this;
                tail = n;
            }
            head.m_Prev = before;
            if (before != null) before.m_Next = head;
            else m_FirstChild = head;
            tail.m_Next = after;
            if (after != null) after.m_Prev = tail;
        }

        /// <summary>This node or the first sibling after it of the kind.</summary>
        public ISCLNode GetNextSibOf(SCLNodeType type)
        {
            for (SCLNode n = this; n != null; n = n.m_Next)
                if (n.ClassType == type) return n;
            return null;
        }

        /// <summary>This node or the nearest sibling before it of the kind.</summary>
        public ISCLNode GetPrevSibOf(SCLNodeType type)
        {
            for (SCLNode n = this; n != null; n = n.m_Prev)
                if (n.ClassType == type) return n;
            return null;
        }

        public void DoVisit(IVisitor visitor)
        {
            visitor.Visit(this);
        }

        public void Dispose()
        {
            Symbol = null;
        }

        public override string ToString()
        {
            return GetType().Name + " " + ClassType + " " + SI + " '" + DeepText + "'";
        }
    }

    public partial class SCLBaseNode : SCLNode, ISCLBaseNode, ISCLFoldBase
    {
        public SCLBaseNode(SCLNodeType classType) : base(classType) { }
    }

    public partial class SCLExpression : SCLBaseNode, ISCLExpression
    {
        public SCLExpression(SCLNodeType classType) : base(classType) { }
        /// <summary>Undefined until the semantic checks type the expression.</summary>
        public ISplType SplType { get; set; } = TypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef;
        public ISplType OperationResultSplType { get; set; } = TypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef;
    }

    public partial class SCLIdent : SCLExpression, ISCLIdent
    {
        public SCLIdent(SCLNodeType classType) : base(classType) { }
        public int SymbolId => Symbol?.SymbolID ?? 0;
    }

    public partial class SCLConst : SCLIdent, ISCLConst
    {
        public SCLConst(SCLNodeType classType) : base(classType) { }
    }

    public partial class SCLSymPa : SCLIdent, ISCLSymPa
    {
        public SCLSymPa(SCLNodeType classType) : base(classType) { }
        public int ONr { get; set; }
        public bool Visible { get; set; } = true;

        /// <summary>Moves the chain first..last to just after this node.</summary>
        public void MoveAfterWithoutDetach(ISCLNode first, ISCLNode last)
        {
            ISCLNode chain = first.CutSiblings(last);
            InsertAfter(chain);
        }
    }

    public partial class SCLBiVa : SCLExpression, ISCLBiVa
    {
        public SCLBiVa(SCLNodeType classType) : base(classType) { }
        public int ONr { get; set; }
    }

    public partial class SCLParam : SCLBaseNode, ISCLParam
    {
        public SCLParam(SCLNodeType classType) : base(classType) { }
        public bool Visible { get; set; } = true;
    }

    public partial class SCLStatement : SCLBaseNode, ISCLStatement
    {
        public SCLStatement(SCLNodeType classType) : base(classType) { }
    }

    public partial class SCLLabel : SCLBaseNode
    {
        public SCLLabel(SCLNodeType classType) : base(classType) { }
    }

    /// <summary>A token without construct: blanks, new lines, comments, keywords.</summary>
    public partial class SCLBlank : SCLNode, ISCLBlank
    {
        public SCLBlank(SCLNodeType classType) : base(classType) { }
        /// <summary>The number of blanks a blank node stands for; it has no text of its own.</summary>
        public int Blanks { get; set; }
    }

    public partial class PLLMessage : IPLLMessage
    {
        public PLLMessage(string message, ISCLNode node, object[] additionalText, MessageSeverity severity)
        {
            Text = message;
            UId = node?.UId ?? 0;
            m_AdditionalText = additionalText;
            Severity = severity;
        }

        public PLLMessage(IMessageCell cell, int uid, MessageSeverity severity)
        {
            Text = cell?.ToString();
            UId = uid;
            Severity = severity;
        }

        readonly object[] m_AdditionalText;
        public string Text { get; }
        public int UId { get; }
        public MessageId MessageId { get; set; }
        public MessageSeverity Severity { get; }
        public object[] GetAdditionalText() => m_AdditionalText ?? new object[0];
        public override string ToString() => Text;
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.SCLTree
{
    public partial class SCLSub : SCLBaseNode
    {
        public SCLSub(SCLNodeType classType) : base(classType) { }
    }

    public partial class SCLFctCall : SCLExpression
    {
        public SCLFctCall(SCLNodeType classType) : base(classType) { }
    }

    public partial class SCLInstCall : SCLExpression
    {
        public SCLInstCall(SCLNodeType classType) : base(classType) { }
    }
}
