/*
 * Loads the document-based library version provider from a project and asks it for an element
 * predicate per library name on the PLC's software target. The predicate is tried against element
 * versions backed by plain objects, checking which version strings the Timer library admits.
 * Exchanging the PLC through the MDD service factory raises exactly one LibraryTargetReset, with
 * action None.
 */
using System.Collections.Generic;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the document-based library's version provider, as the start joins it to a project.</summary>
    public class LibraryVersionProviderTests
    {
        public sealed class ElementVersion
        {
            public object Version { get; set; }
        }

        static bool Admits(ILibraryElementPredicate predicate, string version)
        {
            // The plain object is wrapped in a proxy implementing ISystemLibraryElementVersion, so
            // only its Version property backs the match. The first argument is passed as null.
            return predicate.Matches(null, StandInProxy.Create<ISystemLibraryElementVersion>(new ElementVersion { Version = version }));
        }

        [Fact]
        public void TheProviderAdmitsTheElementVersionsOfThePlcsLibraryVersion()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var provider = (LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
            var target = (ISwTarget)((ICoreToDomainObjectSupport)context.Load("Siemens.Welrator.Lang.SwTarget.Legacy.CoreToSplDomainObjectSupport")).TryGetDomainObject(typeof(ISplSwTarget), plc);
            var resets = new List<LibraryChangedAction>();
            provider.LibraryTargetReset += (sender, e) => resets.Add(e.Action);

            ILibraryElementPredicate timer = provider.GetElementPredicate(target, "Timer");
            // The versions 1.0.2 and V1.0 are admitted while 1.1 and a non-numeric string are not.
            // So a leading V is accepted and a third version part does not matter.
            Assert.True(Admits(timer, "1.0.2"));
            Assert.True(Admits(timer, "V1.0"));
            Assert.False(Admits(timer, "1.1"));
            Assert.False(Admits(timer, "one"));
            Assert.Null(provider.GetElementPredicate(target, "no such library"));

            ((Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.StandInMDDServiceFactory)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.MDDServiceFactory")).ExchangePlc(plc, false);
            Assert.Equal(LibraryChangedAction.None, Assert.Single(resets));
        }
    }
}
