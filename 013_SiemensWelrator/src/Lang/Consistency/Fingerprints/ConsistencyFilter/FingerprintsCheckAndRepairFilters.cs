using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Proxies;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.Lang.Consistency.Fingerprints.ConsistencyFilter
{
    /// <summary>
    /// Concentrates the <see cref="FilterBase"/> instances
    /// </summary>
    public sealed class FilterConcentrator
    {
        /// <summary>
        /// Creates a function to filter the fingerprints.
        /// </summary>
        /// <param name="coreObj">The IModule.</param>
        /// <param name="getIECPLObjectOrNullFunc">The iecplObject function.</param>
        /// <returns>Returns a filter func.</returns>
        public static Func<IEnumerable<FingerprintId>, IEnumerable<FingerprintId>>
            CreateFilterFunc(ICoreObject coreObj, Func<ICoreObject, IIECPLObject> getIECPLObjectOrNullFunc)
            => (c) => new SystemCodeBlockFilter(coreObj, getIECPLObjectOrNullFunc)
                .Filter(
                    new KnowHowProtectedFilter(coreObj, getIECPLObjectOrNullFunc)
                        .Filter(
                            new BinaryAvailabilityFilter(coreObj, getIECPLObjectOrNullFunc)
                                .Filter(c)));
    }

    /// <summary>
    /// This class is abstract and serves as a base for filter implementation
    /// </summary>
    public abstract class FilterBase
    {
        /// <summary>
        /// The <see cref="ICoreObject"/>
        /// </summary>
        [NotNull]
        protected ICoreObject CoreObject { get; }

        /// <summary>
        /// The <see cref="IIECPLObject"/> or null
        /// </summary>
        private readonly Func<ICoreObject, IIECPLObject> m_GetIecplObjectFunc;

        /// <summary>
        /// The ctor
        /// </summary>
        /// <param name="coreObj">The <see cref="ICoreObject"/>.</param>
        /// <param name="getIecplObjectFunc">The <see cref="Func"/> which returns an <see cref="IIECPLObject"/> or null.</param>
        protected FilterBase(
            [NotNull] ICoreObject coreObj,
            [NotNull] Func<ICoreObject, IIECPLObject> getIecplObjectFunc)
        {
            if (coreObj == null)
            {
                throw new ArgumentNullException(nameof(coreObj), "The parameter must not be NULL!");
            }

            if (getIecplObjectFunc == null)
            {
                throw new ArgumentNullException(nameof(getIecplObjectFunc), "The parameter must not be NULL!");
            }

            this.CoreObject = coreObj;
            this.m_GetIecplObjectFunc = getIecplObjectFunc;
        }

        /// <summary>
        /// Filters the fingerprints.
        /// </summary>
        /// <param name="itemsToFilter">The items for filter</param>
        /// <returns>Returns the filtered fingerprints.</returns>
        public abstract IEnumerable<FingerprintId> Filter(IEnumerable<FingerprintId> itemsToFilter);

        /// <summary>
        /// Gets the <see cref="IIECPLObject"/> object.
        /// </summary>
        public IIECPLObject GetIecplObject()
        {
            // The delegate runs on every call, and its result is not cached. Each filter looks up
            // the object at the moment Filter is called.
            return this.m_GetIecplObjectFunc(this.CoreObject);
        }
    }

    /// <summary>
    /// Filter to remove not available binary data from the fingerprints
    /// </summary>
    internal sealed class BinaryAvailabilityFilter : FilterBase
    {
        /// <summary>
        /// These fingerprints are dropped while the block's compile state is anything other than
        /// none.
        /// </summary>
        private static readonly FingerprintId[] s_FingerprintsToRemove =
        {
            FingerprintId.Runtime,
            new FingerprintId("RuntimeEx"),
            new FingerprintId("STEP7Binary")
        };

        /// <summary>
        /// The lambda reads the array when it is called, not when it is created. So the order of
        /// these static fields does not matter.
        /// </summary>
        private static Func<FingerprintId, bool> s_NotInFingerprintsToBeRemoved = c => !s_FingerprintsToRemove.Contains(c);

        /// <summary>
        /// The ctor
        /// </summary>
        /// <param name="coreObj">The <see cref="ICoreObject"/>.</param>
        /// <param name="getIecplObjectFunc">The <see cref="Func"/> which returns an <see cref="IIECPLObject"/> or null.</param>
        public BinaryAvailabilityFilter(
            [NotNull] ICoreObject coreObj,
            [NotNull] Func<ICoreObject, IIECPLObject> getIecplObjectFunc)
            : base(coreObj, getIecplObjectFunc)
        {
        }

        /// <summary>
        /// Filters the fingerprints.
        /// </summary>
        /// <param name="itemsToFilter">The items for filter</param>
        /// <returns>Returns the filtered fingerprints.</returns>
        public override IEnumerable<FingerprintId> Filter(IEnumerable<FingerprintId> itemsToFilter)
        {
            // A null input is returned unchanged. A missing IECPL object counts as compile state
            // none, so nothing is removed.
            if (itemsToFilter != null &&
                (this.GetIecplObject()?.CompileState ?? Lang.Model.Blocks.CompileNeededFor.none) != Lang.Model.Blocks.CompileNeededFor.none)
            {
                // Where is deferred. The compile state is read now, but the items are filtered
                // only when the result is enumerated.
                return itemsToFilter.Where(s_NotInFingerprintsToBeRemoved);
            }

            return itemsToFilter;
        }
    }

    /// <summary>
    /// The know how protect block filter
    /// </summary>
    internal class KnowHowProtectedFilter : FilterBase
    {
        private static readonly FingerprintId[] s_FingerprintsToRemove =
        {
            FingerprintId.Comments,
            FingerprintId.Code,
            new FingerprintId("TextualEditorInterfaceContent")
        };

        /// <summary>
        /// The ctor
        /// </summary>
        /// <param name="coreObj">The <see cref="ICoreObject"/>.</param>
        /// <param name="getIecplObjectFunc">The <see cref="Func"/> which returns an <see cref="IIECPLObject"/> or null.</param>
        public KnowHowProtectedFilter(
            [NotNull] ICoreObject coreObj,
            [NotNull] Func<ICoreObject, IIECPLObject> getIecplObjectFunc)
            : base(coreObj, getIecplObjectFunc)
        {
        }

        /// <summary>
        /// Filters the fingerprints.
        /// </summary>
        /// <param name="itemsToFilter">The items for filter</param>
        /// <returns>Returns the filtered fingerprints.</returns>
        public override IEnumerable<FingerprintId> Filter(IEnumerable<FingerprintId> itemsToFilter)
        {
            // Removal needs both conditions: the block is know-how protected and its protection is
            // currently active. Anything that is not an ICodeBlock passes unchanged.
            if (itemsToFilter != null &&
                this.GetIecplObject() is ICodeBlock c &&
                c.IsKnowHowProtected &&
                c.IsKnowHowProtectionActive(false))
            {
                return itemsToFilter.Where(s_NotInFingerprintsToBeRemoved);
            }

            return itemsToFilter;
        }

        private static Func<FingerprintId, bool> s_NotInFingerprintsToBeRemoved = c => !s_FingerprintsToRemove.Contains(c);
    }

    /// <summary>
    /// The system code block filter
    /// </summary>
    internal sealed class SystemCodeBlockFilter : FilterBase
    {
        private static readonly FingerprintId[] s_FingerprintsToRemove =
        {
            FingerprintId.Code,
            FingerprintId.Comments
        };

        private static Func<FingerprintId, bool> s_NotInFingerprintsToBeRemoved = c => !s_FingerprintsToRemove.Contains(c);

        /// <summary>
        /// The ctor
        /// </summary>
        /// <param name="coreObj">The <see cref="ICoreObject"/>.</param>
        /// <param name="getIecplObjectFunc">The <see cref="Func"/> which returns an <see cref="IIECPLObject"/> or null.</param>
        public SystemCodeBlockFilter(
            [NotNull] ICoreObject coreObj,
            [NotNull] Func<ICoreObject, IIECPLObject> getIecplObjectFunc)
            : base(coreObj, getIecplObjectFunc)
        {
        }

        /// <summary>
        /// Filters the fingerprints.
        /// </summary>
        /// <param name="itemsToFilter">The items for filter</param>
        /// <returns>Returns the filtered fingerprints.</returns>
        public override IEnumerable<FingerprintId> Filter(IEnumerable<FingerprintId> itemsToFilter)
        {
            if (itemsToFilter != null)
            {
                // A missing IECPL object maps to Invalid. Invalid matches neither class, so the
                // list passes unchanged.
                BlockClass blockClass = this.GetIecplObject()?.Blocktype ?? BlockClass.Invalid;
                if (blockClass == BlockClass.FCSys || blockClass == BlockClass.DBUnion)
                {
                    return itemsToFilter.Where(s_NotInFingerprintsToBeRemoved);
                }
            }

            // Returns null when the input was null.
            return itemsToFilter;
        }
    }
}
