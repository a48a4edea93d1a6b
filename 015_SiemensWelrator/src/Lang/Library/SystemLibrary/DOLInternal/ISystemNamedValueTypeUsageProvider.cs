/*
 * Declares a provider that takes a working context, a software target and an ident manager, and
 * returns the system named value types as a string-to-string dictionary.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal
{
   public interface ISystemNamedValueTypeUsageProvider
   {
      Dictionary<string, string> GetAllSystemNamedValueTypes(IWorkingContext workingContext, ISwTarget swTarget, IIdentManager identManager);
   }
}
