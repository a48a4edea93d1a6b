using System.Collections.Generic;
using System.Linq;
using System.Text;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Common.BlockInterface;
using Siemens.Welrator.Lang.IdentManager.DOL.Utilities;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Make;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.BlockInterface;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Automation.Basics.Extensions;

namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
 /// <summary>
 /// Prueft invalide InterfaceAccesse. Greift der InterfaceAccess nicht ueber die BlockInterface, sondern ueber absolute
 /// Typeingaben zu, dann wird diese Pruefung nicht ausgefueht und valid zurueckgeliefert. Fehlende, inkonsistente InterfaceAccesse
 /// auf eine Member sind in reiner der BlockInterface hinterlegt, wohingegen absolute Indentifier direkt ueber eine Verwaltung
 /// von des InterfaceAccesses hinterlegt werden.
 /// </summary>
 internal partial class CheckRepairInterfaceAccesses
 {
  private readonly IMCheckAndRepairLogger m_ConsistencyLogger;
  private readonly IIdentManager m_IdentManager;

  private IMemberDataView m_View;
  private Category m_ObjectScope;

  /// <summary>
  /// Konstruktor
  /// </summary>
  /// <param name="identManager"></param>
  /// <param name="consistencyLogger"></param>
  /// <param name="objectScope"></param>
  public CheckRepairInterfaceAccesses(IIdentManager identManager, IMCheckAndRepairLogger consistencyLogger, Category objectScope)
  {
   m_IdentManager = identManager;
   m_ConsistencyLogger = consistencyLogger;
   m_ObjectScope = objectScope;
  }

  /// <summary>
  /// Member-Sicht eines Bausteins
  /// </summary>
  private IMemberDataView View
  {
   get { return m_View ?? (m_View = GetMemberDataView(m_IdentManager.ExternalContext.ContextObject)); }
  }
  
  /// <summary>
  /// Prueft oder repariert bzw. prueft invalide InterfaceAccesse. Greift der InterfaceAccess nicht ueber die
  /// BlockInterface, sondern ueber absolute Typeingaben zu, dann wird diese Pruefung nicht ausgefueht und
  /// valid zurueckgeliefert. Fehlende, inkonsistente InterfaceAccesse auf eine Member sind in reiner der BlockInterface
  /// hinterlegt, wohingegen absolute Indentifier direkt ueber eine Verwaltung von des InterfaceAccesses hinterlegt
  /// werden.
  /// </summary>
  /// <param name="repair"></param>
  public bool Do(bool repair)
  {
   if (!repair)
   {
    return Check();
   }
   return Repair();
  }

  /// <summary>
  /// Repariert die InterfaceAccess
  /// </summary>
  private bool Repair()
  {
   // Reparatur findet nicht statt
   return true;
  }

  /// <summary>
  /// Ueberprueft die InterfaceAccesse.
  /// </summary>
  /// <returns></returns>
  private bool Check(bool logCheckErrors = true)
  {
   // Ident-Manager WH/RH Registrierung (registriert den Baustein, wenn er im Cachscpe ist sonst unsichtbar)
   using (m_IdentManager.Register(IdentManagerRegisterMode.WriteReadable))
   {
    return CheckInterfaceAccesses(logCheckErrors);
   }
  }

  /// <summary>
  /// Ueberprueft die InterfaceAccesse.
  /// </summary>
  /// <returns></returns>
  private bool CheckInterfaceAccesses(bool logCheckError)
  {
   // Uses the non-short-circuiting & so every access is visited and logged even after the first
   // failure; an empty ident list yields true.
   return m_IdentManager.GetIdentsByType(typeof (IInterfaceAccess), true, IdentSearchMode.All).Cast<IInterfaceAccess>().Aggregate(true,
    (current, interfaceAccess) => current & IsInterfaceAccessValid(interfaceAccess, logCheckError));
  }

  /// <summary>
  /// Prueft die Gueltigkeit eines InterfaceAccesses
  /// </summary>
  /// <param name="interfaceAccess"></param>
  /// <param name="logCheckError"></param>
  /// <returns></returns>
  private bool IsInterfaceAccessValid(IInterfaceAccess interfaceAccess, bool logCheckError)
  {
   // Early returns count as valid: when the block's make level is not None, when the ident state
   // is not Valid, for absolute accesses, and for Return-section accesses.
   if (!IsBlockCompileClean(interfaceAccess))
   {
    return true;
   }

   if (!IsIdentstateValid(interfaceAccess))
   {
    return true;
   }

   if (IsAbsoluteAccess(interfaceAccess))
   {
    return true;
   }

   if (interfaceAccess.Section==Section.Return)
   {
    return true;
   }

   // Only runs after the absolute-access check, so AccessObjects is known to be non-empty when the
   // path is rebuilt below.
   if (IgnoreReturnMember(interfaceAccess, m_IdentManager, View))
   {
    return true;
   }

   // Both lookups run unconditionally, so one failure alone can be reported separately from the
   // other.
   bool typeValid = GetMemberById(interfaceAccess);
   bool nameValid = GetMemberByName(interfaceAccess);
   // Only the case where neither ID nor name resolves makes the access invalid; a single failed
   // lookup is logged but still returns true.
   if (typeValid == false && nameValid == false)
   {
    if (logCheckError)
    {
     // In master-copy scope this case is logged as a warning rather than an error, although the
     // method still returns false.
     if (m_ObjectScope.HasFlag(Category.MasterCopies))
     {
      m_ConsistencyLogger.LogCheckWarning_InterfaceAccessWithoutNameAndIdPathInMasterCopy(interfaceAccess.RefId, GetIdPathString(interfaceAccess.IdPath), interfaceAccess.Display(), m_IdentManager.WorkingContext.WorkingContextEnvironment.ToString());
     }
     else
     {
      m_ConsistencyLogger.LogCheckError_InterfaceAccessWithoutNameAndIdPath(interfaceAccess.RefId, GetIdPathString(interfaceAccess.IdPath), interfaceAccess.Display(), m_IdentManager.WorkingContext.WorkingContextEnvironment.ToString());
     }
    }

    return false;
   }

   if (typeValid == false)
   {
    if (logCheckError)
    {
     m_ConsistencyLogger.LogCheckError_InterfaceAccessWithoutIdPath(interfaceAccess.RefId, GetIdPathString(interfaceAccess.IdPath), interfaceAccess.Display(), m_IdentManager.WorkingContext.WorkingContextEnvironment.ToString());
    }
   }

   if (nameValid == false)
   {
    // Unlike the ID-only message, this one is written even when logCheckError is false.
    m_ConsistencyLogger.LogCheckError_InterfaceAccessWithoutName(interfaceAccess.RefId, GetIdPathString(interfaceAccess.IdPath), interfaceAccess.Display(), m_IdentManager.WorkingContext.WorkingContextEnvironment.ToString());
   }

   return true;
  }

  /// <summary>
  /// Ermittle, ob der IdPathObject des InterfaceAccesses echt über die BlockInterface referenziert wird,
  /// dann wird zurückerwartet, dass der Rückgabewert Ignored sein soll.
  /// </summary>
  /// <param name="interfaceAccess"></param>
  /// <param name="identManager"></param>
  /// <param name="view"></param>
  /// <returns>bool</returns>
  public static bool IgnoreReturnMember(IInterfaceAccess interfaceAccess, IIdentManager identManager, IMemberDataView view)
  {
   uint[] idPath = interfaceAccess.IdPath;
   // A single-element or missing ID path addresses a top-level member directly, so it is never
   // treated as an ignored return sub-member.
   if (idPath == null || idPath.Length == 1)
   {
    return false;
   }

   // Only the first ID element is used to find the root member; view may be null, which leads to
   // false.
   IMember member = view != null ? view.Find(new MemberID(new uint[] { idPath[0] })) : null;
   if (member == null || member.Section != Section.Return)
   {
    return false;
   }

   if (!member.TypeData.IsExternalType)
   {
    return false;
   }

   bool result;
   AccessPath accessPath = IdentManagerInternalHelper.AccessObjects2AccessPath(interfaceAccess.AccessObjects, true, out result, identManager).AccessPath;
   // The converted path lacks the root member, so the member name is prepended before the lookup,
   // e.g. name "Ret" plus parts a.b gives Ret.a.b.
   accessPath = CreateAccessPath(member.Name, accessPath);

   AccessResult ar = view.Lookup(accessPath);

   return ar.State == AccessLookupResult.Ignored;
  }

  /// <summary>
  /// Prueft, ob der Member des InterfaceAccesses ueber die ID gefunden wird.
  /// </summary>
  /// <param name="interfaceAccess"></param>
  /// <returns></returns>
  private static bool GetMemberById(IInterfaceAccess interfaceAccess)
  {
   if (interfaceAccess.GetMember() == null)
   {
    return false;
   }
   return true;
  }

  /// <summary>
  /// Whether the member of the interface access is found by name: its access path resolves in the
  /// member view of the block.
  /// </summary>
  private bool GetMemberByName(IInterfaceAccess interfaceAccess)
  {
   if (View == null)
   {
    return false;
   }
   bool result;
   AccessPath accessPath = IdentManagerInternalHelper.AccessObjects2AccessPath(interfaceAccess.AccessObjects, true, out result, m_IdentManager).AccessPath;
   return result && View.Lookup(accessPath) != null;
  }

  /// <summary>
  /// Prueft, ob bei der Compilierung ein Fehler aufgetreten ist,
  /// dann kann die ID Pruefung an dieser Stelle ignoert werden.
  /// </summary>
  /// <param name="interfaceAccess"></param>
  /// <returns></returns>
  private static bool IsBlockCompileClean(IInterfaceAccess interfaceAccess)
  {
   // Returns true only for MakeLevel.None; any other make level makes the caller skip the access
   // as valid.
   if (interfaceAccess.IdentManager.ExternalContext.ContextObject.GetMakeLevel() == MakeLevel.None)
   {
    return true;
   }
   return false;
  }

  /// <summary>
  /// Prueft, ob die Gültigkeit des InterfaceAccesses stimmt
  /// </summary>
  /// <returns>false, wenn Prüfung fehlgeschlagen</returns>
  private bool IsIdentstateValid(IInterfaceAccess interfaceAccess)
  {
   return interfaceAccess.IdentState == IdentStates.Valid;
  }

  private static IMemberDataView GetMemberDataView(ICoreObject block)
  {
   // Built lazily through View and cached in m_View, so the block's view is created at most once
   // per instance.
   return MemberViewUtils.CreateMemberDataView(block, ViewElements.GenericAccessPath | ViewElements.DataElementView | ViewElements.MemberViewDiagnosisHint);
  }

  /// <summary>
  /// Prueft, ob es sich um einen absoluten Zugriff handelt (also z.B. #a bei unbeschalteter Schnittstelle)
  /// </summary>
  /// <param name="interfaceAccess"></param>
  /// <returns></returns>
  private static bool IsAbsoluteAccess(IInterfaceAccess interfaceAccess)
  {
   // Null or empty AccessObjects are treated as absolute access and are not checked against the
   // interface.
   return interfaceAccess.AccessObjects.IsNullOrEmpty();
  }

  /// <summary>
  /// Formats for log messages, e.g. {3, 7} gives "[ 3 7 ]"; a null path gives "[ ]".
  /// </summary>
  private static string GetIdPathString(uint[] idPath)
  {
   StringBuilder stringBuilder = new StringBuilder();
   stringBuilder.Append("[ ");
   if (idPath != null)
   {
    foreach (uint id in idPath)
    {
     stringBuilder.Append(id);
     stringBuilder.Append(" ");
    }
   }
   stringBuilder.Append("]");

   return stringBuilder.ToString();
  }

  private static AccessPath CreateAccessPath(string name, AccessPath accessPath)
  {
   List<AccessPathPart> parts = new List<AccessPathPart>() {new AccessPathPart(name)};
   foreach (AccessPathPart part in accessPath)
   {
    parts.Add(part);
   }
   return new AccessPath(parts);
  }
 }
}
