// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator.Hwcn.OMS
{
    public partial class DynamicFingerprintPropertyAdapter : global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
        public DynamicFingerprintPropertyAdapter(params object[] args) { }
        public DynamicFingerprintPropertyAdapter() { }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Browsable { get => default; }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.Enable { get => default; }
        event global::System.EventHandler<global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyChanged { add { } remove { } }
        string global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyName { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyOwner { get => default; }
        global::System.Type global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyType { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.PropertyValue { get => default; set { } }
        bool global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.ReadOnly { get => default; }
        void global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.SetValueWithoutCommand(object value) { }
        global::System.ComponentModel.TypeConverter global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeConverter { get => default; }
        object global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter.TypeEditor { get => default; }
        object System.IServiceProvider.GetService(System.Type serviceType) => null;
    }

    public partial class GraphVersions
    {
        public static dynamic CheckVersionCompability(params object[] args) => null;
    }

    public partial interface IBlockInternal
    {
        dynamic CurrentWriteProtectionState { get; set; }
    }

    public partial interface IDataBlock
    {
        dynamic DatablockType { get; set; }
    }

    public partial class ManageCopyProtectionBase
    {
        public static bool IsCopyProtectionPasswordDefined(params object[] args) => false;
    }

    public partial class ProtectionMode
    {
        public static dynamic KnowHowProtect { get; set; }
    }
}
