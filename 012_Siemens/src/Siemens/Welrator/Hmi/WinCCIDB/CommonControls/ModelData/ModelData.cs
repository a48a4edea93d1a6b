using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.ObjectFrame.Meta;
using System;
using System.CodeDom.Compiler;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>Class representing the ModelData type "OPCDASettingsData"</summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class OPCDASettingsData
    {
        /// <summary>Creates an instance of type OPCDASettingsData</summary>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>Creates an instance of type OPCDASettingsData</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        /// <summary>Creates an instance of type OPCDASettingsData</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        ///     Creates an instance of type OPCDASettingsData
        ///     and returns a collection of ICoreObjects
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        /// <summary>
        ///     Creates an instance of type OPCDASettingsData
        ///     and returns a collection of ICoreObjects
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }

        /// <summary>The type identifier</summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33686289);

        /// <summary>Relation "Children (child)"</summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

        /// <summary>Relation "Comment (comment)"</summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

        /// <summary>Relation "DerivesTo (derivesTo)"</summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

        /// <summary>Relation "Environment (environment)"</summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

        /// <summary>Relation "InverseEntry (inverseEntry)"</summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

        /// <summary>Relation "InverseInterfaceItems (inverseInterfaceItems)"</summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

        /// <summary>Relation "InverseReferences (inverseReferences)"</summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

        /// <summary>Relation "InverseResourceAllocatorObjects (inverseResourceAllocatorObjects)"</summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

        /// <summary>Relation "InvisiblePartInverse (invisiblePartInverse)"</summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

        /// <summary>Relation "IsDerivedFrom (isDerivedFrom)"</summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

        /// <summary>Relation "IsInstanceOf (isInstanceOf)"</summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

        /// <summary>Relation "IsTypeOf (isTypeOf)"</summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

        /// <summary>Relation "Parent (parent)"</summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

        /// <summary>Relation "PartInverse (partInverse)"</summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

        /// <summary>Relation "RelatedPackage (relatedPackage)"</summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

        /// <summary>Relation "TRefParent (tRefParent)"</summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

        /// <summary>Relation "Target (target)"</summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

        /// <summary>Relation "Textlists (textlists)"</summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

        /// <summary>Relation "TextualReferences (textualReferences)"</summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

        /// <summary>Relation "VisiblePartInverse (visiblePartInverse)"</summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

        /// <summary>Relation "Link (link)"</summary>
        public static readonly RelationId Link = GeneratedCodeHelper.CreateRelationId(33685510);

        /// <summary>Relation "SettingsToConsumerConnectionData (settingsToConsumerConnectionData)"</summary>
        public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);

        /// <summary>Relation "SettingsToProviderConnectionData (settingsToProviderConnectionData)"</summary>
        public static readonly RelationId SettingsToProviderConnectionData = GeneratedCodeHelper.CreateRelationId(33686273);

        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData";

        /// <summary>Class defining constants for Inverse Relations</summary>
        public static class InRelations
        {
            /// <summary>Relation "RelatedObject (relatedObject)"</summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
            
            /// <summary>Relation "InterfaceItems (interfaceItems)"</summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
            
            /// <summary>Relation "InvisibleParts (invisibleParts)"</summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
            
            /// <summary>Relation "Parts (parts)"</summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
            
            /// <summary>Relation "VisibleParts (visibleParts)"</summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
            
            /// <summary>Relation "Children (child)"</summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
            
            /// <summary>Relation "DerivesTo (derivesTo)"</summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
            
            /// <summary>Relation "IsDerivedFrom (isDerivedFrom)"</summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
            
            /// <summary>Relation "IsInstanceOf (isInstanceOf)"</summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
            
            /// <summary>Relation "IsTypeOf (isTypeOf)"</summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
            
            /// <summary>Relation "Parent (parent)"</summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
            
            /// <summary>Relation "TRefParent (tRefParent)"</summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
            
            /// <summary>Relation "TextualReferences (textualReferences)"</summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
            
            /// <summary>Relation "Entry (entry)"</summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
            
            /// <summary>Relation "InverseTarget (inverseTarget)"</summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
            
            /// <summary>Relation "InverseComment (inverseComment)"</summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
            
            /// <summary>Relation "References (references)"</summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
            
            /// <summary>Relation "ResourceAllocatorObjects (resourceAllocatorObjects)"</summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
            
            /// <summary>Relation "Settings (settings)"</summary>
            public static readonly RelationId Settings = GeneratedCodeHelper.CreateRelationId(33685509);
            
            /// <summary>Relation "TextlistParent (textlistParent)"</summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
            
        }
    }
    
    /// <summary>Class representing the ModelData type "OPCUAConsumerConnectionData"</summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class OPCUAConsumerConnectionData
    {
        /// <summary>Creates an instance of type OPCUAConsumerConnectionData</summary>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>Creates an instance of type OPCUAConsumerConnectionData</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        /// <summary>Creates an instance of type OPCUAConsumerConnectionData</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        ///     Creates an instance of type OPCUAConsumerConnectionData
        ///     and returns a collection of ICoreObjects
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        /// <summary>
        ///     Creates an instance of type OPCUAConsumerConnectionData
        ///     and returns a collection of ICoreObjects
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }

        /// <summary>The type identifier</summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33687060);

        /// <summary>Relation "Children (child)"</summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

        /// <summary>Relation "Comment (comment)"</summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

        /// <summary>Relation "DerivesTo (derivesTo)"</summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

        /// <summary>Relation "Environment (environment)"</summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

        /// <summary>Relation "InverseEntry (inverseEntry)"</summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

        /// <summary>Relation "InverseInterfaceItems (inverseInterfaceItems)"</summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

        /// <summary>Relation "InverseReferences (inverseReferences)"</summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

        /// <summary>Relation "InverseResourceAllocatorObjects (inverseResourceAllocatorObjects)"</summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

        /// <summary>Relation "InvisiblePartInverse (invisiblePartInverse)"</summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

        /// <summary>Relation "IsDerivedFrom (isDerivedFrom)"</summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

        /// <summary>Relation "IsInstanceOf (isInstanceOf)"</summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

        /// <summary>Relation "IsTypeOf (isTypeOf)"</summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

        /// <summary>Relation "Parent (parent)"</summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

        /// <summary>Relation "PartInverse (partInverse)"</summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

        /// <summary>Relation "RelatedPackage (relatedPackage)"</summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

        /// <summary>Relation "TRefParent (tRefParent)"</summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

        /// <summary>Relation "Target (target)"</summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

        /// <summary>Relation "Textlists (textlists)"</summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

        /// <summary>Relation "TextualReferences (textualReferences)"</summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

        /// <summary>Relation "VisiblePartInverse (visiblePartInverse)"</summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

        /// <summary>Relation "SettingsToConnectionData (settingsToConnectionData)"</summary>
        public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(33686276);

        /// <summary>Relation "ToConnectionData (toConnectionData)"</summary>
        public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(33686535);

        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerConnectionData";

        /// <summary>Class defining constants for Inverse Relations</summary>
        public static class InRelations
        {
            /// <summary>Relation "RelatedObject (relatedObject)"</summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
            
            /// <summary>Relation "InterfaceItems (interfaceItems)"</summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
            
            /// <summary>Relation "InvisibleParts (invisibleParts)"</summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
            
            /// <summary>Relation "Parts (parts)"</summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
            
            /// <summary>Relation "VisibleParts (visibleParts)"</summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
            
            /// <summary>Relation "Children (child)"</summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
            
            /// <summary>Relation "DerivesTo (derivesTo)"</summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
            
            /// <summary>Relation "IsDerivedFrom (isDerivedFrom)"</summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
            
            /// <summary>Relation "IsInstanceOf (isInstanceOf)"</summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
            
            /// <summary>Relation "IsTypeOf (isTypeOf)"</summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
            
            /// <summary>Relation "Parent (parent)"</summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
            
            /// <summary>Relation "TRefParent (tRefParent)"</summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
            
            /// <summary>Relation "TextualReferences (textualReferences)"</summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
            
            /// <summary>Relation "Entry (entry)"</summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
            
            /// <summary>Relation "InverseTarget (inverseTarget)"</summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
            
            /// <summary>Relation "InverseComment (inverseComment)"</summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
            
            /// <summary>Relation "References (references)"</summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
            
            /// <summary>Relation "ResourceAllocatorObjects (resourceAllocatorObjects)"</summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
            
            /// <summary>Relation "ToConsumerConnectionData (toConsumerConnectionData)"</summary>
            public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686534);
            
            /// <summary>Relation "SettingsToConsumerConnectionData (settingsToConsumerConnectionData)"</summary>
            public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);
            
            /// <summary>Relation "TextlistParent (textlistParent)"</summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
            
        }
    }
}
