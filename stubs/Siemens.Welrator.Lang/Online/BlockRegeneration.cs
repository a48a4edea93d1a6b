// Stand-in (part 014, online): the block model a classic block is regenerated into from its uploaded binary: the loadable binary, the block's time stamps and ident manager (also the idents of a block's operands), and a block interface that keeps the online binary it is handed (the sibling dissects it into members).
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.ObjectModel
{
    /// <summary>Regenerates the interface and body of a classic block from its compiled (uploaded) binary.</summary>
    public partial interface IRegenerateClassicBlock
    {
        bool InterfaceNeedsRegeneration();

        bool BodyNeedsRegeneration();

        bool RegenerateInterface();

        bool RegenerateBody(IClassicLoadableBinary loadableBinary);
    }

    /// <summary>The binary of a classic block as uploaded from the PLC: the whole binary and its header.</summary>
    public sealed class StandInLoadableBinary : IClassicLoadableBinary
    {
        public StandInLoadableBinary(byte[] binary, int headerLength)
        {
            Binary = binary;
            Header = new byte[Math.Min(headerLength, binary.Length)];
            Array.Copy(binary, Header, Header.Length);
        }

        public dynamic Binary { get; set; }
        public dynamic Header { get; set; }
    }
}

namespace Siemens.Welrator.Lang.Blocks
{
    public partial class OnlineBinary
    {
        public OnlineBinary(object arg0, object arg1, byte[] data, ulong timeStamp)
        {
            Data = data;
            TimeStamp = timeStamp;
        }

        /// <summary>The binary part handed over.</summary>
        public byte[] Data { get; private set; }

        /// <summary>The time stamp it was made with (ticks).</summary>
        public ulong TimeStamp { get; private set; }
    }

    /// <summary>The interface of an uploaded block: it keeps the online binary it was last handed.</summary>
    public sealed class StandInBlockInterface : IBlockInterfaceOnlineBinary, IBLBlockInterfaceInternal
    {
        public OnlineBinary Dissected { get; private set; }

        public dynamic DissectOnlineBinary(params object[] args)
        {
            Dissected = (OnlineBinary)args[1];
            return null;
        }

        public bool HasRegeneratedInterface(params object[] args) { return Dissected != null; }
    }

    /// <summary>The time stamps of a block; while changes are locked out, the block's content may be rebuilt without touching them.</summary>
    public sealed class StandInLockableTimeStamps
    {
        public DateTime CodeModified { get; set; }
        public DateTime InterfaceModified { get; set; }
        public DateTime StructureModified { get; set; }
        public int Lockouts { get; private set; }

        public IDisposable LockoutChanges()
        {
            Lockouts++;
            return new StandInRelease(() => Lockouts--);
        }
    }

    /// <summary>Ends a lock or registration when disposed.</summary>
    public sealed class StandInRelease : IDisposable
    {
        private Action m_Release;
        public StandInRelease(Action release) { m_Release = release; }
        public void Dispose() { m_Release?.Invoke(); m_Release = null; }
    }

    /// <summary>The ident manager of a block: the registrations made on it, in order, and the idents of its operands by reference id.</summary>
    public sealed class StandInBlockIdentManager : IdentManager.DOLInternal.Workflow.IIdentManager
    {
        public readonly List<string> Registrations = new List<string>();
        private readonly List<IdentManager.DOLExternal.Ident.IIdent> m_Idents = new List<IdentManager.DOLExternal.Ident.IIdent>();
        private readonly Dictionary<string, int> m_RefIds = new Dictionary<string, int>();

        public dynamic WorkingContext { get; set; }

        dynamic IdentManager.DOLInternal.Workflow.IIdentManager.Register(params object[] args) { return Register((IdentManager.DOLExternal.Workflow.IdentManagerRegisterMode)args[0]); }

        /// <summary>The ident of a reference id (null for an unknown one).</summary>
        public IdentManager.DOLExternal.Ident.IIdent Get(object refId)
        {
            int index = Convert.ToInt32(refId) - 1;
            return index >= 0 && index < m_Idents.Count ? m_Idents[index] : null;
        }

        /// <summary>The reference id of an operand as the editors write it (a jump label with label), made on first use.</summary>
        public int Add(string operand, bool label = false)
        {
            string key = (label ? ":" : "") + operand;
            int refId;
            if (m_RefIds.TryGetValue(key, out refId))
                return refId;
            IdentManager.DOLExternal.Ident.IIdent ident = label ? IdentManager.DOLExternal.Ident.StandInAccess.Label(operand, this)
                : (IdentManager.DOLExternal.Ident.IIdent)IdentManager.DOLExternal.Ident.StandInConstant.TryParse(operand)
                  ?? IdentManager.DOLExternal.Ident.StandInAccess.Parse(operand, this);
            m_Idents.Add(ident);
            return m_RefIds[key] = m_Idents.Count;
        }

        public IDisposable Register(IdentManager.DOLExternal.Workflow.IdentManagerRegisterMode mode)
        {
            Registrations.Add(mode.ToString());
            return new StandInRelease(null);
        }
    }
}
