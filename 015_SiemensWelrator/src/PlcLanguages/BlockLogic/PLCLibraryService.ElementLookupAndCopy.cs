using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Migration;
using Siemens.Welrator.DomemoryLayouter;
using Siemens.Welrator.Lang.CompileSys.NamedValueType;
using Siemens.Welrator.Lang.Infrastructure.InstanceSupport;
using Siemens.Welrator.Lang.Library;
using Siemens.Welrator.Lang.Library.Administration;
using Siemens.Welrator.Lang.Make;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.AreaStructures;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Identifiers;
using Siemens.Welrator.Lang.Model.Platform.PersistRoot;
using Siemens.Welrator.Lang.Model.PLCOpen;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Naming;
using Siemens.Welrator.Lang.Plc;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PLInternal.Visitors;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using Siemens.Welrator.Lang.Toolbox.Enumeration;
using Siemens.Welrator.Lang.Toolbox.Logging;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces.S7;
using Siemens.Welrator.Lang.Types.Interfaces.S7.Attributes;
using Siemens.Welrator.Lang.Types.Interfaces.Types;
using Siemens.Welrator.Lang.Types.Interfaces.Types.Attributes;
using Siemens.Welrator.Lang.Types.Types;
using Siemens.Welrator.Lang.VersionCheckService;
using Siemens.Welrator.Lang.SwTarget.Interfaces.Enums;
using Siemens.Welrator.Lang.Model.TIAUnit;
using Siemens.Welrator.Hwcn.Abstractions.Units.Controller;
using Siemens.Welrator.Lang.Infrastructure.Service;
using Siemens.Welrator.Lang.PlcLibrary;
using Siemens.Welrator.Hwcn.Abstractions.CodeGen.SwExtensions;
using Siemens.Welrator.Domemory.DBAccess.Abstractions.Interfaces;
using Siemens.Welrator.Lang.Infrastructure.Helpers;
using Siemens.Welrator.Hwcn.Abstractions.CodeGen.SwUnits;
using Siemens.Welrator.Lang.CompileSys.Platform.Common;
using Siemens.Welrator.Lang.Library.Administration.SubElements;
using Siemens.Welrator.Lang.Library.Administration.LibFile;
using Siemens.Welrator.Lang.Library.ProxyWithVersion;
using Siemens.Welrator.Lang.Make.S7Sync;
using Siemens.Welrator.Lang.Model.Blocks.UDT;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.Types.Interfaces.LD;
using Siemens.Welrator.Utils;
using Siemens.Welrator.Lang.Plc.Symbols;
using Siemens.Welrator.Lang.Library.Administration.Namespaces;
using Siemens.Welrator.Lang.Library.Administration.Importer;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
{
// Find LibElement
private ICoreObject FindLibElementInternal(string blockName, ICoreObject controllerTarget,LibraryElementNamespace libNamespace)
{
	// The lookup name is upper-cased with invariant culture, so the search ignores case; the
	// original spelling is kept for the error message.
	var name=blockName.ToUpperInvariant();

	var element = m_LibraryContentService.FindLibraryElement( name, controllerTarget,libNamespace);

	// While a library is being generated, a missing element is fatal, because dependencies must be
	// created before the elements that use them; outside generation the fallback lookup below is
	// tried instead.
	if( element==null && ApplicationContext<PlcLibraryGeneration>.IsRunning)
	{
		throw new BlockLogicException( "Searching for LibraryElement: '" + blockName +"'. This seems to be an element, which is used by other elements. Please create such elements first and change order in *.libProj (obsolete: use DirectoryOrder.xml and FileOrder.xml)");
	}

	// Fallback lookup by S7 code block name runs only for plain names; names carrying a "GUID:" or
	// "DVER:" marker are identifier lookups and return null when the primary search fails.
	if( ( element == null ) && !name.Contains("GUID:") && !name.StartsWith("DVER:", StringComparison.Ordinal) )
	{
		element = m_LibraryContentService.FindLibraryElementByS7CodeBlockName(name, controllerTarget);
	}

	return element;
}

/// <summary>
/// Find PLC type in the given scope by <paramref name="typeGuid"/>.
/// </summary>
/// <param name="typeGuid">Type <see cref="Guid"/> to search for.</param>
/// <param name="controllerTarget">SCOPE where the type will be searched.</param>
/// <returns> An instance of <see cref="IPLCLibraryElement"/> if the type is found in the given scope or its revisions; otherwise <see cref="null"/>.</returns>
public IPLCLibraryElement FindPlcType(Guid typeGuid, ICoreObject controllerTarget)
{
	Guid getVersionGuid;
	// The version guid returned alongside the type is not used here; only the type object matters.
	var legacyTypeObject = m_LibraryContentService.FindTypeByTypeGuid(typeGuid, controllerTarget, out getVersionGuid);
	if (legacyTypeObject == null)
	{
		return null;
	}
	return new PLCLibraryElement(legacyTypeObject, true);
}

/// <summary>
///  Find PLC type in the given scope by <paramref name="versionGuid"/>.
/// </summary>
/// <param name="versionGuid">Version <see cref="Guid"/> to search for.</param>
/// <param name="controllerTarget">SCOPE where the type will be searched.</param>
/// <returns> An instance of <see cref="IPLCLibraryElement"/> if the type is found in the given scope and its revisions; otherwise <see cref="null"/>.</returns>
public IPLCLibraryElement FindPlcTypeByVersionGuid(Guid versionGuid, ICoreObject controllerTarget)
{
	// When invalid version identifiers are to be rejected, the version is checked first with an
	// empty type id, and any result other than Success yields null without searching.
	if (DisableInvalidVersionIdLookup)
	{
		var versionCheckResult = CheckElementVersion(controllerTarget, (Guid)PlcLibElementTypeId.Empty, versionGuid, null);
		if (versionCheckResult != LVSDefines.VersionCheckResult.Success)
		{
			return null;
		}
	}

	// The legacy version object is wrapped as a PLCLibraryElement; null means the version was not
	// found in the scope.
	var legacyVersionObject = m_LibraryContentService.FindTypeByVersionGuid(versionGuid, controllerTarget);
	if (legacyVersionObject == null)
	{
		return null;
	}
	return new PLCLibraryElement(legacyVersionObject, true);
}

/// <summary>
/// Returns the linked code block of the given block class and number, but only if its name maps to
/// a type guid for the PLC family and a reference node exists for its original part name; otherwise
/// null.
/// </summary>
private ICoreObject GetSfxFromInstruction(ICoreObject instruction, string plc, BlockClass type, int number)
{
	// Links are followed in their own direction with duplicates skipped, so each visible part is
	// checked once.
	using (var linkedObjects = instruction.GetLinkedObjects(LibraryTypeData.VisibleParts, GetLinkedObjectsFlags.RespectLinkDirection | GetLinkedObjectsFlags.SkipDuplicates | GetLinkedObjectsFlags.UseProxies))
	{
		foreach (var item in linkedObjects)
		{
			if (item.IsTypeOf(CodeBlockData.FullName))
			{
				var codeBlock1 = item.GetAttributeSet<IGeneralBlockSourceData>();
				if (codeBlock1.BlockType == type && number == codeBlock1.Number)
				{
					var name = CoreObjectExtensions.GetName(codeBlock1.CoreObject);
					var typeGuid = this.m_LibraryContentService.LibraryVersionService.LCSResourceManager.GetTypeGuidByS7CodeBlockNameForTypes(name, plc);
					if (typeGuid != Guid.Empty)
					{
						var codeBlock2 = item.GetAttributeSet<IGeneralBlockSourceData>();
						var downstageReferenceNode = this.GetReferenceNodeByName(instruction, codeBlock2.OriginalPartName, plc);
						if (downstageReferenceNode != null)
						{
							return item;
						}
					}
				}
			}
		}
	}
	return null;
}

/// <summary>
/// Builds a map from SFC number to code block for the controller; numbers whose type or block
/// cannot be resolved are left out, so the map may be smaller than the resource table.
/// </summary>
Dictionary<int, ICoreObject> IPLCLibraryServiceInternal.GetSFCList(ICoreObject controllerTarget)
{
	var dictionary = new Dictionary<int, ICoreObject>();
	var plc = LCSDefines.GetLibraryPLCFamily(controllerTarget);
	var downstageDictionary = this.m_LibraryContentService.LibraryVersionService.LCSResourceManager.SfcNumHtTypeGuidHt(controllerTarget);
	foreach (var key in downstageDictionary.Keys)
	{
		Guid getTypeVersion;
		var legacyTypeObject = this.m_LibraryContentService.FindTypeByTypeGuid(downstageDictionary[key], controllerTarget, out getTypeVersion);
		if (legacyTypeObject != null)
		{
			var sfx = this.GetSfxFromInstruction(legacyTypeObject, plc, BlockClass.SFC, key);
			if (sfx != null)
			{
				// Keys come from the resource table's own keys, so Add never meets a duplicate
				// here.
				dictionary.Add(key, sfx);
			}
		}
	}
	return dictionary;
}

/// <summary>
/// Same as the SFC list, but for SFB numbers and blocks.
/// </summary>
Dictionary<int, ICoreObject> IPLCLibraryServiceInternal.GetSFBList(ICoreObject controllerTarget)
{
	var dictionary = new Dictionary<int, ICoreObject>();
	var plc = LCSDefines.GetLibraryPLCFamily(controllerTarget);
	var lcsResourceManager = m_LibraryContentService.LibraryVersionService.LCSResourceManager;
	var downstageDictionary = lcsResourceManager.SfbNumHtTypeGuidHt(controllerTarget);
	
	foreach(KeyValuePair<int, Guid> kvp in downstageDictionary)
	{
	    var key = kvp.Key;
	    Guid getTypeVersion;
	    var legacyTypeObject = m_LibraryContentService.FindTypeByTypeGuid(kvp.Value, controllerTarget, out getTypeVersion);
	    if (legacyTypeObject != null)
	    {
		   var sfx = GetSfxFromInstruction(legacyTypeObject, plc, BlockClass.SFB, key);
		   if (sfx != null)
		   {
			  dictionary.Add(key, sfx);
		   }
	    }
	}
	return dictionary;
}

private List<ICoreObject> CopyMfbUdtAndSetLink(ICoreObject partInProject, ICoreObject partInLibrary, ICoreObject controllerTarget, bool undertakeVersion, IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt)
{
	var list = new List<ICoreObject>();
	// Online software objects take their dependencies from the library part; otherwise they are
	// enumerated from the project part.
	var attributeData = partInProject.IsTypeOf(OnlineSWObjectData.FullName) ? InterfaceModelHelper.EnumerateDependentLibElementsToCopyToPlcOnline(partInLibrary) : InterfaceModelHelper.EnumerateDependentLibElementsToCopyToPlc(partInProject);
	foreach (var libraryElement in attributeData)
	{
		var parent = libraryElement.GetParent();
		// Elements owned by an IEC PL instruction need the instruction copied first and then the
		// part copied into it; other owners are copied whole.
		if (parent.IsTypeOf(IECPLInstructionData.FullName))
		{
			var instruction = this.CopyLibraryObjectToProjectInternal(parent, controllerTarget, undertakeVersion);
			var result = CopyLibraryPartToProject(libraryElement, instruction, controllerTarget, undertakeVersion, out var addToDependentLibObjects, patchedBlocksFxFromNumHt);
			if (addToDependentLibObjects)
			{
				// Only parts flagged by the copy are returned as dependent library objects.
				list.Add(result);
			}
		}
		else
		{
			this.CopyLibraryObjectToProjectInternal(parent, controllerTarget, undertakeVersion);
		}
	}
	// The make level is reset after the dependencies are copied, so call structure and interface
	// source are rebuilt against the new parts.
	MakeUtilities.SetMakeLevel(partInProject, MakeLevel.CallStructure | MakeLevel.InterfaceSourceAvailable, false);
	return list;
}

/// <summary>
/// Copies each callee recorded in the library part's expando data and links the project proxy to
/// the copied owners with a depends-on link.
/// </summary>
private List<ICoreObject> CopyReferencedCalleesAndSetLink(ICoreObject projectLibraryTargetProxy, ICoreObject partInLibrary, ICoreObject controllerTarget, bool undertakeVersion, IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt)
{
	var list = new List<ICoreObject>();
	var genericAttributeSet = (IGenericAttributeSet)partInLibrary.GetAttributeSet(typeof(IExpandoInformationData));
	var calleeCount = 0;
	// The callee count is read only when a first callee entry exists, so parts without callee data
	// copy nothing and the loop runs zero times.
	if (genericAttributeSet.GetAttribute("CalleeRef_0") is string)
	{
		calleeCount = (int)genericAttributeSet.GetAttribute("NumberOfReferencedCallees");
	}
	var projectInterface = projectLibraryTargetProxy.GetAttributeSet<IGenericInterfaceData>();
	for (var calleeIndex = 0; calleeIndex < calleeCount; calleeIndex++)
	{
		var calleeRef = genericAttributeSet.GetAttribute("CalleeRef_" + calleeIndex) as string;
		var calleeName = genericAttributeSet.GetAttribute("CalleeName_" + calleeIndex) as string;
		var libraryOwnerProxy = partInLibrary.GetLinkedObject(CoreObject.Parent);
		// Unless the interface version is the CalleeRef marker, the owner is looked up by callee
		// name, including depends-on links; otherwise the library part's parent is used.
		if (projectInterface.Version.ToString().ToUpperInvariant() != "CalleeRef".ToUpperInvariant())
		{
			libraryOwnerProxy = GetLibraryTargetBlockOwnerProxyIncludingDependOn(libraryOwnerProxy, calleeName);
		}
		// A callee that cannot be resolved aborts the whole copy, naming its version guid.
		if (libraryOwnerProxy == null)
		{
			throw new BlockLogicException("Could not find needed library element with VersionGuid '" + calleeRef + "'!");
		}
		var projectOwnerProxy = CopyLibraryObjectToProjectInternal(libraryOwnerProxy, controllerTarget, undertakeVersion);
		// Only instruction owners get a depends-on link and a part copy; other owners are just
		// copied.
		if (libraryOwnerProxy.IsTypeOf(IECPLInstructionData.FullName))
		{
			SetDependsOnLink(projectLibraryTargetProxy, projectOwnerProxy);
			var partFromIECPLInstruction = GetPartFromIECPLInstruction(libraryOwnerProxy, calleeName, controllerTarget);
			var copiedPart = CopyLibraryPartToProject(partFromIECPLInstruction, projectOwnerProxy, controllerTarget, undertakeVersion, out var addToDependentLibObjects, patchedBlocksFxFromNumHt);
			if (addToDependentLibObjects)
			{
				list.Add(copiedPart);
			}
		}
	}
	return list;
}

/// <summary>
/// This is _not_ an overload to <see cref="IPLCLibraryService.CopyLibraryObjectToProject" />. There, callers pass an <see cref="IPLCLibraryElement" /> and
/// there, the method copies an element from the global STD library and all referenced elements also from the global STD library.
/// In the case of this method, callers passes an element from a PLC library solely, which could be e.g. user specified. This method copies an element 
/// from this user defined library to the PLC, and however methods called from this method copies all referenced elements also from user defined
/// libraries--always preferring them over the STD library.
/// <para />
/// Note that this method does not execute <see cref="DoVersionCheckOnElementIfAllowed" />.
/// <para />
/// Contract: The version check has to be done by caller.
/// </summary>
/// <param name="libraryElement"></param>
/// <param name="controllerTarget"></param>
/// <param name="undertakeVersion"></param>
/// <returns></returns>
public ICoreObject CopyPlcLibraryObjectToProject(IPLCLibraryElement libraryElement, ICoreObject controllerTarget, bool undertakeVersion)
{
	if (libraryElement == null)
	{
		throw new ArgumentNullException("libraryElement");
	}
	if (controllerTarget == null)
	{
		throw new ArgumentNullException("controllerTarget");
	}
	// Only the concrete PLCLibraryElement carries the copy-permission flag checked next.
	if(!(libraryElement is PLCLibraryElement element))
	{
		throw new ArgumentException("parameter libraryElement is not type of PLCLibraryElement!");
	}
	if (!element.CanBeCopiedToPlc)
	{
		throw new BlockLogicException("libraryElement can not be copied to PLC!");
	}
	return CopyLibraryObjectToProjectInternal(libraryElement.CoreObject, controllerTarget, undertakeVersion);
}

/// <summary>
/// Copies a non-standard library element to a specific target project. In contrast to
/// <see cref="CopyPlcLibraryObjectToProject" /> can be used to copy standard library elements to a RefScope.
/// </summary>
/// <remarks>
/// Note that this method does not execute <see cref="DoVersionCheckOnElementIfAllowed" />.
/// <para />
/// Contract: The version check has to be done by caller.
/// </remarks>
/// <param name="libObject"></param>
/// <param name="scope"></param>
/// <param name="undertakeVersion"></param>
/// <returns></returns>
public ICoreObject CopyCustomerLibraryObjectToProject(ICoreObject libObject, ICoreObject scope, bool undertakeVersion)
{
	if (libObject == null)
	{
		throw new ArgumentNullException("libObject");
	}
	if (scope == null)
	{
		throw new ArgumentNullException("scope");
	}
	var context = libObject.Context;
	// The object must come from a master copy library or be one of the enabled type or version
	// object kinds.
	if (!context.EnvironmentRootObject.IsTypeOf(LibraryMasterCopyData.FullName) && !IecplLibraryTypeHelper.EnabledTypeOrVersionCoreObjectType(libObject))
	{
		throw new ArgumentException("parameter libObject is not type of LibraryMasterCopyData, IECPLByCopyTypeObject, CodeBlockDataByCopyVersionObject or UserTypeDataByCopyVersionObject!");
	}
	return CopyLibraryObjectToProjectInternal(libObject, scope, undertakeVersion);
}

/// <summary>
/// Adds the derived-from link only when both objects exist and the target is not deleted; otherwise
/// it does nothing.
/// </summary>
private static void DoCopyOrCreateSystemLibraryElementAndSetDerivedFromLink(ICoreObject objectToInitialize, ICoreObject parent)
{
	if (objectToInitialize == null || objectToInitialize.IsDeleted)
	{
		return;
	}
	if (parent == null)
	{
		return;
	}
	objectToInitialize.AddLink(CoreObject.IsDerivedFrom, parent);
}
}
}
