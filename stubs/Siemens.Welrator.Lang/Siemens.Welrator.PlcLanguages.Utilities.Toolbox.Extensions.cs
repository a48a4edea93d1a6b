// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.Handles;
using Siemens.Welrator.Lang.Documents.UI.Browsables;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Lib;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.Safety.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    /// <summary>The services of core objects: their working context, common services and business logic services.</summary>
    public partial class CoreExtensionFacade : ICoreExtensionFacade, global::Siemens.Welrator.Lang.Types.DOLExternal.ICoreExtensionDlcFacade
    {
        public static dynamic Instance { get; set; } = new CoreExtensionFacade();

        /// <summary>The unit service of a PLC (a business logic of the PLC object; none when the PLC has no software units).</summary>
        public T GetUnitService<T>(params object[] args) => (args[0] as global::Siemens.Automation.ObjectFrame.ICoreObject) is { } target ? target.GetLogicObject<T>() : default(T);

        public dynamic GetWorkingContext(params object[] args) => (args[0] as global::Siemens.Automation.ObjectFrame.ICoreObject)?.GetWorkingContext();

        /// <summary>The software unit an object lies in (null outside any unit).</summary>
        public dynamic GetBaseUnitData(params object[] args) => global::Siemens.Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit(args[0] as global::Siemens.Automation.ObjectFrame.ICoreObject);

        /// <summary>A service of an object: the object itself when it is one, else its business logic of that kind (another browsable: what it serves).</summary>
        public T GetService<T>(params object[] args) => args[0] is T self ? self : (args[0] as global::Siemens.Automation.ObjectFrame.ICoreObject) is { } coreObject ? coreObject.GetLogicObject<T>()
            : args[0] is IServiceProvider provider ? (T)provider.GetService(typeof(T)) : default(T);

        public T GetCommonService<T>(params object[] args) => (args[0] as global::Siemens.Automation.ObjectFrame.ICoreObject) is { } coreObject ? coreObject.GetCommonService<T>() : default(T);
    }

    public partial interface ICoreExtensionFacade
    {
        T GetUnitService<T>(params object[] args);
        dynamic GetWorkingContext(params object[] args);
        dynamic GetBaseUnitData(params object[] args);
        T GetService<T>(params object[] args);
        T GetCommonService<T>(params object[] args);
    }

    public static partial class ServiceProviderExtensions
    {
    }

    /// <summary>Loads DLCs and common services from a working context (its DLC manager by id, its common services by type).</summary>
    public partial class WorkingContextExtensionFacade : global::Siemens.Welrator.PlcLanguages.Utilities.IWorkingContextExtensionFacade, global::Siemens.Automation.Utilities.IWorkingContextServiceFacade
    {
        public static global::Siemens.Welrator.PlcLanguages.Utilities.IWorkingContextExtensionFacade Instance { get; set; } = new WorkingContextExtensionFacade();

        public T GetCommonService<T>(params object[] args) => (args[0] as IWorkingContext) != null ? ((IWorkingContext)args[0]).GetCommonService<T>() : default(T);

        T global::Siemens.Automation.Utilities.IWorkingContextServiceFacade.GetCommonService<T>(object workingContext) => GetCommonService<T>(workingContext);

        public T LoadDlc<T>(params object[] args)
        {
            var dlc = TryLoadDlc<T>(args);
            if (dlc == null)
                throw new global::System.InvalidOperationException("DLC not found: " + args[1]);
            return dlc;
        }

        public T TryLoadDlc<T>(params object[] args)
        {
            var wc = args[0] as IWorkingContext;
            return wc?.DlcManager?.Load((string)args[1]) is T dlc ? dlc : default(T);
        }
    }
}
