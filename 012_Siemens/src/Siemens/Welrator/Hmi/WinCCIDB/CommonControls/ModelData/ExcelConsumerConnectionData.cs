namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    using System.CodeDom.Compiler;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Private;
    
    
    /// <summary>
    /// Datentyp: ExcelConsumerConnectionData
    /// </summary>
    /// <nodoc/>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class ExcelConsumerConnectionData
    {
        
        /// <summary>
        /// Datentyp
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The new core object.</returns>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }
        
        /// <summary>
        /// Datentyp
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <returns>The new core object.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        
        /// <summary>
        /// Datentyp
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="createParams">The createParams.</param>
        /// <returns>The new core object.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
        
        /// <summary>
        /// Datentyp
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="count">The count.</param>
        /// <returns>The new core objects.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        
        /// <summary>
        /// Datentyp
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="count">The count.</param>
        /// <param name="createParams">The createParams.</param>
        /// <returns>The new core objects.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        
        /// <nodoc/>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33687048);
        
        /// <summary>
        /// Der Ursprung des Elements
        /// Darstellung von Vererbungshierarchien
        /// Dieser Link definiert die hierarchische Verknüpfungsbasis für alle Objekttypen des ES.
        /// </summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
        
        /// <summary>
        /// Anmerkungen
        /// </summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);
        
        /// <summary>
        /// Vererbt zu
        /// Diese Relation verweist vom Template zum Exemplar. Sie dient hauptsächlich der Identifizierung
        /// von Exemplaren, welche aus Templates hervorgehen.
        /// </summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
        
        /// <summary>
        /// Kontext
        /// Das Zielobjekt beschreibt den Kontext des Quellobjektes. Mit dem Link lässt sich
        /// das Zielobjekt mit dem Quellobjekt verknüpfen.
        /// </summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);
        
        /// <summary>
        /// Eintrag
        /// </summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);
        
        /// <summary>
        /// Zurückgewiesene Schnittstellen
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);
        
        /// <summary>
        /// Verweise
        /// </summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);
        
        /// <summary>
        /// Inverser Ressourcenverwalter
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);
        
        /// <summary>
        /// Verborgener Teil
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);
        
        /// <summary>
        /// Ist abgeleitet von
        /// Diese Relation verweist von der Exemplar- auf die zugehörige Template-Ebene. Sie dient der Identifizierung von Exemplaren, welche aus Templates hervorgegangen sind.
        /// </summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
        
        /// <summary>
        /// Exemplarvon
        /// Dieser Relationstyp verweist vom Element der Informationsveränderung auf das zugehörige Ply.
        /// </summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
        
        /// <summary>
        /// Typvon
        /// Bei Vorhandensein einer Vererbung verweist dieser Link vom Exemplar auf die zugehörige Template-Ebene.
        /// </summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
        
        /// <summary>
        /// Ursprung
        /// Die Ursprungsrelation kann für Baumdarstellungen von ES-Objekten verwendet werden. Mit dem Link Children
      /// wird von diesem Objekt auf die Kinder referenziert.mit dem Link Parent wird auf die Eltern referenziert.
        /// </summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
        
        /// <summary>
        /// Teil (Rückwärts)
        /// </summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);
        
        /// <summary>
        /// Anhänger
        /// Verweis auf eine Engineering-Anhänger-Relation.
        /// </summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);
        
        /// <summary>
        /// Ursprung
        /// </summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
        
        /// <summary>
        /// Ziel
        /// Verweis zwischen beliebigen Objekten, ohne dass eine inhaltliche Bedeutung zugewiesen ist.
        /// </summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);
        
        /// <summary>
        /// Anhänger
        /// Anhängerrelation zur Modellierung von Beziehungen zwischen ES-Objekten und Textlisten-Objekten
        /// </summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);
        
        /// <summary>
        /// Textreferenzen
        /// Gemeinsamer Oberbegriff für textuelle Referenzen
        /// </summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
        
        /// <summary>
        /// Sichtbarer Teil
        /// </summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);
        
        /// <summary>
        /// CDB: SettingsToConnectionData
        /// </summary>
        public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(33686276);
        
        /// <summary>
        /// CDB: ToConnectionData
        /// </summary>
        public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(33686535);
        
        /// <nodoc/>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ExcelConsumerConnectionData";
        
        /// <nodoc/>
        public static class InRelations
        {
            
            /// <summary>
            /// Verwandtes Objekt
            /// </summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
            
            /// <summary>
            /// Zurückgewiesene Schnittstellen
            /// </summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
            
            /// <summary>
            /// Verborgener Teil
            /// </summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
            
            /// <summary>
            /// Teil
            /// </summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
            
            /// <summary>
            /// Sichtbarer Teil
            /// </summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
            
            /// <summary>
            /// Der Ursprung des Elements
            /// Darstellung von Vererbungshierarchien
            /// Dieser Link definiert die hierarchische Verknüpfungsbasis für alle Objekttypen des ES.
            /// </summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
            
            /// <summary>
            /// Vererbt zu
            /// Diese Relation verweist vom Template zum Exemplar. Sie dient hauptsächlich der Identifizierung
            /// von Exemplaren, welche aus Templates hervorgehen.
            /// </summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
            
            /// <summary>
            /// Ist abgeleitet von
            /// Diese Relation verweist von der Exemplar- auf die zugehörige Template-Ebene. Sie dient der Identifizierung von Exemplaren, welche aus Templates hervorgegangen sind.
            /// </summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
            
            /// <summary>
            /// Exemplarvon
            /// Dieser Relationstyp verweist vom Element der Informationsveränderung auf das zugehörige Ply.
            /// </summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
            
            /// <summary>
            /// Typvon
            /// Bei Vorhandensein einer Vererbung verweist dieser Link vom Exemplar auf die zugehörige Template-Ebene.
            /// </summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
            
            /// <summary>
            /// Ursprung
            /// Die Ursprungsrelation kann für Baumdarstellungen von ES-Objekten verwendet werden. Mit dem Link Children
          /// wird von diesem Objekt auf die Kinder referenziert.mit dem Link Parent wird auf die Eltern referenziert.
            /// </summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
            
            /// <summary>
            /// Ursprung
            /// </summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
            
            /// <summary>
            /// Textreferenzen
            /// Gemeinsamer Oberbegriff für textuelle Referenzen
            /// </summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
            
            /// <summary>
            /// Eintrag
            /// </summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
            
            /// <summary>
            /// Ziel
            /// </summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
            
            /// <summary>
            /// Anmerkungen
            /// </summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
            
            /// <summary>
            /// Verweise
            /// </summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
            
            /// <summary>
            /// Inverser Ressourcenverwalter
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
            
            /// <summary>
            /// CDB: ToConsumerConnectionData
            /// </summary>
            public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686534);
            
            /// <summary>
            /// CDB: SettingsToConsumerConnectionData
            /// </summary>
            public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);
            
            /// <summary>
            /// Anhänger
            /// Anhängerrelation zur Modellierung von Beziehungen zwischen ES-Objekten und Textlisten-Objekten
            /// </summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }
    }
}
