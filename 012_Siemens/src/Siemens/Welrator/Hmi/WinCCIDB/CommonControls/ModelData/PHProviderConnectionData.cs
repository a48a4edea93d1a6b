namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    using System.CodeDom.Compiler;    using Siemens.Automation.ObjectFrame;    using Siemens.Automation.ObjectFrame.Meta;    using Siemens.Automation.ObjectFrame.Private;    
    [GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator","13.00.00.00")]    
    public static class PHProviderConnectionData {
        
        // Creates an instance of this object type and returns that instance.
        public static ICoreObject CreateInstance(ICoreContext context) {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }
        
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent) {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams) {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
        
        // Creates an array of this object type and returns that that array.
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count) {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams) {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        
        // The TypeId of the object type.
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33686792);
        
        // Specifies the relation of type HereditaryAggregatesRelation.
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

        // Specifies the relation of type ReferenceItemToRelation.
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

        // Specifies the relation of type HereditaryAggregatesRelation.
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

        // Specifies the relation of type BackRelation.
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(33686274);

        // Specifies the relation of type AttributeToRelation.
        public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(33686533);
        
        // The full name of the object type.
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHProviderConnectionData";
        
        // Provides type information on relations with this object type as target.
        public static class InRelations {
            // Specifies the relation of type ReferenceItemByRelation.
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);

            // Specifies the relation of type HereditaryAggregatesConverseRelation.
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);

            // Specifies the relation of type HereditaryAggregatesConverseRelation.
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);

            // Specifies the relation of type HereditaryAggregatesConverseRelation.
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);

            // Specifies the relation of type HereditaryAggregatesConverseRelation.
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);

            // Specifies the relation of type HereditaryAggregatedByRelation.
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

            // Specifies the relation of type ReferenceItemByRelation.
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

            // Specifies the relation of type ReferenceItemByRelation.
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

            // Specifies the relation of type ReferenceItemByRelation.
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

            // Specifies the relation of type ReferenceItemByRelation.
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

            // Specifies the relation of type AttributeByRelation.
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

            // Specifies the relation of type AttributeByRelation.
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

            // Specifies the relation of type MultipleCheckInRelation.
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

            // Specifies the relation of type BackRefRelation.
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);

            // Specifies the relation of type BackRefRelation.
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);

            // Specifies the relation of type MultipleCheckInRelation.
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);

            // Specifies the relation of type MultipleCheckInRelation.
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);

            // Specifies the relation of type MultipleCheckInRelation.
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);

            // Specifies the relation of type SingleCheckInRelation.
            public static readonly RelationId ToProviderConnectionData = GeneratedCodeHelper.CreateRelationId(33686532);

            // Specifies the relation of type SingleCheckInRelation.
            public static readonly RelationId SettingsToProviderConnectionData = GeneratedCodeHelper.CreateRelationId(33686273);

            // Specifies the relation of type BackRelation.
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }

    }
}
