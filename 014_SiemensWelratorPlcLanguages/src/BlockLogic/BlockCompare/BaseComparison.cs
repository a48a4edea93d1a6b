/*
 * Supplies the default behaviour that the block compare's comparison elements inherit: no
 * children, no conflicts and no conflict reporter. Equivalence and identity are left abstract for
 * derived classes to decide. Derived types override the virtual members to report conflicts or to
 * accept children, and they read the stored options when they need them.
 */
using System.Collections.Generic;
using System.Diagnostics;

using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// This class defines the default comparison behavior of a comparison element
    /// </summary>
    [DebuggerDisplay("{GetType().ToString()} ChildrenCount = {(Children == null) ? 0 : Children.Count}")]
    internal abstract class BaseComparison : IBaseComparison
    {
        /// <summary>
        /// Options may be null; they are stored as given and read later by subclasses.
        /// </summary>
        protected BaseComparison(NameObjectCollection options)
        {
            Options = options;
        }


        public NameObjectCollection Options { get; set; }


        public virtual bool IsChild
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Falls back to ConflictReporter, which is null unless overridden.
        /// </summary>
        public virtual IReportable SubConflictReporter
        {
            get
            {
                return ConflictReporter;
            }
        }


        public virtual bool HasSubConflict
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// By default a minor conflict is exactly a sub-conflict, so overriding HasSubConflict
        /// alone also changes this result.
        /// </summary>
        public virtual bool IsMinorConflict
        {
            get
            {
                return this.HasSubConflict;
            }
        }


        public virtual IReportable ConflictReporter
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Returning false tells the caller the child was not accepted.
        /// </summary>
        public virtual bool AddChild(IBaseComparison comparison)
        {
            //not supported by default
            return false;
        }


        /// <summary>
        /// Not virtual: a derived class can only hide it, so calls made through a BaseComparison
        /// reference still get null.
        /// </summary>
        public List<IBaseComparison> Children
        {
            get
            {
                return null;
            }
        }


        public bool HasChildrenConflict
        {
            get
            {
                return false;
            }
        }


        public List<ResultEntry> ChildrenResults
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Each concrete element decides how it matches evaluateTo; there is no default
        /// implementation.
        /// </summary>
        public abstract bool Equivalent(IBaseComparison evaluateTo, bool classicOnline);


        public abstract object UniqueIdentifier
        {
            get;
        }
    }
}
