/*
 * Lists the system-library named value types that a project uses, mapping each type's full name to
 * the library version it comes from. The public method stores its arguments in fields that the
 * private helpers read. While the ident manager registration is held, it walks all named value
 * type idents and skips those referenced only as type references from interfaces or symbol
 * structures. It looks up each remaining type's id among the system library elements of kind
 * NamedValueType for the software target. Matches are added to the dictionary, and the first entry
 * wins for duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.DomainObjects;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.SwTarget.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL;

/// <summary>
/// Represents a provider for retrieving system named value type information.
/// </summary>
public class SystemNamedValueTypeInfoProvider : DlcBase, ISystemNamedValueTypeUsageProvider
{
	/// <summary>
	/// These three fields are overwritten on each public call, so concurrent calls on one instance
	/// would share them.
	/// </summary>
	private IWorkingContext m_WorkingContext;

	private ISwTarget m_SwTarget;

	private IIdentManager m_IdentManager;

	/// <summary>
	/// Gets all system named value types which are used.
	/// </summary>
	/// <param name="workingContext">The working context.</param>
	/// <param name="swTarget">The software target.</param>
	/// <param name="identManager">The ident manager.</param>
	/// <returns>A dictionary containing the system named value types.</returns>
	/// <exception cref="ArgumentNullException">Thrown when workingContext, swTarget, or identManager is null.</exception>
	public Dictionary<string, string> GetAllSystemNamedValueTypes(IWorkingContext workingContext, ISwTarget swTarget, IIdentManager identManager)
	{
		if (workingContext == null)
		{
			throw new ArgumentNullException("workingContext");
		}
		if (swTarget == null)
		{
			throw new ArgumentNullException("swTarget");
		}
		if (identManager == null)
		{
			throw new ArgumentNullException("identManager");
		}
		m_WorkingContext = workingContext;
		m_SwTarget = swTarget;
		m_IdentManager = identManager;
		return GetSystemNamedValueTypes();
	}

	private Dictionary<string, string> GetSystemNamedValueTypes()
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		LibraryInfo libraryInfo = null;
		// Enumeration happens inside the using block, so it finishes before the registration is
		// disposed.
		using (((IBaseIdentManager)m_IdentManager).Register(IdentManagerRegisterMode.All))
		{
			IEnumerable<IIdent> identsByType = ((IIdentManagerExternal)m_IdentManager).GetIdentsByType(typeof(INamedValueTypeIdent), false, IdentSearchMode.Default);
			foreach (IIdent item in identsByType)
			{
				// All returns true for an empty Locations set, so an ident with no locations is
				// skipped too. An ident with one local-interface reference and one reference of
				// another kind is kept.
				if (((IIdentXRefInfo)item).Locations.All((IIdentXRefLocation x) => x.AccessKind == XRefAccessKind.NamedValueTypeTypeRefByLocalInterface || x.AccessKind == XRefAccessKind.NamedValueTypeTypeRefByGlobalInterface || x.AccessKind == XRefAccessKind.NamedValueTypeTypeRefBySymbolStructure))
				{
					continue;
				}
				// The named value type's Id is what gets matched against library element names.
				string id = ((INamedValueTypeUniqueIdentification)((INamedValueTypeIdent)item).GetNamedValueType()).Id;
				bool found = TryGetSystemNamedValueTypeInfo(id, out libraryInfo);
				// A repeated id keeps the version recorded first.
				if (found && !dictionary.ContainsKey(libraryInfo.Fqn))
				{
					dictionary.Add(libraryInfo.Fqn, libraryInfo.Version);
				}
			}
		}
		return dictionary;
	}

	/// <summary>
	/// A null name throws, while an empty one returns false without querying the library. On every
	/// other lookup, the factory is resolved and asked for a provider again.
	/// </summary>
	private bool TryGetSystemNamedValueTypeInfo(string fqn, out LibraryInfo libraryInfo)
	{
		if (fqn == null)
		{
			throw new ArgumentNullException("fqn");
		}
		libraryInfo = null;
		bool result = false;
		string text = string.Empty;
		if (string.IsNullOrEmpty(fqn))
		{
			return result;
		}
		Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo.IDocumentLibraryElementsInfoProvider documentLibraryElementsInfoProvider = m_WorkingContext.DlcResolver.Get<IDocumentLibraryElementsInfoProviderFactory>().CreateDocumentLibraryElementsInfoProvider();
		IEnumerable<ISystemLibraryElement> systemLibraryElements = documentLibraryElementsInfoProvider.GetSystemLibraryElements(m_SwTarget, LibraryElementKind.NamedValueType);
		foreach (ISystemLibraryElement item in systemLibraryElements)
		{
			if (IsMatchingNamedValueType(item, fqn))
			{
				// Takes the first version of the first matching element; First throws if that
				// element has no versions.
				text = item.Versions.First().Version;
				break;
			}
		}
		// An empty version string is treated as not found, so libraryInfo stays null.
		if (!string.IsNullOrEmpty(text))
		{
			result = true;
			libraryInfo = new LibraryInfo(fqn, text);
		}
		return result;
	}

	/// <summary>
	/// Matching is ordinal and case-sensitive. With an empty namespace, the entity name alone is
	/// compared. Otherwise the name is joined with a dot, so namespace "A" and entity "B" match
	/// only "A.B".
	/// </summary>
	private static bool IsMatchingNamedValueType(ISystemLibraryElement systemLibraryElement, string fqn)
	{
		if (systemLibraryElement.Namespace.IsNullOrEmpty() && systemLibraryElement.EntityName.Equals(fqn))
		{
			return true;
		}
		string text = systemLibraryElement.Namespace + "." + systemLibraryElement.EntityName;
		if (text.Equals(fqn))
		{
			return true;
		}
		return false;
	}
}
