// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Blocks.DOLExternal;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang.BlockHandling.DOL.Services;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.BlockInterface.Internal;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Extensions;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.Omsp.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate.IfrHash;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService.BlockRidStructures;
using Siemens.Welrator.PlcLanguages.SPLPlatformToolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Online.RidService
{
    public enum EsSourceInfoShape
    {
        EsLegacySource,
        EsFBPsVarSource,
        EsFBPsParamSource,
        NativeShape,
        PlcTagsShape,
        DocumentationTagsShape,
    }

    public partial interface IAsDataMapper
    {
    }

    public partial interface IFeatureSetProvider
    {
        T GetFeatureSet<T>(params object[] args);
    }

    public partial interface IGlobalRidService
    {
    }

    public partial interface IRidService
    {
        OnlineRid GetBlockRid(ICoreObject coreObject);
        OnlineRid GetConfiguredTypeRid(OnlineRid rid);
        BlockClass GetBlockTypeFromRid(OnlineRid blockRid);
        int GetBlockNumberFromRid(OnlineRid blockRid);
    }

    public partial interface IRidServiceFactory
    {
        IRidService GetRidService(IFeatureSetProvider featureSetProvider);
        IGlobalRidService GetGlobalRidService();
    }

    public partial struct OnlineRid
    {
    }
}
