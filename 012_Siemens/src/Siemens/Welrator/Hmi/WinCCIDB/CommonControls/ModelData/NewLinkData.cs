namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    using System;
    using System.CodeDom.Compiler;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Logging;
    using Siemens.Automation.ObjectFrame.Log.Private;
    using Siemens.Automation.ObjectFrame.Multilingual;
    using Siemens.Automation.ObjectFrame.Multilingual.Private;
    using Siemens.Automation.ObjectFrame.Private;
    
    
    [GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class NewLinkData {
        
        public readonly static TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33689872);
        
        public readonly static RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
        
        public readonly static RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);
        
        public readonly static RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
        
        public readonly static RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);
        
        public readonly static RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);
        
        public readonly static RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);
        
        public readonly static RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);
        
        public readonly static RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);
        
        public readonly static RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);
        
        public readonly static RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
        
        public readonly static RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
        
        public readonly static RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
        
        public readonly static RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
        
        public readonly static RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);
        
        public readonly static RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);
        
        public readonly static RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
        
        public readonly static RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);
        
        public readonly static RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);
        
        public readonly static RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
        
        public readonly static RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);
        
        public readonly static RelationId Project = GeneratedCodeHelper.CreateRelationId(33689873);
        
        public readonly static string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.NewLinkData";
        
        public static ICoreObject CreateInstance(ICoreContext context) {
            return GeneratedCodeHelper.CreateInstance(context, NewLinkData.TypeId, null, null);
        }
        
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent) {
            return GeneratedCodeHelper.CreateInstance(context, NewLinkData.TypeId, parent, null);
        }
        
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams) {
            return GeneratedCodeHelper.CreateInstance(context, NewLinkData.TypeId, parent, createParams);
        }
        
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count) {
            return GeneratedCodeHelper.CreateInstances(context, NewLinkData.TypeId, parent, count, null);
        }
        
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams) {
            return GeneratedCodeHelper.CreateInstances(context, NewLinkData.TypeId, parent, count, createParams);
        }
        
        public static class InRelations {
            
            public readonly static RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
            
            public readonly static RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
            
            public readonly static RelationId NewLinkToProject = GeneratedCodeHelper.CreateRelationId(33689874);
            
            public readonly static RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
            
            public readonly static RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
            
            public readonly static RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
            
            public readonly static RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
            
            public readonly static RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
            
            public readonly static RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
            
            public readonly static RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
            
            public readonly static RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
            
            public readonly static RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
            
            public readonly static RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
            
            public readonly static RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
            
            public readonly static RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
            
            public readonly static RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
            
            public readonly static RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
            
            public readonly static RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
            
            public readonly static RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
            
            public readonly static RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }
    }
}
