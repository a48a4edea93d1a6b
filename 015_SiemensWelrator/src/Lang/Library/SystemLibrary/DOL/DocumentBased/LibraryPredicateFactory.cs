using Siemens.Automation.Basics;
using System;
using Siemens.Automation.Basics.Context;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    /// <summary>
    /// Implements an <see cref="ILibraryPredicateFactory"/> based on
    /// library targets.
    /// </summary>
    internal class LibraryPredicateFactory : ILibraryPredicateFactory
    {
        # region Private fields

        private const string LibraryTarget = "LibraryTarget";
        private readonly IWorkingContext m_WorkingContext;
        private IDomainToCoreObjectSupport m_DomainToCoreObjectSupport;
        private ITargetInfoCache m_TargetInfoCache;

        # endregion

        public LibraryPredicateFactory(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext 
                ?? throw new ArgumentNullException(nameof(workingContext));
        }

        # region Implementation of ILibraryPredicateFactory

        /// <summary>
        /// Creates an <see cref="LibraryPredicate"/> based on the software
        /// target. If <see cref="ISwTarget.Name"/> is (erroneously) equal to
        /// <see cref="LibraryTarget"/>, then it evaluates to
        /// <see cref="LibraryPredicate.AlwaysMatches"/>. (This is used only
        /// for SPL <see cref="SwTarget"/>.) Otherwise it inspects the 
        /// <paramref name="swTarget"/> as <see cref="ISplSwTarget"/> and
        /// evaluates to <see cref="LibraryPredicate.AlwaysMatches"/> if it is
        /// a <see cref="PlcScope"/> <see cref="PlcScope.S1500"/> and 
        /// <see cref="LibraryPredicate.NeverMatches"/> in all other cases.
        /// </summary>
        /// <param name="swTarget">Software target.</param>
        /// <returns>Corresponding predicate.</returns>
        public LibraryPredicate Create(ISwTarget swTarget)
        {
            // Handle the case that the SwTarget was erroneously used as library target. This is no longer possible,
            // but it is always evaluated to True (don't know why) in the current implementation. Therefore we keep
            // this erroneous behavior so that the legacy implementation isn't broken.
            if (swTarget?.Name == LibraryTarget)
                return LibraryPredicate.AlwaysMatches;

            // Only SPL software targets carry the controller family needed below; other targets
            // never match.
            if (!(swTarget is ISplSwTarget splSwTarget))
                return LibraryPredicate.NeverMatches;
            
            // The provider is loaded on first use and kept for later calls on this instance.
            if (m_DomainToCoreObjectSupport == null)
                m_DomainToCoreObjectSupport = (IDomainToCoreObjectSupport)m_WorkingContext.DlcManager.Load(
                    "Siemens.Welrator.Lang.SwTarget.SplSwTargetProvider");

            var coreObject = m_DomainToCoreObjectSupport.TryGetCoreObject(typeof(ISplSwTarget), splSwTarget);
            // A target without a core object has no target info, so it never matches.
            if (coreObject == null)
                return LibraryPredicate.NeverMatches;

            // The second argument of Load differs from the provider load above; the cache is
            // likewise loaded once and kept.
            if (m_TargetInfoCache == null)
                m_TargetInfoCache = (ITargetInfoCache) m_WorkingContext.DlcManager.Load(
                "Siemens.Welrator.PlcLanguages.BlockLogic.TargetInfoCache", true);

            var targetInfo = m_TargetInfoCache.GetTargetInfoContainer(coreObject);

            // Only the S1500 scope gets a family predicate; every other scope never matches.
            if (targetInfo.PlcScope == PlcScope.S1500)
                return new PlcFamilyAs1500LibraryPredicate();

            return LibraryPredicate.NeverMatches;
        }

        # endregion
    }
}
