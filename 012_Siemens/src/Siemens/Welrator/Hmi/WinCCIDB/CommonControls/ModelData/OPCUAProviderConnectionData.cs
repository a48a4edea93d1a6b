namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    using System.CodeDom.Compiler;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using relids = Siemens.Automation.ObjectFrame.Private.RelationIds;
    using tids = Siemens.Automation.ObjectFrame.Private.TypeIds;
    
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class OPCUAProviderConnectionData
    {
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        
        public static readonly TypeId TypeId = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33686793);
        
        public static readonly RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
        
        public static readonly RelationId Comment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);
        
        public static readonly RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
        
        public static readonly RelationId Environment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);
        
        public static readonly RelationId InverseEntry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);
        
        public static readonly RelationId InverseInterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);
        
        public static readonly RelationId InverseReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);
        
        public static readonly RelationId InverseResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);
        
        public static readonly RelationId InvisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);
        
        public static readonly RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
        
        public static readonly RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
        
        public static readonly RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
        
        public static readonly RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
        
        public static readonly RelationId PartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);
        
        public static readonly RelationId RelatedPackage = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);
        
        public static readonly RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
        
        public static readonly RelationId Target = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);
        
        public static readonly RelationId Textlists = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);
        
        public static readonly RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
        
        public static readonly RelationId VisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);
        
        public static readonly RelationId SettingsToConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686274);
        
        public static readonly RelationId ToConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686533);
        
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAProviderConnectionData";
        
        public static class InRelations
        {
            public static readonly RelationId RelatedObject = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);
            
            public static readonly RelationId InterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);
            
            public static readonly RelationId InvisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);
            
            public static readonly RelationId Parts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);
            
            public static readonly RelationId VisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);
            
            public static readonly RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
            
            public static readonly RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
            
            public static readonly RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
            
            public static readonly RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
            
            public static readonly RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
            
            public static readonly RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
            
            public static readonly RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
            
            public static readonly RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
            
            public static readonly RelationId Entry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);
            
            public static readonly RelationId InverseTarget = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);
            
            public static readonly RelationId InverseComment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);
            
            public static readonly RelationId References = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);
            
            public static readonly RelationId ResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);
            
            public static readonly RelationId ToProviderConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686532);
            
            public static readonly RelationId SettingsToProviderConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686273);
            
            public static readonly RelationId TextlistParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);
        }
    }
}
