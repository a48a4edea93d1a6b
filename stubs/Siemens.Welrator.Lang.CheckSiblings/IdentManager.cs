// Stand-in for the sibling ident manager of a block (the symbol table of its declared members and accesses): its idents, the block it belongs to and the working context that serves its consistency logic.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;

namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow
{
    public partial class IdentManager : IIdentManager, IBaseIdentManagerInternal, IIdentManagerExternal, IBaseIdentManager
    {
        /// <summary>The ident manager of a block: the block, its business logic and the working context it lives in.</summary>
        public IdentManager(ICoreObject block, object blockLogic, IWorkingContext workingContext)
        {
            ExternalContext = new IdentManagerExternalContext { ContextObject = block, ContextBL = blockLogic, ContextType = IdentManagerContextType.Block };
            WorkingContext = workingContext;
            var logic = Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(blockLogic) as Siemens.Automation.ObjectFrame.Private.StandInBlockLogic;
            if (logic == null) return;
            foreach (var unit in logic.CompileUnits.OfType<Siemens.Automation.ObjectFrame.Private.StandInNewCompileUnit>().Where(u => "SCL".Equals(u.ProgrammingLanguage?.ToString())))
                StandInSclIdents.Read(this, unit.Xml); // the idents the SCL language gives the block as it compiles its source
        }

        public IdentManagerExternalContext ExternalContext { get; set; }
        public IWorkingContext WorkingContext { get; set; }
        /// <summary>The idents the manager holds: one per declared member of the block and per access to it.</summary>
        public List<IIdent> Idents { get; } = new List<IIdent>();

        public IDisposable Register(object mode) { return new Registration(); }

        /// <summary>The idents of that type (and of the types deriving from it).</summary>
        public System.Collections.IEnumerable GetIdentsByType(Type identType, bool arg1, object searchMode) { return Idents.Where(identType.IsInstanceOfType).ToList(); }

        IEnumerable<IIdent> IIdentManagerExternal.GetIdentsByType(Type identType, bool arg1, object searchMode) { return GetIdentsByType(identType, arg1, searchMode).Cast<IIdent>(); }

        /// <summary>The ident of that reference id; none when the manager holds no such ident.</summary>
        public object Get(int refId) { return Idents.FirstOrDefault(i => i.RefId == refId); }

        private sealed class Registration : IDisposable { public void Dispose() { } }
    }

    /// <summary>What an ident manager belongs to: the object, its business logic and the kind of context.</summary>
    public partial class IdentManagerExternalContext
    {
        public ICoreObject ContextObject { get; set; }
        public object ContextBL { get; set; }
        public IdentManagerContextType ContextType { get; set; }
    }

    /// <summary>The working context of an ident manager, as its internal users see it.</summary>
    public partial interface IBaseIdentManagerInternal
    {
        IWorkingContext WorkingContext { get; set; }
    }
}

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    /// <summary>An ident of a block: a declared member (no source ident) or an access referring to its source ident; the source
    /// ident keeps a back reference to each ident referring to it.</summary>
    public partial class StandInIdent : IIdent
    {
        public StandInIdent(int refId, string name, IIdent sourceIdent = null) { RefId = refId; Name = name; SourceIdent = sourceIdent; }

        public int RefId { get; set; }
        public string Name { get; set; }
        public IIdent SourceIdent { get; set; }
        public IList<IIdent> BackReferences { get; } = new List<IIdent>();
        public override string ToString() { return Name; }
    }

    public partial interface IIdent
    {
        /// <summary>The ident this one refers to; none for a declared member.</summary>
        IIdent SourceIdent { get; set; }
        /// <summary>The idents referring to this one.</summary>
        IList<IIdent> BackReferences { get; }
    }
}

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    /// <summary>An ident of a named value type (by its fully qualified name) with the cross references that use it.</summary>
    public sealed class StandInNamedValueTypeIdent : StandInIdent, Siemens.Automation.DomainServices.Interfaces.INamedValueTypeIdent, IIdentXRefInfo, INamedValueTypeUniqueIdentification
    {
        public StandInNamedValueTypeIdent(int refId, string fullyQualifiedName, params XRefAccessKind[] accessKinds) : base(refId, fullyQualifiedName)
        {
            Locations = accessKinds.Select(kind => (IIdentXRefLocation)new Location { AccessKind = kind }).ToList();
        }

        public string Id { get { return Name; } set { Name = value; } }
        public IEnumerable<IIdentXRefLocation> Locations { get; set; }
        public object GetNamedValueType() { return this; }

        private sealed class Location : IIdentXRefLocation
        {
            public dynamic AccessKind { get; set; }
            public int NetID { get; set; }
            public int UID { get; set; }
        }
    }
}
