/*
 * Resolves PLC library elements for one PLC by version id, name, address or library object, using
 * a lookup cache kept as a service on that PLC. The cache is built on first access and filled from
 * the controller target's typed blocks and from instruction proxies in the program blocks folder,
 * unless the environment rules that out. Retrieve and both LookupBelowPlc overloads ask the cache
 * first and then fall back to the system library resource manager or the target block lookup.
 * CacheProxy and CacheLibElement add entries, but not while the handle returned by
 * LockLibElementCache is undisposed. Each cache entry pairs a library type with an optional
 * project-side proxy or library element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Helpers;
using Siemens.Welrator.Lang.Block.Compiler.SymbolTable;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Logic.Core.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
	/// <summary>
	/// read and interpretes data from library and projects
	/// </summary>
	internal class PlcLibDataAccess : IPlcLibDataAccess
	{
		/// <summary>
		/// Supplies the PLC, the target block lookup, the library service and Meta used below; PLC
		/// and TargetLookup are read through it on every access.
		/// </summary>
		protected readonly IPlcLibServiceProvider m_ServiceProvider;
		private readonly ISysLibResourceManagerInternal m_SysLibAccess;
		/// <summary>
		/// Set only by LockLibElementCache; while true, CacheProxy and CacheLibElement return
		/// without registering anything.
		/// </summary>
		private bool m_CacheIsLocked = false;

		private IPLCInfo PLC => m_ServiceProvider.PLC;
		private IBlockLookup TargetLookup => m_ServiceProvider.TargetLookup;

		#region ctor
		public PlcLibDataAccess(IPlcLibServiceProvider serviceProvider, ISysLibResourceManagerPrivate sysLibResourceManager)
		{
			m_ServiceProvider = serviceProvider;
			m_SysLibAccess = sysLibResourceManager;
		}
		#endregion

		#region Lookup via Version-Id
		public IPlcLibElement Retrieve(PlcLibElementVersionId versionId, LookupCriteria concretePartCriteria,
			Func<PlcLibElementVersionId, bool> isSupported, bool onlyInLibrary)
		{
			// On a miss or a deleted library type, the library is queried only if isSupported
			// accepts the id; otherwise an empty placeholder is stored. That placeholder counts as
			// valid later, so isSupported is not asked again, and its GetCoreObject yields null,
			// which is what CreateCopyable then receives.
			CacheItem item;
			PlcLibraryLookupCacheData cache = LibraryLookupCache;
			if (!cache.TryGetValue(versionId, out item) || !item.IsValid)
			{
				if (isSupported(versionId))
				{
					ICoreObject libraryType = m_SysLibAccess.LookupLibTypeByVersionId(versionId);
					// Registered without a project element, so the name entry is written only if
					// that name has no entry yet.
					item = cache.Register(versionId, libraryType);
				}
				else
				{
					cache.RegisterNotSupported(versionId);
				}
			}
			else
			{
				// When only library content is wanted but the entry carries a project-side
				// element, the library type is fetched afresh and the cache entry is left
				// unchanged.
				if (onlyInLibrary && item.IsInsideProjectLib)
				{
					// the branch seems unlikely but seems to exist
					ICoreObject libraryType = m_SysLibAccess.LookupLibTypeByVersionId(versionId);
					return PlcLibInstruction.CreateCopyable(m_ServiceProvider, libraryType, concretePartCriteria);
				}
			}
			return PlcLibInstruction.CreateCopyable(m_ServiceProvider, item.GetCoreObject(), concretePartCriteria);
		}
		#endregion

		#region handling the cache
		private PlcLibraryLookupCacheData LibraryLookupCache
		{
			get
			{
				// The cache is stored on the PLC, so every instance serving the same PLC shares
				// it. It is registered even when HasDataForCache is false and stays empty, and is
				// not refilled until ClearLookupCache removes it.
				PlcLibraryLookupCacheData cache = PLC.TryGetService<PlcLibraryLookupCacheData>();
				if (cache == null)
				{
					cache = new PlcLibraryLookupCacheData();
					PLC.AddService(cache);
					FillLookupCacheFromPLC(cache);
				}
				return cache;
			}
		}

		public void ClearLookupCache()
		{
			// Dropping the service means the next cache access rebuilds it from the PLC.
			PLC.RemoveService<PlcLibraryLookupCacheData>();
		}

		public bool IsCacheEmpty
		{
			get
			{
				// Checks without creating the cache, so asking never triggers a fill.
				PlcLibraryLookupCacheData cache = PLC.TryGetService<PlcLibraryLookupCacheData>();
				if (cache == null)
				{
					return true;
				}
				return cache.IsEmpty;
			}
		}

		public void FillLookupCacheFromPLC()
		{
			// Reading the property is what creates and fills the cache; if it already exists, this
			// does nothing.
			PlcLibraryLookupCacheData cache = LibraryLookupCache;
		}

		private void FillLookupCacheFromPLC(PlcLibraryLookupCacheData cache)
		{
			if (HasDataForCache)
			{
				FillLookupCacheBlocks(PLC.ControllerTarget, cache);
				FillLookupCacheProxies(PLC.ProgramBlocksFolder, cache);
			}
		}

		/// <summary>
		/// code can be invoked inside of commissioning, compiling, freezing lib
		/// so hide the lookup at this point
		/// </summary>
		protected virtual bool HasDataForCache
		{
			get
			{
				// False in the ILIB, TROFF and FLIB environments and in the DRIVE_DIAG_FW context.
				// LookupBelowPlc(string) uses the same test to decide whether the target lookup
				// fallback may run.
				return PLC.Environment != TargetEnvironment.ILIB
					&& PLC.Environment != TargetEnvironment.TROFF
					&& PLC.Environment != TargetEnvironment.FLIB
					&& GlobalContext.CurrentContext != OperationContext.DRIVE_DIAG_FW;
			}
		}

		private static void FillLookupCacheBlocks(ICoreObject target, PlcLibraryLookupCacheData cache)
		{
			// Only user types, system data types and function block templates that carry a
			// non-empty VersionId are selected; the empty Guid is bound as the emptyGuid query
			// parameter.
			string coreQuery = target.SelectBlocks("UserTypeData", "SystemDatatypeData", "FunctionBlockTemplateData") + " WHERE block.ICoreTypeObjectAttributes.VersionId <> $emptyGuid";
			IQueryExpression query = target.Context.CreateQuery(coreQuery);
			query.Parameters["emptyGuid"].Value = Guid.Empty;
			var blocks = target.RunQuery(query);
			foreach (ICoreObject block in blocks)
			{
				// Register follows the IsDerivedFrom link to the library type and skips blocks
				// that have none.
				cache.Register(block);
			}
		}

		private static void FillLookupCacheProxies(ICoreObject programBlocksFolder, PlcLibraryLookupCacheData cache)
		{
			#region querytext
			/* the query is the same as:
			 * programBlocksFolder.GetDerivedObjectQueryClosure(IECPLInstructionProxyData.IsInstructionProxyForClosure)
			 */
			var query = string.Concat("USING Siemens.Automation.ObjectFrame ",
				" USING Siemens.Welrator.Lang.Model.Blocks",
				" USING Siemens.Welrator.Lang.Model.Idents",
				" USING Siemens.Welrator.Lang.Model.Structures",
				" USING Siemens.Welrator.Lang.Model.OOP",
				" SELECT proxy.OBJECTS",
				" FROM OBJECTS (", programBlocksFolder.GetObjectType().FullName, ") folder, ",
				" folder->Children<IECPLInstructionProxyData> proxy");
			// Returns the direct IECPLInstructionProxyData children of the folder; the folder's
			// runtime type name is spliced into the FROM clause.
			var proxys = programBlocksFolder.RunQuery(query);

			foreach (ICoreObject proxy in proxys)
			{
				cache.Register(proxy);
			}
			#endregion
		}
		#endregion

		void IPlcLibDataAccess.CacheProxy(PlcLibElementVersionId versionId, ICoreObject instructionProxy)
		{
			if (instructionProxy == null)
			{
				throw new ArgumentNullException(nameof(instructionProxy));
			}
			if (m_CacheIsLocked)
			{ // at this point a proxy can already be inserted. Due to update model?
				return;
			}
			// Only a proxy linked to a library type is cached, keyed by the given versionId rather
			// than by the type's own VersionId attribute.
			ICoreObject libraryType = instructionProxy.GetLinkedObject(CoreObject.IsDerivedFrom);
			if (libraryType != null)
			{
				LibraryLookupCache.Register(versionId, libraryType, instructionProxy);
			}
		}

		void IPlcLibDataAccess.CacheLibElement(PlcLibElementVersionId versionGuid, IIECPLObject part)
		{
			if (part == null)
			{
				throw new ArgumentNullException(nameof(part));
			}
			// Code blocks are rejected outright; other parts are registered with the version id
			// read from their linked library type.
			if (part is ICodeBlock)
			{
				throw new ArgumentException("part must not be a codeBlock!  Different library model!", nameof(part));
			}
			// If the cache is locked while copying from one PLC to another => it is absolutel not allowed to save them
			// because a reference from one PLC to another is not supported.
			if (!m_CacheIsLocked)
			{
				LibraryLookupCache.Register(part.CoreObject);
			}
		}

		IDisposable IPlcLibDataAccess.LockLibElementCache(bool disallowCopyToPlc)
		{
			// A nested lock returns a no-op handle, so only disposing the outermost handle
			// unlocks. Example: Lock(true) then Lock(false) leaves DisableInvalidVersionIdLookup
			// true until the first handle is disposed.
			if (m_CacheIsLocked)
			{
				return OnDispose.DoNothing();
			}
			IPLCLibraryServiceInternal libService = m_ServiceProvider.LibService;
			libService.DisableInvalidVersionIdLookup = disallowCopyToPlc;
			m_CacheIsLocked = true;

			return OnDispose.Invoke(() =>
			{
				libService.DisableInvalidVersionIdLookup = false;
				m_CacheIsLocked = false;
			});
		}

		#region lookup
		List<IIECPLObject> IPlcLibDataAccess.RetrieveLibElements(LookupByClassicHeader criteria)
		{
			if (criteria == null)
			{
				throw new ArgumentNullException(nameof(criteria));
			}
			long value = criteria.InterfaceModifiedId;
			// An id of zero means it was not set, so it is derived from the InterfaceModified
			// timestamp instead.
			if (value == 0)
			{
				value = TimestampConverter.DateTimeToTimeId(criteria.InterfaceModified);
			}
			// get all objects with name, author, version and family
			PlcLibraryPartInformation info = new PlcLibraryPartInformation(value, criteria.Family, criteria.Name, criteria.Author, criteria.Version, BlockClass.NONE, Int32.MaxValue);
			var blocks = m_SysLibAccess.GetTypeCoreObjectCollFromLib(info).ToIECPLObject();
			return blocks.ToList();
		}

		IPlcLibElement IPlcLibDataAccess.RetrieveOB(LookupOrganizationBlock criteria, IOBType obType, bool obTypeFromParser)
		{
			if (criteria == null)
			{
				throw new ArgumentNullException(nameof(criteria));
			}
			// The library number and whether the PLC is classic pick the OB type; null is returned
			// when the library has none.
			IIECPLObject libraryType = m_SysLibAccess.GetOBCoreObjectFromLib(criteria.LibraryNumber, PLC.IsClassicPLC).GetIECPLObject();
			if (libraryType != null)
			{
				return new PlcLibOrganizationBlock(PLC, libraryType, criteria, obType, obTypeFromParser);
			}
			return null;
		}

		IPlcLibElement IPlcLibDataAccess.CreateFrom(IIECPLObject libElement, LookupCriteria concretePartCriteria)
		{
			// Returns null unless the element has a library root part and is of kind LibraryType.
			if (!IsValidLibBlock(libElement))
			{
				return null;
			}
			return PlcLibInstruction.Create(m_ServiceProvider, libElement, concretePartCriteria);
		}

		public IPlcLibElement CreateCopyableFrom(LookupByLibObject criteria)
		{
			if (criteria == null)
			{
				return null;
			}
			// A given LibElement takes precedence, and then the rest of the criteria is not used.
			if (criteria.LibElement != null)
			{
				return CreateCopyableFrom(criteria.LibElement);
			}
			return PlcLibInstruction.Create(m_ServiceProvider, criteria);
		}

		public IPlcLibElement CreateCopyableFrom(IIECPLObject libElement, LookupCriteria concretePartCriteria = null)
		{
			if (libElement == null)
			{
				return null;
			}
			// For an element of this PLC, it is wrapped directly and concretePartCriteria is
			// ignored; otherwise the VisiblePartInverse link leads to the object that is wrapped
			// as copyable.
			if (libElement.PLC == PLC)
			{
				return PlcLibInstruction.Create(m_ServiceProvider, libElement, null);
			}
			return PlcLibInstruction.CreateCopyable(m_ServiceProvider, libElement.CoreObject.GetLinkedObject(CoreObject.VisiblePartInverse), concretePartCriteria);
		}

		public IIECPLObject LookupBelowPlc(string typeName)
		{
			CacheItem item;
			var cache = LibraryLookupCache;
			// Name lookup is case-insensitive and only accepts entries whose project element still
			// exists.
			if (cache.TryGetValue(typeName, out item) && item.IsBelowPlc)
			{
				ICoreObject visiblePartOrProxy = item.GetCoreObject();
				// A block source element is returned as is; a proxy is resolved through the
				// objects derived from it.
				if (visiblePartOrProxy.IsTypeOf(GeneralBlockSourceData.FullName))
				{
					return visiblePartOrProxy.GetIECPLObject();
				}
				if (visiblePartOrProxy.IsExactTypeOf(IECPLInstructionProxyData.TypeId))
				{
					// this is a bit weak because it might return proxies with other name,
					// but same author and version
					foreach (ICoreObject proxyBase in visiblePartOrProxy.EnumerateLinkedObjects(CoreObject.DerivesTo, false))
					{
						// The first derived object whose name matches case-insensitively wins.
						if (proxyBase.GetName().Equals(typeName, StringComparison.OrdinalIgnoreCase))
						{
							return proxyBase.GetIECPLObject();
						}
					}
				}
			}
			// When cache data exists, a miss ends here; the target lookup below runs only where
			// the cache cannot be filled.
			if (HasDataForCache)
			{
				return null;
			}

			var result = TargetLookup.FindBlockByName(null, typeName, BlockClass.NONE);
			var codeBlock = result?.CoreObject.GetLinkedObject(CoreObject.IsDerivedFrom);
			if (codeBlock == null)
			{
				return null;
			}
			// For code blocks, the Author attribute of the linked type must equal typeName
			// (ignoring case), otherwise the hit is rejected.
			if (result is ICodeBlock)
			{
				var libInfo = codeBlock.GetAttributeSet<ICoreAttributes>().Author;
				if (!libInfo.Equals(typeName, StringComparison.OrdinalIgnoreCase))
				{// something was found in the project but name is not an exact match
					return null;
				}
			}
			return result;
		}

		public IIECPLObject LookupBelowPlc(PlcLibElementVersionId versionId, LookupCriteria concretePartCriteria)
		{
			// Short-circuits to null whenever the mocked unit test context is running.
			if (Siemens.Welrator.Lang.Toolbox.ApplicationContext.MockedUnitTestContext.IsRunning)
			{
				return null;
			}
			CacheItem item;
			// if in offline: check name and place in project > always wrong, because any application creates a link to high level blocks
			//    instead: check versionId? false: if lib for this block is missing we cannot compare by versionId.
			if (PLC.IsOffline && LibraryLookupCache.TryGetValue(versionId, out item) && item.IsBelowPlc)
			{ // agree with version id
				// A cached hit counts only if the wrapped element has a concrete part located in
				// the PLC copy; otherwise the name-based search below runs.
				IPlcLibElement result = PlcLibInstruction.CreateCopyable(m_ServiceProvider, item.GetCoreObject(), concretePartCriteria);
				if (result?.ConcretePart != null && result.Location == Location.PlcCopy)
				{ // correct Version Id
					return result.ConcretePart;
				}
			}

			// concretePartCriteria is dereferenced here, so this path needs it to be non-null.
			string conName = concretePartCriteria.ConcretePartName;
			if (!conName.IsNullOrEmpty())
			{ // we call by name
				var block = TargetLookup.FindBlockByName(null, conName, BlockClass.NONE); // returns UDT/FC/FB
				var libInfo = block?.PlcLibraryInfo;
				// Accepted only if PartName equals conName exactly (case-sensitive) and the
				// version id matches.
				if (libInfo != null && libInfo.PartName == conName && libInfo.VersionGuid == versionId)
				{
					return block;
				}
				var typeName = m_ServiceProvider.Meta.GetTypeName(versionId);
				// GetTypeName might return null or conName in case we query by instruction name
				// there is no guarantee that the visble part has the same name as instruction s name...
				if (typeName != null && typeName != conName)
				{
					// Second try under the type name that Meta gives for the version id, with the
					// same exact match test.
					block = TargetLookup.FindBlockByName(null, typeName, BlockClass.NONE);
					libInfo = block?.PlcLibraryInfo;
					if (libInfo != null && libInfo.PartName == conName && libInfo.VersionGuid == versionId)
					{
						return block;
					}
				}
			}
			return null;
		}

		public ICollection<IIECPLObject> LookupBelowPlcByAddress(BlockClass bt, int number)
		{
			// Goes straight to the target lookup without using the cache.
			return TargetLookup.FindBlocksByAddress(bt, number);
		}
		#endregion

		#region help methods
		/// <summary>
		/// Returns if a library block is valid, because it has to have a library root part and must be a library type
		/// </summary>
		/// <param name="libBlock">The block</param>
		/// <returns>true if valid, false otherwise</returns>
		protected static bool IsValidLibBlock(IIECPLObject libBlock)
		{
			// The Kind check runs only after a library root part was found.
			return InterfaceModelHelper.GetLibraryRootPart(libBlock?.CoreObject) != null && libBlock.Kind == Blocks.DOLExternal.BlockKind.LibraryType;
		}
		#endregion

		#region internal cache with helper classes

		/// <summary>
		/// Default instances have both fields null and serve as the not-supported placeholder; they
		/// count as valid and have no core object.
		/// </summary>
		private struct CacheItem
		{
			readonly ICoreObject m_LibraryType;
			readonly ICoreObject m_LibElement;

			public CacheItem(ICoreObject libraryType, ICoreObject libElement = null)
			{
				if (libraryType == null)
				{
					throw new ArgumentNullException(nameof(libraryType));
				}
				m_LibraryType = libraryType;
				m_LibElement = libElement;
			}

			public ICoreObject GetCoreObject()
			{
				// An undeleted project element is preferred; otherwise the library type is
				// returned.
				if (m_LibElement != null && !m_LibElement.IsDeleted)
				{
					return m_LibElement;
				}
				return m_LibraryType;
			}

			public bool IsBelowPlc => m_LibElement != null && !m_LibElement.IsDeleted;

			/// <summary>
			/// Unlike IsBelowPlc, this stays true after the element is deleted.
			/// </summary>
			public bool IsInsideProjectLib => m_LibElement != null;

			/// <summary>
			/// False only when a library type exists and has been deleted.
			/// </summary>
			public bool IsValid => m_LibraryType == null || !m_LibraryType.IsDeleted;
		}

		class PlcLibraryLookupCacheData
		{
			/// <summary>
			/// Entries by version id and by instruction name share CacheItem values; names are
			/// compared ignoring case.
			/// </summary>
			readonly PEDictionary<PlcLibElementVersionId, CacheItem> m_LookupByVersionId = new PEDictionary<PlcLibElementVersionId, CacheItem>(32);
			readonly PEDictionary<String, CacheItem> m_LookupByInstructionName = new PEDictionary<String, CacheItem>(32, StringComparer.OrdinalIgnoreCase);

			public bool IsEmpty => m_LookupByInstructionName.Count == 0 && m_LookupByVersionId.Count == 0;

			public CacheItem Register(PlcLibElementVersionId versionId, ICoreObject instruction, ICoreObject proxyOrLibElement = null)
			{
				if (instruction == null)
				{
					throw new ArgumentNullException(nameof(instruction));
				}
				CacheItem item = new CacheItem(instruction, proxyOrLibElement);
				// The version entry is always overwritten. The name entry is replaced only by a
				// registration that carries a proxy or element. Example: registering type X alone,
				// then X with a proxy, then X alone again leaves the proxy entry under X's name.
				m_LookupByVersionId[versionId] = item;
				// only overwrite name if more precise information is available
				// for example a proxy can exist for a visible part, but still it must exist
				String name = instruction.GetName();
				CacheItem dependentItem;

				if (!m_LookupByInstructionName.TryGetValue(name, out dependentItem) || proxyOrLibElement != null)
				{
					m_LookupByInstructionName[name] = item;
				}
				return item;
			}

			public void Register(ICoreObject proxyOrLibElement)
			{
				if (proxyOrLibElement == null)
				{
					throw new ArgumentNullException(nameof(proxyOrLibElement));
				}
				// Objects without a library type are skipped; the version id comes from the type's
				// attributes.
				ICoreObject typeElement = proxyOrLibElement.GetLinkedObject(CoreObject.IsDerivedFrom);
				if (typeElement == null)
				{ // built-in
					return;
				}
				ICoreTypeObjectAttributes attrsFromOf = typeElement.GetAttributeSet<ICoreTypeObjectAttributes>();
				Register(new PlcLibElementVersionId(attrsFromOf.VersionId), typeElement, proxyOrLibElement);
			}

			/// <summary>
			/// Register a not existing versionid because its library is not supported (e.g. in self-compile)
			/// </summary>
			/// <param name="versionId"></param>
			public void RegisterNotSupported(PlcLibElementVersionId versionId)
			{
				// Only the version map gets the placeholder, so name lookups are unaffected, but
				// IsEmpty becomes false.
				m_LookupByVersionId[versionId] = new CacheItem();
			}

			public bool TryGetValue(PlcLibElementVersionId versionId, out CacheItem libObject)
			{
				return m_LookupByVersionId.TryGetValue(versionId, out libObject);
			}

			public bool TryGetValue(String instructionName, out CacheItem libObject)
			{
				return m_LookupByInstructionName.TryGetValue(instructionName, out libObject);
			}
		}
		#endregion
	}
}
