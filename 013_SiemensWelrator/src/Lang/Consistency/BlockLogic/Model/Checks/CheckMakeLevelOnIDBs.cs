/*
 * Checks that application instance data blocks built from a type proxy carry one of the external
 * make levels. CanDo admits data blocks outside library and system library contexts, and rejects
 * TRef data blocks and application instance DBs with an implicit part that lack a master link. Do
 * hands the block to CheckIdbwithTRefTypeInstance. That method returns early for block kinds and
 * states it does not inspect, resolves the linked type, and logs an error only when that type is a
 * TRef and the DB has none of the five external make levels. The repair flag is never read, so
 * this check only reports.
 */
using System;
using System.IO;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Make;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks {
    /// <summary>
    /// This class provides the implementation of the check and repair methods.
    /// </summary>
    internal class CheckMakeLevelOnIDBs : CheckAndRepairBase
    {
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            return CheckIdbwithTRefTypeInstance(coreObject, logger);
        }

        internal override bool CanDo(ISplObjectInfo splObject)
        {
            if (splObject.TypeCategory == Category.Libraries)
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;

            var coreObject = splObject.CoreObj;

            if (coreObject.IsTypeOf(DataBlockData.FullName))
            {
                if (coreObject.IsTRef)
                    return false;

                // Application instance DBs with an implicit part are excluded only when they have
                // no GeneratedFromMaster link; DBs of the same kind that do have the link reach
                // Do.
                if (coreObject.GetAttributeSet<IGeneralBlockSourceData>().TargetGroup == TargetGroup.Application &&
                    coreObject.GetAttributeSet<IGeneralDataBlockSourceData>().Type == DatablockType.InstanceDbWithImplicitPart &&
                    coreObject.GetLinkedObject(DataBlockData.GeneratedFromMaster) == null)
                    return false;

                return true;
            }

            return false;
        }

        private bool CheckIdbwithTRefTypeInstance(ICoreObject coreDb, MxCheckAndRepairLogger logger)
        {
            var genDbBlockSource = coreDb.GetAttributeSet<IGeneralDataBlockSourceData>();
            // An Undef type throws InvalidDataException, so the caller gets an exception rather
            // than a false result; global DBs and DBs for installed FBs pass without further
            // checks.
            switch (genDbBlockSource.Type)
            {
                case DatablockType.Undef:
                    throw new InvalidDataException(coreDb.GetName() + " - Didn't expect data block of type undef");
                case DatablockType.Global:
                case DatablockType.InstanceDBforInstalledFB:
                    return true;
            }
            if (coreDb.IsInLibrary())
                return true;
            // Only blocks whose CompileArtifacts equals CompileNeededFor.Any go on to the
            // make-level test; any other value passes.
            if (coreDb.GetAttributeSet<IGeneralBlockSourceData>().CompileArtifacts != CompileNeededFor.Any)
                return true;

            // IsGeneratedFrom is tried first, and GeneratedFromMaster is consulted only when that
            // link is null.
            var blockType = coreDb.GetLinkedObject(DataBlockData.IsGeneratedFrom) ?? // Instance DB derived from DB type
                            coreDb.GetLinkedObject(DataBlockData.GeneratedFromMaster); // SoftTypes - startup db linked to ::=
            // If neither link exists, the method throws with the block name and its DB type
            // instead of logging.
            if (blockType == null)
                throw new InvalidDataException(string.Format("{0} - Data block of type {1} doesn't have a linked type instance",
                                                              coreDb.GetName(), genDbBlockSource.Type));
            // only proxies are checked here since the make-level of TRefs is irrelevant in current build/upgrade scenarios
            if (!blockType.IsTRef)
                return true;

            // A user type on a classic PLC is skipped even when it is a TRef.
            if (blockType.IsTypeOf(UserTypeData.FullName) && blockType.IsClassicPLC())
                return true;

            // now check if make-level is set (external code path)
            if (!(coreDb.HasMakeLevel(MakeLevel.ExternalInternalChanged) ||
                 coreDb.HasMakeLevel(MakeLevel.ExternalInterfaceChanged) ||
                 coreDb.HasMakeLevel(MakeLevel.ExternalCodeChanged) ||
                 coreDb.HasMakeLevel(MakeLevel.ExternalRecompileOnly) ||
                 coreDb.HasMakeLevel(MakeLevel.ExternalRebuild)))
            {
                // Any one of the five external levels is enough to pass; otherwise the current
                // make level is logged as text and the check fails.
                logger.LogCheckError_InvalidMakeLevelAtInstanceDB(coreDb.GetName(), "IMakeData.Level", coreDb.GetMakeLevel().ToString(), "CheckExternals", null);
                return false;
            }

            return true;
        }
    }
}
