// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Blocks.DOLExternal;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang.BlockHandling.DOL.Services;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.BlockInterface.Internal;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.Compare.DOLInternal;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.BlockLogic.Utilities;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Online.RidService.BlockRidStructures;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator
{
    public partial interface IIECPLObject
    {
        /// <summary>
        /// Every member here is typed dynamic, so an expression such as obj.Number.Value compiles
        /// without checks and is bound at run time.
        /// </summary>
        dynamic TimeStamps { get; set; }
        dynamic CurrentChangeState { get; set; }
        dynamic Blocktype { get; set; }
        dynamic Number { get; set; }
        dynamic CoreObject { get; set; }
        dynamic Subtype { get; set; }
        dynamic Name { get; set; }
        dynamic Kind { get; set; }
        /// <summary>
        /// DlcLocater accepts any arguments; how its dynamic result is used is bound at run time.
        /// </summary>
        dynamic DlcLocater(params object[] args);
    }

    internal static partial class StandInOverloads
    {
        /// <summary>
        /// This overload and the next three set their out value to null and return false for any
        /// receiver, so a branch guarded by their result does not run.
        /// </summary>
        public static bool TryGetService(this global::Siemens.Automation.ObjectFrame.ICoreObject self, out IWorkingContextProvider arg0) { arg0 = default; return default; }
        public static bool TryGetService(this global::Siemens.Automation.ObjectFrame.ICoreObject self, out ISplCompareEntityProvider arg0) { arg0 = default; return default; }
        public static bool TryGet(this global::Siemens.Welrator.Lang.Compare.DOLInternal.ISplCompareEntityProvider self, out ISplDocumentCompareEntity arg0) { arg0 = default; return default; }
        public static bool TryGetService(this global::Siemens.Automation.ObjectFrame.ICoreObject self, out ICoreObject arg0) { arg0 = default; return default; }
        /// <summary>
        /// Returns the argument when it is an ICoreObject and null otherwise. isOnline plays no
        /// part, so online and offline calls return the same object.
        /// </summary>
        public static dynamic GetCoreObjectFromBrowsable(this global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade self, object arg0, object isOnline) { return arg0 as global::Siemens.Automation.ObjectFrame.ICoreObject; }
        /// <summary>
        /// Delegates only when the factory is the concrete SwControllerTargetFactory; any other
        /// implementation gives false and a null target. For the inner call, C# prefers an instance
        /// method of that type with a matching signature over an extension method.
        /// </summary>
        public static bool TryCreateOnlineTarget(this global::Siemens.Automation.DomainServices.OnlineTreeService.ISwControllerTargetFactory self, object arg0, out ISwControllerTarget arg1) { arg1 = default; return self is global::Siemens.Welrator.Lang.Online.Adapters.SwControllerTargetFactory factory && factory.TryCreateOnlineTarget(arg0, out arg1); }
        public static bool TryCreateOnlineTarget(this global::Siemens.Welrator.Lang.Online.Adapters.SwControllerTargetFactory self, object arg0, out ISwControllerTarget arg1) { return self.TryCreateOnlineTarget(arg0, out arg1); }
        /// <summary>
        /// CallMethod sets its out result to null and returns null whatever the arguments name.
        /// </summary>
        public static dynamic CallMethod(this global::Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade self, object arg0, object arg1, object arg2, out object arg3) { arg3 = default; return default; }
        /// <summary>
        /// Returns default(T), which is 0 for a numeric T, false for bool and null for a reference
        /// type; the out string is null.
        /// </summary>
        public static T TryGetProperty<T>(this global::Siemens.Welrator.HwConfiguration.Basics.Meta.ITypePropertyService self, object arg0, object arg1, out string arg2) { arg2 = default; return default; }
        /// <summary>
        /// Each GetValue overload on Value returns null and leaves the ref argument exactly as the
        /// caller passed it. For example, a ulong holding 5 before the call still holds 5
        /// afterwards.
        /// </summary>
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref ulong arg0) { return default; }
        /// <summary>
        /// Returns null and does not write the ref int, so that variable keeps the caller's value.
        /// </summary>
        public static dynamic SetVariableRemote(this global::Siemens.Automation.OMSPlus.Managed.ClientSession self, object arg0, object arg1, object arg2, object arg3, ref int arg4) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref dynamic arg0) { return default; }
        /// <summary>
        /// The ref Object keeps whatever the caller put in it, including null.
        /// </summary>
        public static dynamic GetObjectFromID(this global::Siemens.Automation.OMSPlus.Managed.ProxyRoot self, object arg0, ref Siemens.Automation.OMSPlus.Managed.Object arg1) { return default; }
        /// <summary>
        /// The out size is always 0, and the return value is null.
        /// </summary>
        public static dynamic CalculateLoadMemorySize(this global::Siemens.Automation.OMSPlus.Managed.Object self, out uint arg0, object arg1, object arg2) { arg0 = default; return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref byte[] arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref Siemens.Automation.OMSPlus.Managed.Bitset16 arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref ushort arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref Timespan arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref Rid arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref byte arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref int arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref bool arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref uint arg0) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref Siemens.Automation.OMSPlus.Managed.Timestamp arg0) { return default; }
        /// <summary>
        /// GetStructFromID leaves the ref Struct unchanged and returns null.
        /// </summary>
        public static dynamic GetStructFromID(this global::Siemens.Automation.OMSPlus.Managed.Object self, object arg0, ref Struct arg1) { return default; }
        /// <summary>
        /// Returns null and sets nothing on the feedback context.
        /// </summary>
        public static dynamic SetTitle(this global::Siemens.Automation.CommonServices.IFeedbackContext self, object arg0, object arg1) { return default; }
        public static dynamic GetValue(this global::Siemens.Automation.OMSPlus.Managed.Value self, ref string arg0) { return default; }
        /// <summary>
        /// Returns false with a null id for any service and arguments.
        /// </summary>
        public static bool TryGetCommonObjectId(this global::Siemens.Welrator.Lang.SwTarget.DOLExternal.ICommonObjectIdService self, object arg0, object arg1, out dynamic arg2) { arg2 = default; return default; }
        /// <summary>Logging with message attributes and no parent cell.</summary>
        public static global::Siemens.Automation.CommonServices.IMessageCell Log(this global::Siemens.Automation.CommonServices.IFeedbackContext self, string serviceId, string messageId, global::Siemens.Automation.CommonServices.DisplayStrategy displayStrategy, global::Siemens.Automation.CommonServices.MessageCellParameters parameters, object attributes) { return self.Log(serviceId, messageId, displayStrategy, parameters, attributes, null); }
        public static dynamic MultiLanguageString(this global::Siemens.Automation.Basics.MultiLanguageString self, object arg0, object arg1, object arg2, object arg3) { return default; }
        public static dynamic GetRelatedObjects(this global::Siemens.Automation.Basics.Browsing.IBrowsable self, object arg0) { return default; }
        /// <summary>
        /// Returns null for every core object.
        /// </summary>
        public static dynamic GetIECPLExpandoData(this global::Siemens.Automation.ObjectFrame.ICoreObject self) { return default; }
        /// <summary>
        /// For a receiver whose static type is IBusinessLogicObject, this overload beats the
        /// object-typed GetService, because its receiver conversion is an identity. Such calls
        /// therefore get default(T), whatever the object actually serves.
        /// </summary>
        public static T GetService<T>(this Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject businessLogicObject, params object[] args) => default;
        /// <summary>The program unit the browsed object lies in, or null outside any unit.</summary>
        public static Siemens.Automation.ObjectFrame.ICoreObject GetBaseUnitData(this Siemens.Automation.Basics.Browsing.IBrowsable browsable) => Siemens.Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit(browsable.GetService<Siemens.Automation.ObjectFrame.ICoreObject>());
        /// <summary>
        /// Any call with extra arguments binds here and gets null. A call with none binds to the
        /// parameterless overload below, because C# prefers a normal form over an expanded params
        /// form.
        /// </summary>
        public static dynamic GetProjectContext(this Siemens.Automation.Basics.IWorkingContext self, params object[] args) => default;
        /// <summary>A service of a browsable: the browsable itself when it is one, else what it serves.</summary>
        public static T GetService<T>(this global::Siemens.Automation.Basics.Browsing.IBrowsable browsable) => browsable is T t ? t : browsable is IServiceProvider provider ? (T)provider.GetService(typeof(T)) : default;
        /// <summary>
        /// Returns true exactly when GetService&lt;T&gt; on the browsable gives a non-null service.
        /// For a value-type T, the null test always passes, so the result is true.
        /// </summary>
        public static bool TryGetService<T>(this global::Siemens.Automation.Basics.Browsing.IBrowsable browsable, out T service) { service = browsable.GetService<T>(); return service != null; }
        /// <summary>
        /// Returns default(T) for every id; nothing is loaded.
        /// </summary>
        public static T LoadByDlcId<T>(this global::Siemens.Automation.Basics.IDlcManager dlcManager, object dlcId) => default;
        /// <summary>
        /// Creates a new empty list on every call, so code enumerating the resolver through this
        /// method gets nothing back. Each caller owns its own list and may change it.
        /// </summary>
        public static IReadOnlyList<T> GetAll<T>(this global::Siemens.Automation.Basics.IDlcResolver resolver) => new List<T>();
        /// <summary>
        /// Returns the very working context it was called on, typed dynamic.
        /// </summary>
        public static dynamic GetProjectContext(this global::Siemens.Automation.Basics.IWorkingContext workingContext) => workingContext;
        /// <summary>
        /// Returns the size unchanged; for example, 120 by 40 stays 120 by 40.
        /// </summary>
        public static System.Drawing.Size LogicalToDeviceSize(this System.Drawing.Size size) => size;
        /// <summary>
        /// Reads plcTime as nanoseconds after the file-time epoch, and the result has Kind Utc.
        /// Dividing by 100 gives 100-nanosecond ticks, so 1,000,000,000 becomes 10,000,000 ticks,
        /// which is one second after the epoch. Remainders under 100 are dropped, so 199 gives 1
        /// tick. Even ulong.MaxValue comes to only about 584 years, so AddTicks stays inside the
        /// DateTime range.
        /// </summary>
        public static System.DateTime ConvertPLCToESTime(this ulong plcTime) => System.DateTime.FromFileTimeUtc(0).AddTicks((long)(plcTime / 100));
        /// <summary>
        /// Writes nothing for null, so an absent value and an empty one stay apart: an empty string
        /// still writes the attribute, with an empty value.
        /// </summary>
        public static void WriteNotNullAttribute(this System.Xml.XmlWriter writer, string name, string value) { if (value != null) writer.WriteAttributeString(name, value); }
        /// <summary>
        /// GetFlag returns null and leaves the ref bool as the caller passed it.
        /// </summary>
        public static dynamic GetFlag(this global::Siemens.Automation.OMSPlus.Managed.Object self, object arg0, ref bool arg1) { return default; }
        /// <summary>
        /// Behaves like the IIecplFacade overload: it returns the argument as an ICoreObject or
        /// null, and isOnline is unused.
        /// </summary>
        public static dynamic GetCoreObjectFromBrowsable(this global::Siemens.Welrator.PlcLanguages.BlockLogic.Utilities.IecplUtilitiesFacade self, object arg0, object isOnline) { return arg0 as global::Siemens.Automation.ObjectFrame.ICoreObject; }
        /// <summary>
        /// Returns the owner itself when it is a T. Otherwise, if the owner is an IServiceProvider,
        /// it casts what that provider returns; otherwise it gives default(T). A null owner fails
        /// both tests and yields default(T). If the provider returns an object of another type, the
        /// cast throws InvalidCastException.
        /// </summary>
        public static T GetService<T>(this object owner) => owner is T service ? service : owner is IServiceProvider provider ? (T)provider.GetService(typeof(T)) : default(T);
        /// <summary>
        /// Reads the element content in 256-byte chunks until ReadContentAsBinHex returns 0. It
        /// collects every decoded byte in order, so the content 0A1B yields the bytes 0x0A and
        /// 0x1B, and empty content yields an empty list. The inner three-argument call binds to
        /// XmlReader's own method, not to this extension.
        /// </summary>
        public static List<byte> ReadContentAsBinHex(this System.Xml.XmlReader reader) { var bytes = new List<byte>(); var buffer = new byte[256]; int read; while ((read = reader.ReadContentAsBinHex(buffer, 0, buffer.Length)) > 0) for (int i = 0; i < read; i++) bytes.Add(buffer[i]); return bytes; }
        /// <summary>
        /// Loads every DLC matching the filter by its service id, in the order FindDlcMetaInfos
        /// returns them. ToList forces all the loads to happen during this call rather than when
        /// the caller later enumerates the result.
        /// </summary>
        public static IEnumerable<object> Load(this global::Siemens.Automation.Basics.IDlcManager dlcManager, global::Siemens.Automation.DomainObject.DlcLoadFilter filter) => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(dlcManager.FindDlcMetaInfos(filter), info => (object)dlcManager.Load(info.ServiceId)));
        /// <summary>
        /// Calls LookupInstance with the id alone; loadParameters are dropped.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject LookupInstance(this global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ObjectId id, object loadParameters) => context.LookupInstance(id);
        /// <summary>
        /// Returns the browsable's ToString(), or null for a null browsable; the extra arguments
        /// have no effect.
        /// </summary>
        public static string NameValue(this global::Siemens.Automation.Basics.Browsing.IBrowsable browsable, params object[] args) => browsable?.ToString();
        /// <summary>
        /// Casting the handler to object keeps this Action-typed extension from matching again, so
        /// the call goes to the service's own overload that takes the handler as object.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.Notification.NotificationId SubscribeNotification(this global::Siemens.Automation.ObjectFrame.Notification.INotificationService service, global::Siemens.Automation.ObjectFrame.Notification.NotificationType notificationType, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes changeTypes, global::Siemens.Automation.ObjectFrame.Meta.TypeId typeId, Action<global::Siemens.Automation.ObjectFrame.Notification.NotificationType, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes, global::Siemens.Automation.ObjectFrame.Notification.IModelChanges> handler) => service.SubscribeNotification(notificationType, changeTypes, typeId, (object)handler);
        /// <summary>
        /// Calls nothing on the service and returns default(NotificationId), so the handler is
        /// never subscribed for any of the type ids.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.Notification.NotificationId SubscribeNotification(this global::Siemens.Automation.ObjectFrame.Notification.INotificationService service, global::Siemens.Automation.ObjectFrame.Notification.NotificationType notificationType, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes changeTypes, IEnumerable<global::Siemens.Automation.ObjectFrame.Meta.TypeId> typeIds, Action<global::Siemens.Automation.ObjectFrame.Notification.NotificationType, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes, global::Siemens.Automation.ObjectFrame.Notification.IModelChanges> handler) => default;
    }
}
