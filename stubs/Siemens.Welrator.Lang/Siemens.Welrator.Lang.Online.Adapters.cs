// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Siemens.Welrator.Lang.Online.Adapters
{
    public partial class SwControllerTargetFactory : Siemens.Automation.DomainServices.OnlineTreeService.ISwControllerTargetFactory
    {
        public dynamic CreateTarget(params object[] args) => null;
        public dynamic TryCreateOnlineTarget(params object[] args) => null;

        /// <summary>The software view of a PLC device: made for online controller targets only.</summary>
        public bool TryCreateOnlineTarget(object target, out Siemens.Automation.DomainServices.OnlineTreeService.ISwControllerTarget swTarget)
        {
            var coreObject = target as ICoreObject;
            swTarget = coreObject != null && coreObject.IsOnlineObject() ? new SwControllerTarget(coreObject) : null;
            return swTarget != null;
        }
    }

    /// <summary>The software of a controller target (PLC device).</summary>
    public sealed partial class SwControllerTarget : Siemens.Automation.DomainServices.OnlineTreeService.ISwControllerTarget
    {
        public SwControllerTarget(ICoreObject target) { Target = target; }

        public ICoreObject Target { get; private set; }
    }
}
