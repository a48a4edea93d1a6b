using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Query;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Welrator.PlcLanguages.PLCrossRef;

namespace Siemens.Welrator.Lang.Consistency.Framework
{
    /// <summary>
    /// Decides per block, data block or user type whether it must be recompiled, caching the
    /// mandatory compile list of each target until ClearCache is called.
    /// </summary>
    internal class MakeInformation : IMakeInformation
    {
        /// <summary>
        /// Throwing variant: rejects objects that are not code blocks, data blocks or user types,
        /// or whose environment is not a project.
        /// </summary>
        bool IMakeInformation.NeedsToBeCompiled([NotNull] ICoreObject splCoreObject)
        {
            if (!splCoreObject.IsTypeOf(CodeBlockData.FullName) &&
                !splCoreObject.IsTypeOf(DataBlockData.FullName) &&
                !splCoreObject.IsTypeOf(UserTypeData.FullName))
            {
                throw new ArgumentException("CoreObject has unexpected type: " + splCoreObject.GetObjectType().FullName, nameof(splCoreObject));
            }

            if (!splCoreObject.GetEnvironment().IsTypeOf(ProjectData.FullName))
            {
                throw new ArgumentException("SPL object has wrong environment type: " + splCoreObject.GetEnvironment().GetObjectType().FullName, nameof(splCoreObject));
            }

            return NeedsToBeCompiledInternal(splCoreObject);
        }

        private bool NeedsToBeCompiledInternal(ICoreObject splCoreObject)
        {
            // Since attribute "CompileArtifacts" is only really used for macros edited in firmware V1.0 
            // interpretation is actually, that it was never compiled => compile all macros and then we have 
            // always reasonable values for the attribute!
            if (splCoreObject.GetAttributeSet<IGeneralBlockSourceData>().CompileArtifacts != CompileNeededFor.CodeOnly)
            {
                return true;
            }

            return IsMandatoryBlockToCompile(splCoreObject);
        }

        /// <summary>
        /// Non-throwing variant: returns false for unsupported objects, leaving the out value
        /// false, and true once a decision was made.
        /// </summary>
        bool IMakeInformation.TryGetNeedsToBeCompiled([NotNull] ICoreObject splCoreObject, out bool splCoreObjectNeedsToBeCompiled)
        {
            // Assigned first so the out value is defined on every early return.
            splCoreObjectNeedsToBeCompiled = false;
            if (!splCoreObject.IsTypeOf(CodeBlockData.FullName) &&
                !splCoreObject.IsTypeOf(DataBlockData.FullName) &&
                !splCoreObject.IsTypeOf(UserTypeData.FullName))
            {
                return false;
            }
            
            if (!splCoreObject.GetEnvironment().IsTypeOf(ProjectData.FullName))
            {
                return false;
            }

            splCoreObjectNeedsToBeCompiled = NeedsToBeCompiledInternal(splCoreObject);
            
            return true;
        }

        /// <summary>
        /// Clears all fetched MakeInformations. This method has to be called at least at the beginning of any standard consistency check.
        /// </summary>
        public void ClearCache()
        {
            // Without clearing, lists cached from an earlier check would be reused even after
            // blocks changed.
            m_TargetToCompileListDictionary.Clear();
        }

        /// <summary>
        /// Only those macros are returned which need to be compiled evidently.
        /// </summary>
        /// <param name="splCoreObject"></param>
        /// <returns>True if compile is finally needed, else false.</returns>
        private bool IsMandatoryBlockToCompile(ICoreObject splCoreObject)
        {
            // Each object is looked up on its own target's list, so the target must exist.
            ICoreObject target = splCoreObject.GetTarget();
            if (target == null)
            {
                throw new InvalidOperationException("CoreTarget was null forsplCoreObject");
            }

            IList<IMakeConsistencyInfoItem> whatToCompile = null;
            // The service is loaded and queried only once per target; later objects of the same
            // target reuse the cached list.
            if (!m_TargetToCompileListDictionary.TryGetValue(target, out whatToCompile))
            {
                whatToCompile = ((IMakeConsistencyInfoService)target.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.PLCrossRef.MakeConsistencyInfoService")).GetMandatoryCompileBlocks(target);
                m_TargetToCompileListDictionary.Add(target, whatToCompile);
            }

            // CompilationFlags.LINK is exactly used for macros which need to be newly compiled.
            return whatToCompile.Any(item => item.BlockObject.Id.Equals(splCoreObject.Id) &&
                                             (item.Action & CompilationFlags.LINK) > 0);
        }

        /// <summary>
        /// Keyed by target object; entries live until ClearCache.
        /// </summary>
        private readonly IDictionary<ICoreObject, IList<IMakeConsistencyInfoItem>> m_TargetToCompileListDictionary = new Dictionary<ICoreObject, IList<IMakeConsistencyInfoItem>>(); 
    }
}
