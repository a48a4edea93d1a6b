using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using System.CodeDom.Compiler;
using static Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class SendReceiveSettingsData
    {
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }

        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }

        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }

        public static readonly TypeId TypeId = CreateTypeId(33686288);
        public static readonly RelationId Children = CreateRelationId(73729);
        public static readonly RelationId Comment = CreateRelationId(73743);
        public static readonly RelationId DerivesTo = CreateRelationId(73739);
        public static readonly RelationId Environment = CreateRelationId(73740);
        public static readonly RelationId InverseEntry = CreateRelationId(73785);
        public static readonly RelationId InverseInterfaceItems = CreateRelationId(233998);
        public static readonly RelationId InverseReferences = CreateRelationId(73771);
        public static readonly RelationId InverseResourceAllocatorObjects = CreateRelationId(73783);
        public static readonly RelationId InvisiblePartInverse = CreateRelationId(73779);
        public static readonly RelationId IsDerivedFrom = CreateRelationId(73738);
        public static readonly RelationId IsInstanceOf = CreateRelationId(73736);
        public static readonly RelationId IsTypeOf = CreateRelationId(73737);
        public static readonly RelationId Parent = CreateRelationId(73730);
        public static readonly RelationId PartInverse = CreateRelationId(73775);
        public static readonly RelationId RelatedPackage = CreateRelationId(270340);
        public static readonly RelationId TRefParent = CreateRelationId(73746);
        public static readonly RelationId Target = CreateRelationId(73731);
        public static readonly RelationId Textlists = CreateRelationId(4268036);
        public static readonly RelationId TextualReferences = CreateRelationId(73745);
        public static readonly RelationId VisiblePartInverse = CreateRelationId(73777);
        public static readonly RelationId Link = CreateRelationId(33685510);
        public static readonly RelationId SettingsToConsumerConnectionData = CreateRelationId(33686275);
        public static readonly RelationId SettingsToProviderConnectionData = CreateRelationId(33686273);
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendReceiveSettingsData";

        public static class InRelations 
        {
            public static readonly RelationId RelatedObject = CreateRelationId(270339);
            public static readonly RelationId InterfaceItems = CreateRelationId(233997);
            public static readonly RelationId InvisibleParts = CreateRelationId(73778);
            public static readonly RelationId Parts = CreateRelationId(73774);
            public static readonly RelationId VisibleParts = CreateRelationId(73776);
            public static readonly RelationId Children = CreateRelationId(73729);
            public static readonly RelationId DerivesTo = CreateRelationId(73739);
            public static readonly RelationId IsDerivedFrom = CreateRelationId(73738);
            public static readonly RelationId IsInstanceOf = CreateRelationId(73736);
            public static readonly RelationId IsTypeOf = CreateRelationId(73737);
            public static readonly RelationId Parent = CreateRelationId(73730);
            public static readonly RelationId TRefParent = CreateRelationId(73746);
            public static readonly RelationId TextualReferences = CreateRelationId(73745);
            public static readonly RelationId Entry = CreateRelationId(73784);
            public static readonly RelationId InverseTarget = CreateRelationId(73756);
            public static readonly RelationId InverseComment = CreateRelationId(73744);
            public static readonly RelationId References = CreateRelationId(73770);
            public static readonly RelationId ResourceAllocatorObjects = CreateRelationId(73782);
            public static readonly RelationId Settings = CreateRelationId(33685509);
            public static readonly RelationId TextlistParent = CreateRelationId(4268035);
        }
    }
}
