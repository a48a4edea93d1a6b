// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    public partial class ApplySorter
    {
    }

    public partial class AttributeValueInfo
    {
        /// <summary>
        /// Takes any number of arguments of any type and ignores them, so callers can build an
        /// instance with whatever values they hold; no field is set from them.
        /// </summary>
        public AttributeValueInfo(params object[] args) { }
        /// <summary>
        /// Builds an instance with every member at its default.
        /// </summary>
        public AttributeValueInfo() { }
    }

    public partial class CloneFilter
    {
    }

    public partial class Contains
    {
    }

    public partial class CreateParams : global::Siemens.Automation.ObjectFrame.ICreateParams
    {
        /// <summary>
        /// Typed as dynamic, so member access on the initializer is bound at run time and a wrong
        /// member fails only when reached, not at compile time.
        /// </summary>
        public dynamic Initializer { get; set; }
    }

    public partial class GetEnumerator
    {
    }

    public partial interface IAttributeSetInfo
    {
    }

    public partial interface IAttributeSetInfoCollection
    {
        /// <summary>
        /// Read-only lookup by a key of any type; the result is dynamic, so callers cast or bind
        /// its members at run time.
        /// </summary>
        dynamic this[object key] { get; }
    }

    public partial interface IInitializationData
    {
        IEnumerable<ICustomObjectInitializer> CustomInitializers { get; }
        /// <summary>
        /// Takes a sequence of initializers to add; the read-only CustomInitializers is the only
        /// way to see them again.
        /// </summary>
        void AddCustomInitializers(IEnumerable<ICustomObjectInitializer> addInitializers);
        void ApplyInitializerData(ICoreObject coreObject);
        /// <summary>
        /// Names the attribute by its attribute set type and its name, the same pair the get and
        /// set methods below take; the bool result is the only outcome the caller sees.
        /// </summary>
        bool DeleteAttribute(Type attributeSetType, string attributeName);
        IObjectTypeInfo ObjectType { get; set; }
        ICoreObject LibraryInstance { get; set; }
        ICreateParams GetCreateParams();
        /// <summary>
        /// Hands the value back through the out parameter already typed as T, next to a bool
        /// result, so the caller needs no cast.
        /// </summary>
        bool GetAttributeValue<T>(Type attributeSet, string attributeName, out T attributeValue);
        void SetAttributeValue(Type attributeSet, string attributeName, object attributeValue);
    }

    public partial interface IOnlineTargetInfoDataProviderFactory
    {
    }

    public partial interface IProductVersionService
    {
        /// <summary>
        /// Both readable and writable, and typed as dynamic, so any value can be assigned without a
        /// compile-time check.
        /// </summary>
        dynamic DefaultProjectCompatibilityVersion { get; set; }
        /// <summary>
        /// A plain EventHandler, so handlers get no data about what changed and must read the
        /// service again.
        /// </summary>
        event EventHandler ReleaseManagementUpdated;
    }

    public partial interface ITargetInfoDataProvider
    {
    }

    public partial interface IWorkingContextProvider
    {
        /// <summary>
        /// Get-only, so callers can read the working context but not replace it through this
        /// interface.
        /// </summary>
        IWorkingContext WorkingContext { get; }
    }

    public partial class RemoveAt
    {
    }

    public partial class ResumeEvents
    {
    }

    public partial class SuspendEvents
    {
    }
}
