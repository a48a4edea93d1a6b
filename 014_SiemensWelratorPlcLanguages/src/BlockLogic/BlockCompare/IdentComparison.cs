using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares one ident (an operand, constant or call interface) with the ident of the other side: its
    /// symbolic name, its absolute address and its version. Derived comparisons refine the checks.
    /// </summary>
    internal abstract class IdentComparison : IIdentComparer
    {
        protected IdentComparison(IIdent ident)
        {
            Ident = ident;
        }

        internal IIdent Ident { get; }

        protected IdentReporter.ConflictType m_ConflictType;

        public IdentReporter.ConflictType ConflictType
        {
            get => m_ConflictType;
            set => m_ConflictType = value;
        }

        public virtual string DisplayName => Ident?.Display();

        public virtual string AbsoluteName => Ident?.DisplayAbsolute();

        public virtual bool VerifySymbol(IIdentComparer compareTo)
        {
            bool equal = compareTo != null && compareTo.GetType() == GetType() && DisplayName == compareTo.DisplayName;
            if (!equal)
                ConflictType = IdentReporter.ConflictType.OperandSymbolConflict;
            return equal;
        }

        public virtual bool VerifyAbsolute(IIdentComparer compareTo)
        {
            bool equal = compareTo != null && compareTo.GetType() == GetType() && AbsoluteName == compareTo.AbsoluteName;
            if (!equal)
                ConflictType = IdentReporter.ConflictType.OperandAbsoluteAddressConflict;
            return equal;
        }

        public virtual bool VerifyVersion(IIdentComparer compareTo)
        {
            return compareTo != null;
        }
    }

    /// <summary>Comparison of an operand ident (constants, accesses).</summary>
    internal abstract class OperandComparison : IdentComparison
    {
        protected OperandComparison(IIdent ident)
            : base(ident)
        {
        }
    }
}
