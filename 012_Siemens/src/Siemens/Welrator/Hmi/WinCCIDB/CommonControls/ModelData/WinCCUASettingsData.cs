#pragma warning disable 219, 1591
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
   
    /// <summary>
    /// This class provides convenience methods for accessing ObjectTypeId "WinCCUASettingsData", which is defined in file ModelData.Unsealed.AX.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class WinCCUASettingsData
    {
        #region Public members
        /// <summary>
        /// Creates an instance of type "WinCCUASettingsData" in the working context object "context".
        /// </summary>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, (Siemens.Automation.ObjectFrame.ICoreObject)null, (Siemens.Automation.ObjectFrame.ICreateParams)null);
        }
        
        /// <summary>
        /// Creates an instance of type "WinCCUASettingsData" in the working context object "context" with parent "parent").
        /// </summary>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, (Siemens.Automation.ObjectFrame.ICreateParams)null);
        }
        
        /// <summary>
        /// Creates an instance of type "WinCCUASettingsData" with create parameters "createParams" with parent "parent" in the working context object "context".
        /// </summary>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, Siemens.Automation.ObjectFrame.ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
        
        /// <summary>
        /// Creates "count" instances of type "WinCCUASettingsData" in the working context object "context".
        /// </summary>
        public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, (Siemens.Automation.ObjectFrame.ICreateParams)null);
        }
        
        /// <summary>
        /// Creates "count" instances of type "WinCCUASettingsData" with create parameters "createParams" with parent "parent" in the working context object "context". The following values are supported as keys in the collection based parameter object 'createParams':  'WinCCUASettingsData.CreationLanguages', 'WinCCUASettingsData.CreationTextlists'.
        /// </summary>
        public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count, Siemens.Automation.ObjectFrame.ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        
        /// <summary>
        /// The unique ID of this type.
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33686280);
    
        //--------------------------------------------------------------------------------------
        //                  Relations (renamed from Outgoing)
        //--------------------------------------------------------------------------------------
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Children'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Comment'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Comment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'DerivesTo'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Environment'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Environment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'InverseEntry'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseEntry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'InverseInterfaceItems'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseInterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'InverseReferences'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'InverseResourceAllocatorObjects'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'InvisiblePartInverse'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InvisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'IsDerivedFrom'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'IsInstanceOf'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'IsTypeOf'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Parent'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'PartInverse'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId PartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'RelatedPackage'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId RelatedPackage = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'TRefParent'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Target'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Target = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Textlists'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Textlists = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'TextualReferences'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'VisiblePartInverse'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId VisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'Link'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Link = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685510);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'SettingsToConsumerConnectionData'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId SettingsToConsumerConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686275);
        
        /// <summary>Maps to the Unsealed.OM.RelationType 'SettingsToProviderConnectionData'</summary> 
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId SettingsToProviderConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686273);

        /// <summary>
        /// The full qualified name of this type: "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCUASettingsData".
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCUASettingsData";
    
        //--------------------------------------------------------------------------------------
        //                  InRelations from origin type hierarchy
        //--------------------------------------------------------------------------------------

        /// <summary>
        /// This class provides convenient access to all strong typed RelationIds that are valid for objects of this type (including inherited ones).
        /// </summary>
        public static class InRelations
        {
            /// <summary>Maps to the Unsealed.OM.RelationType 'RelatedObject'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                RelatedObject = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);
            /// <summary>Maps to the Unsealed.OM.RelationType 'InterfaceItems'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                InterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);
            /// <summary>Maps to the Unsealed.OM.RelationType 'InvisibleParts'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                InvisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);
            /// <summary>Maps to the Unsealed.OM.RelationType 'Parts'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                Parts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);
            /// <summary>Maps to the Unsealed.OM.RelationType 'VisibleParts'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                VisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);
            /// <summary>Maps to the Unsealed.OM.RelationType 'Children'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
            /// <summary>Maps to the Unsealed.OM.RelationType 'DerivesTo'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
            /// <summary>Maps to the Unsealed.OM.RelationType 'IsDerivedFrom'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
            /// <summary>Maps to the Unsealed.OM.RelationType 'IsInstanceOf'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
            /// <summary>Maps to the Unsealed.OM.RelationType 'IsTypeOf'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
            /// <summary>Maps to the Unsealed.OM.RelationType 'Parent'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
            /// <summary>Maps to the Unsealed.OM.RelationType 'TRefParent'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
            /// <summary>Maps to the Unsealed.OM.RelationType 'TextualReferences'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
            /// <summary>Maps to the Unsealed.OM.RelationType 'Entry'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                Entry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);
            /// <summary>Maps to the Unsealed.OM.RelationType 'InverseTarget'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                InverseTarget = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);
            /// <summary>Maps to the Unsealed.OM.RelationType 'InverseComment'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                InverseComment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);
            /// <summary>Maps to the Unsealed.OM.RelationType 'References'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                References = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);
            /// <summary>Maps to the Unsealed.OM.RelationType 'ResourceAllocatorObjects'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                ResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);
            /// <summary>Maps to the Unsealed.OM.RelationType 'Settings'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                Settings = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685509);
            /// <summary>Maps to the Unsealed.OM.RelationType 'TextlistParent'</summary> 
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId
                TextlistParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);
        }
        #endregion
    }
}
