/*
 * Maps each FB base type to the FB types built on it, then walks that map to list every type
 * derived from a given FB type, directly or through further levels. The map is rebuilt on every
 * call from the type GUIDs in the library family's FBT number table, resolved in the PLC's
 * library. Attach fills the library content and PLC library service fields that the map reads, and
 * Detach clears them, so lookups only work between the two calls.
 */
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
	internal class FbtHierarchyProvider : DlcBase, IResponsibleHierarchyProvider
	{
		protected FbtHierarchyProvider()
		{
		}

		protected sealed override void Attach()
		{
			base.Attach();

			var dlcLocater = new DlcLocater(WorkingContext);

			var libraryVersionService = (LibraryVersionService)dlcLocater.GetCommonService<ILibraryVersionService>();
			m_LibraryContent = libraryVersionService.LCSResourceManager;
			m_PlcLibraryService = ((IPLCLibraryServiceInternal)WorkingContext.DlcResolver.Get<IPLCLibraryService>());
		}

		protected sealed override void Detach()
		{
			m_LibraryContent = null;
			m_PlcLibraryService = null;

			base.Detach();
		}

		public IEnumerable<ISplSwType> GetAllDerivationsOfType(IPLCInfo plcInfo, ISplSwType type)
		{
			IDictionary<ISplSwType, List<ISplSwType>> fbtToBaseType = GetFbtToBaseTypeMapping(plcInfo);

			List<ISplSwType> result = new List<ISplSwType>();
			Stack<ISplSwType> stack = new Stack<ISplSwType>();

			// Find the correct fbtType with the same RID as the FB type inside the FBT-Mapping-Table:
			uint fbtRid = type.Rid;
			// The key is matched by Rid, so an object that is not the map's key but has the same
			// Rid still finds it. A type that is nobody's base has no key and gets an empty list.
			ISplSwType fbType = fbtToBaseType.FirstOrDefault(t => t.Key.Rid == fbtRid).Key;

			if (fbType == null)
			{
				return result;
			}

			// Depth-first walk: each popped type's derived types are added to the result and
			// pushed, so their own derivations follow. With A the base of B and B the base of C,
			// the map is {A:[B], B:[C]}. Starting at A gives [B]; popping B adds C; C has no
			// entry, so the result is [B, C].
			stack.Push(fbType);
			while (stack.Count > 0)
			{
				ISplSwType current = stack.Pop();

				List<ISplSwType> baseTypesRef = null;
				if (fbtToBaseType.TryGetValue(current, out baseTypesRef))
				{
					List<ISplSwType> baseTypes = baseTypesRef;
					result.AddRange(baseTypes);

					foreach (ISplSwType baseType in baseTypes)
					{
						stack.Push(baseType);
					}
				}
			}

			return result;
		}

		public bool IsResponsible(ISplSwType type)
		{
			return type.TypeClass == TypeClass.FbType;
		}

		private IDictionary<ISplSwType, List<ISplSwType>> GetFbtToBaseTypeMapping(IPLCInfo plcInfo)
		{
			var servicesProver = new PlcLibServiceProvider(plcInfo, m_PlcLibraryService, new DlcLocater(WorkingContext));
			var fbtGuidHt = m_LibraryContent.GetPlcInfo(servicesProver.LibraryPLCFamily).FBTNumHtTypeGuidHt;
			Dictionary<ISplSwType, List<ISplSwType>> fbtBase = new Dictionary<ISplSwType, List<ISplSwType>>();

			IPlcLibTargetAccess lookupScope = plcInfo.PlcLibrary;
			foreach (Guid typeGuid in fbtGuidHt.Values)
			{
				PlcLibElementTypeId typeId = new PlcLibElementTypeId(typeGuid);
				// Redirectors are followed, and a GUID that resolves to no element is skipped.
				IPlcLibElement libElementType = lookupScope.LookupInLibrary(typeId, LookupOption.FollowUpRedirectors);
				// Every concrete part is linked to its base, including types that are themselves a
				// base of another type.
				if (libElementType != null)
				{
					IIECPLObject concretePart = libElementType.ConcretePart;
					// Base is the type this concrete part derives from. A part without one is not
					// added, so a type appears as a value only if it has a base, and as a key only
					// if something derives from it.
					var baseMember = concretePart.BlockInterface.CreateStructuralView(PlcLanguages.Public.BlockInterface.ViewElements.Both).Base;

					if (baseMember != null)
					{
						if (!fbtBase.ContainsKey(baseMember.SplType))
						{
							fbtBase.Add(baseMember.SplType, new List<ISplSwType>());
						}
						fbtBase[baseMember.SplType].Add(concretePart.SwType);
					}
				}
			}
			return fbtBase;
		}

		private LcsResourceManager m_LibraryContent;
		private IPLCLibraryServiceInternal m_PlcLibraryService;
	}
}
