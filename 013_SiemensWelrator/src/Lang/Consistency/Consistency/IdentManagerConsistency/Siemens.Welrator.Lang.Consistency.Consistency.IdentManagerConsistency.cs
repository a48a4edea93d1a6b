// Own types of the part (Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency
{
    /// <summary>How a member view resolved an access path: to a member, or up to a member whose type it does not show (ignored).</summary>
    public enum AccessLookupResult
    {
        Found,
        Ignored,
    }

    /// <summary>One step of an access path: a member's name.</summary>
    public partial class AccessPathPart
    {
        public AccessPathPart(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public partial class AccessResult
    {
        public AccessLookupResult State { get; set; }
    }

    public partial class IdentManagerInternalHelper
    {
        /// <summary>The access path of an interface access's steps, one part a step by its name; <paramref name="result"/> tells
        /// whether every step has a name.</summary>
        public static AccessPathConversion AccessObjects2AccessPath(object accessObjects, bool arg1, out bool result, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager)
        {
            var steps = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<global::Siemens.Welrator.Lang.Common.BlockInterface.IAccessObject>((System.Collections.IEnumerable)accessObjects ?? new object[0]));
            result = steps.Count > 0 && steps.TrueForAll(step => !string.IsNullOrEmpty(step.Name));
            return new AccessPathConversion { AccessPath = new global::Siemens.Welrator.Lang.IdentManager.DOL.Utilities.AccessPath(steps.ConvertAll(step => new AccessPathPart(step.Name))) };
        }
    }

    /// <summary>The access path an interface access's steps convert to.</summary>
    public partial class AccessPathConversion
    {
        public global::Siemens.Welrator.Lang.IdentManager.DOL.Utilities.AccessPath AccessPath { get; set; }
    }

    public partial interface IMember
    {
        dynamic Section { get; set; }
        dynamic TypeData { get; set; }
        string Name { get; set; }
    }

    public partial interface IMemberDataView
    {
        global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.IMember Find(global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.MemberID arg0);
        global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.AccessResult Lookup(global::Siemens.Welrator.Lang.IdentManager.DOL.Utilities.AccessPath accessPath);
    }

    /// <summary>A member by the IDs of the members on its path.</summary>
    public partial class MemberID
    {
        public MemberID(uint[] ids) { Ids = ids; }
        public uint[] Ids { get; private set; }
    }

    public partial class MemberViewUtils
    {
        /// <summary>The members of a block's interface as its ident manager declares them; none without an ident manager.</summary>
        public static global::Siemens.Welrator.Lang.Consistency.Consistency.IdentManagerConsistency.IMemberDataView CreateMemberDataView(global::Siemens.Automation.ObjectFrame.ICoreObject block, dynamic memberViewDiagnosisHint)
        {
            var identManager = global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities.IdentManagerUtilities.GetIdentManagerFor(block) as global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager;
            return identManager == null ? null : new MemberDataView(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent>(identManager.Idents), m => m.Parent == null)));
        }

        private sealed class MemberDataView : IMemberDataView
        {
            private readonly System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent> m_Members;

            public MemberDataView(System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent> members) { m_Members = members; }

            /// <summary>The member the IDs reach, each among the members of the one before; none when one reaches none.</summary>
            public IMember Find(MemberID id)
            {
                var member = global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent.Find(m_Members, id.Ids);
                return member == null ? null : new Member(member);
            }

            /// <summary>Resolves the path by member names (as SCL, ignoring case); a path going on below a member of an outside type is
            /// ignored there; none when a name reaches no member.</summary>
            public AccessResult Lookup(global::Siemens.Welrator.Lang.IdentManager.DOL.Utilities.AccessPath accessPath)
            {
                global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent member = null;
                foreach (AccessPathPart part in accessPath)
                {
                    if (member != null && member.IsExternalType) return new AccessResult { State = AccessLookupResult.Ignored };
                    member = (member == null ? m_Members : member.Members).Find(m => string.Equals(m.Name, part.Name, System.StringComparison.OrdinalIgnoreCase));
                    if (member == null) return null;
                }
                return member == null ? null : new AccessResult { State = AccessLookupResult.Found };
            }
        }

        private sealed class Member : IMember
        {
            public Member(global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInMemberIdent member)
            {
                Name = member.Name;
                Section = member.Section;
                TypeData = new MemberTypeData { IsExternalType = member.IsExternalType };
            }

            public dynamic Section { get; set; }
            public dynamic TypeData { get; set; }
            public string Name { get; set; }
        }
    }

    /// <summary>The type of a member as the member view tells it: whether it is declared outside the block.</summary>
    public sealed class MemberTypeData
    {
        public bool IsExternalType { get; set; }
    }

}
