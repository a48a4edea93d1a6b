/*
 * Finds library elements by running persistence queries against one library core context: by block
 * name for a PLC, by type name, by version id, or by version id plus part name. Each query text is
 * built on the first call of its method and cached in a field. Later calls reuse it and only
 * rebind the parameter values. The context either comes straight from the caller, which also
 * switches on project-library mode, or is taken from the library persistence of the loaded
 * SysLibResourceManager.
 */
using System;
using System.Linq;
using Siemens.Automation.CoreServices.Filter;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using static Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager;
using BlockLocation = Siemens.Welrator.PlcLanguages.BlockLogic.BlockLocation;
using ObjectFrameTypeSystem = Siemens.Welrator.PlcLanguages.BlockLogic.ObjectFrameTypeSystem;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
	internal sealed class LookupLibraryElements
	{
		#region construction

		/// <summary>
		/// Project-library mode makes the name query also accept elements bound to the given PLC's
		/// controller target, and it makes that PLC argument mandatory.
		/// </summary>
		public LookupLibraryElements(ICoreContext libraryContext)
		{
			if (libraryContext == null)
			{
				throw new ArgumentNullException("libraryContext");
			}

			m_LibraryContext = libraryContext;
			InsideProjectLibrary = true;
		}

		/// <summary>
		/// InsideProjectLibrary keeps its default of false here, so the name query matches only
		/// elements whose target id is ObjectId.Null.
		/// </summary>
		public LookupLibraryElements(DlcLocater dlcLocater)
		{
			var pLCLibraryService = dlcLocater.LoadDlc<SysLibResourceManager>("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");

			m_LibraryContext = pLCLibraryService.LibPersistence.LibraryContext;
		}
		#endregion //construction

		#region library lookup

		public bool LookupInLibrary(string name, IPLCInfo plc, out IPlcLibElement existingElement)
		{
			if (m_QueryByName == null)
			{
				// In project mode the OR clause fills the {0} slot of the format below. Otherwise
				// string.Format writes the null argument as an empty string, and only the
				// $objectNullId condition remains. The cached text stays valid because
				// InsideProjectLibrary is get-only and set only in a constructor.
				string insideProjectDiscriminator = (InsideProjectLibrary ? " OR libElement.ICoreAttributes.Target.Id = $targetId" : null);
				const string queryContextFormat = "USING Siemens.Automation.ObjectFrame " + " USING Siemens.Welrator.Lang.Model.Blocks " + " USING Siemens.Welrator.Lang.Model.Idents " + " USING Siemens.Welrator.Lang.Model.Structures " + " USING Siemens.Welrator.Lang.Model.OOP " + " SELECT libElement.OBJECTS " + " FROM InterfaceVersionRootData libRootPart, libRootPart->UsedByLibraryBlocks libElement " + " WHERE libRootPart.IInterfaceVersionData.BlockName = $name " +
																	 " AND (libElement.ICoreAttributes.Target.Id = $objectNullId {0}) " +
																	 " ORDER BY libElement.ICoreAttributes.Target " + " DESC"
					;
				string queryContext = string.Format(queryContextFormat, insideProjectDiscriminator);

				m_QueryByName = LibraryContext.Persistence.CreateQuery(queryContext);
			}

			IQueryParameterCollection p = m_QueryByName.Parameters;
			// The name is bound upper-cased with the invariant culture, so "fb1" and "FB1" bind
			// the same value.
			p["name"].Value = name.ToUpperInvariant();
			p["objectNullId"].Value = ObjectId.Null;
			if (InsideProjectLibrary)
			{
				// The PLC is needed only to bind $targetId; outside project mode it may be null.
				if (plc == null)
				{
					throw new ArgumentNullException("plc");
				}
				p["targetId"].Value = plc.ControllerTarget.Id;
			}

			using (ICoreObjectCollection resultCollection = LibraryContext.GetCoreObjectCollection(m_QueryByName))
			{
				var result = resultCollection.Cast<ICoreObject>().ToArray();
			}
			existingElement = null;

			return false;
		}

		public IPLCLibraryElement LookupInLibrary(string typeName)
		{
			if (m_QueryByTypeName == null)
			{
				const string queryContext = "USING Siemens.Automation.ObjectFrame " + "SELECT libElement.OBJECTS " +
				                            "FROM DERIVED(Siemens.Automation.DomainModel.LibraryTypeData) libElement " +
				                            "WHERE libElement.ICoreAttributes.Name = $typeName";

				m_QueryByTypeName = LibraryContext.CreateQuery(queryContext);
			}

			m_QueryByTypeName.Parameters["typeName"].Value = typeName;

			using (ICoreObjectCollection resultCollection = LibraryContext.GetCoreObjectCollection(m_QueryByTypeName))
			{
				// Only the first match is used, and no match returns null rather than throwing.
				ICoreObject existingCoreObject = resultCollection.Cast<ICoreObject>().FirstOrDefault();

				return (existingCoreObject == null)
					? null
					: new PLCLibraryElement(existingCoreObject, true);
			}
		}

		public IPLCLibraryElement LookupInLibrary(Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionId)
		{
			if (m_QueryByVersionId == null)
			{
				const string queryPreparation = "USING Siemens.Automation.ObjectFrame USING Siemens.Welrator.Lang.Model.Blocks " + "SELECT libElement.OBJECTS " +
				                                "FROM TYPES(IECPLInstructionData,IECPLLibraryTypeData) libElement WHERE libElement.ICoreTypeObjectAttributes.VersionId = $versionGuid";

				m_QueryByVersionId = LibraryContext.CreateQuery(queryPreparation);
				// Only this query is also prepared right after creation; the prepared query is
				// then reused for every version id.
				LibraryContext.PrepareQuery(m_QueryByVersionId);
			}

			// The version id is bound through its explicit conversion to Guid.
			m_QueryByVersionId.Parameters["versionGuid"].Value = (Guid)versionId;

			using (ICoreObjectCollection resultCollection = LibraryContext.GetCoreObjectCollection(m_QueryByVersionId))
			{
				ICoreObject existingCoreObject = resultCollection.Cast<ICoreObject>().FirstOrDefault();

				return (existingCoreObject == null)
					? null
					: new PLCLibraryElement(existingCoreObject, true);
			}
		}

		public bool LookupInLibrary(PlcLibElementVersionId versionId, string partName, out IPlcLibElement existingElement)
		{
			if (m_QueryByVersionIdAndName == null)
			{
				// Selects the Target of each block-source part whose version id and name both
				// match.
				const string queryContext = "USING Siemens.Automation.ObjectFrame " + " USING Siemens.Welrator.Lang.Model.Blocks " + " USING Siemens.Welrator.Lang.Model.Idents " + " USING Siemens.Welrator.Lang.Model.Structures " + " USING Siemens.Welrator.Lang.Model.OOP " + " SELECT libElement.OBJECTS " +
				                            " FROM (DERIVED(GeneralBlockSourceData)) libPart, libPart->Target libElement " + " WHERE libPart.ICoreTypeObjectAttributes.VersionId = $versionGuid AND libPart.ICoreAttributes.Name = $partName"
					;

				m_QueryByVersionIdAndName = LibraryContext.CreateQuery(queryContext);
			}

			IQueryParameterCollection p = m_QueryByVersionIdAndName.Parameters;

			p["versionGuid"].Value = (Guid)versionId;
			p["partName"].Value = partName;

			using (IQueryEnumerator mQueryEnumerator = LibraryContext.GetQueryEnumerator(m_QueryByVersionIdAndName))
			{
				ICoreObject result = mQueryEnumerator.Cast<ICoreObject>().FirstOrDefault();
			}
			existingElement = null;

			return false;
		}

		#endregion //library lookup

		#region private values

		/// <summary>
		/// Each cached query is null until the first call of the method that uses it.
		/// </summary>
		private IQueryExpression m_QueryByName;
		private IQueryExpression m_QueryByVersionId;
		private IQueryExpression m_QueryByVersionIdAndName;

		private IQueryExpression m_QueryByTypeName;

		#endregion //private values

		#region properties

		/// <summary>
		/// Set only by the constructor that takes a core context.
		/// </summary>
		private bool InsideProjectLibrary { get; }

		private ICoreContext LibraryContext
		{
			get
			{
				return m_LibraryContext;
			}
		}
		private readonly ICoreContext m_LibraryContext;
		#endregion //properties
	}
}
