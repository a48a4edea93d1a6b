#pragma warning disable 1591
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Generierte Core Object Klasse mit statischen Zugriffelementen für Typen und RelationIds.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class WinCCUAConsumerData
    {
        
        #region Create Instance public API's
        /// <summary>
        /// Generische Create-Methode für diesen Datentyp
        /// </summary> 
        /// <param name="context">
        /// Gültiger Context für dieses Projekt
        ///</param>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }
        
        /// <summary>
        /// Generische Create-Methode für diesen Datentyp
        /// </summary> 
        /// <param name="context">
        /// Gültiger Context für dieses Projekt
        ///</param>
        /// <param name="parent">
        /// Gültiges Parent Objekt für die Aggregationshierarchie, NULL wenn kein Parent gesetzt werden soll
        ///</param>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        
        /// <summary>
        /// Generische Create-Methode für diesen Datentyp
        /// </summary> 
        /// <param name="context">
        /// Gültiger Context für dieses Projekt
        ///</param>
        /// <param name="parent">
        /// Gültiges Parent Objekt für die Aggregationshierarchie, NULL wenn kein Parent gesetzt werden soll
        ///</param>
        /// <param name="createParams">
        /// Optionale CreateParams, die genutzt werden sollen, um das Execution Verhalten der Create-Methode zu steuern
        ///</param>
        public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, Siemens.Automation.ObjectFrame.ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
            
        /// <summary>
        /// Generische Create-Methode für diesen Datentyp
        /// </summary> 
        /// <param name="context">
        /// Gültiger Context für dieses Projekt
        ///</param>
        /// <param name="parent">
        /// Gültiges Parent Objekt für die Aggregationshierarchie, NULL wenn kein Parent gesetzt werden soll
        ///</param>
        /// <param name="count">
        /// Anzahl an neuen Instanzen dieses Objekttyps, die erzeugt werden sollen
        ///</param>
        public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        
        /// <summary>
        /// Generische Create-Methode für diesen Datentyp
        /// </summary> 
        /// <param name="context">
        /// Gültiger Context für dieses Projekt
        ///</param>
        /// <param name="parent">
        /// Gültiges Parent Objekt für die Aggregationshierarchie, NULL wenn kein Parent gesetzt werden soll
        ///</param>
        /// <param name="count">
        /// Anzahl an neuen Instanzen dieses Objekttyps, die erzeugt werden sollen
        ///</param>
        /// <param name="createParams">
        /// Optionale CreateParams, die genutzt werden sollen, um das Execution Verhalten der Create-Methode zu steuern
        ///</param>
        public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count, Siemens.Automation.ObjectFrame.ICreateParams createParams)
        {
            return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        #endregion /* Create Instances */

        // TypeId & RelationId
        
        /// <summary>
        /// Generierte TypeId für den Datentyp "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCUAConsumerData"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33686019);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Children"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Comment"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Comment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "DerivesTo"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Environment"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Environment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "InverseEntry"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseEntry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "InverseInterfaceItems"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseInterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "InverseReferences"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "InverseResourceAllocatorObjects"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "InvisiblePartInverse"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InvisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "IsDerivedFrom"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "IsInstanceOf"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "IsTypeOf"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Parent"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "PartInverse"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId PartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "RelatedPackage"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId RelatedPackage = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "TRefParent"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Target"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Target = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "Textlists"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Textlists = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "TextualReferences"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
        
        /// <summary>
        /// Generierte RelationId für den Verweis "VisiblePartInverse"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId VisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);
        
        /// <summary>
        /// Generierte RelationId für den Verweis(binär) "Consumer"
        /// </summary>
        public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Link = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685508);
      
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCUAConsumerData";

        /// <summary>
        /// RelationIds die "von" einem Objekt aus eingehen
        /// </summary>
        public static class InRelations
        {
        
            /// <summary>
            /// RelationId der binären Referenz "Consumer" von "WinCCUAConsumerData" auf "WinCCUnifiedConfigurationData " ausgehend.
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId RelatedObject = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.InterfaceItems" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.InvisibleParts" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InvisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.Parts" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Parts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.VisibleParts" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId VisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.Children" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.DerivesTo" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.IsDerivedFrom" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.IsInstanceOf" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.IsTypeOf" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.Parent" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.ModelData.TRefParent" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.TextualReferences" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.ModelData.Entry" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Entry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.ModelData.Target" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseTarget = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.Core.Comment" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId InverseComment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.ModelData.References" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId References = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);

            /// <summary>
            /// InRelation "Siemens.Automation.ObjectFrame.ModelData.ResourceAllocatorObjects" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId ResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);

            /// <summary>
            /// InRelation(binär) "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.Link" auf diesen Datentyp
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId Consumer = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685507);
            
            /// <summary>
            /// InRelation(binär) "Textlists.Textlist" von "Textlists folder" auf "Festlegung der Textliste" ausgehend.
            /// </summary>
            public static readonly Siemens.Automation.ObjectFrame.Meta.RelationId TextlistParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);
        }
    }
}
#pragma warning restore 1591
