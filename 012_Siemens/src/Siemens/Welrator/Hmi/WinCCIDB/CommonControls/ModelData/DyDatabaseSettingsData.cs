namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Private;
    
    
    /// <summary>
    /// The data model for instances of type VMSourceSettings_DyDatabase.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class DyDatabaseSettingsData
    {
        /// <summary>
        /// The internal handle of type VMSourceSettings_DyDatabase.
        /// </summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33686279);

        /// <summary>
        /// The internal handle of relation Children.
        /// </summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

        /// <summary>
        /// The internal handle of relation Comment.
        /// </summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

        /// <summary>
        /// The internal handle of relation DerivesTo.
        /// </summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

        /// <summary>
        /// The internal handle of relation Environment.
        /// </summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

        /// <summary>
        /// The internal handle of relation InverseEntry.
        /// </summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

        /// <summary>
        /// The internal handle of relation InverseInterfaceItems.
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

        /// <summary>
        /// The internal handle of relation InverseReferences.
        /// </summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

        /// <summary>
        /// The internal handle of relation InverseResourceAllocatorObjects.
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

        /// <summary>
        /// The internal handle of relation InvisiblePartInverse.
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

        /// <summary>
        /// The internal handle of relation IsDerivedFrom.
        /// </summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

        /// <summary>
        /// The internal handle of relation IsInstanceOf.
        /// </summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

        /// <summary>
        /// The internal handle of relation IsTypeOf.
        /// </summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

        /// <summary>
        /// The internal handle of relation Parent.
        /// </summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

        /// <summary>
        /// The internal handle of relation PartInverse.
        /// </summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

        /// <summary>
        /// The internal handle of relation RelatedPackage.
        /// </summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

        /// <summary>
        /// The internal handle of relation TRefParent.
        /// </summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

        /// <summary>
        /// The internal handle of relation Target.
        /// </summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

        /// <summary>
        /// The internal handle of relation Textlists.
        /// </summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

        /// <summary>
        /// The internal handle of relation TextualReferences.
        /// </summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

        /// <summary>
        /// The internal handle of relation VisiblePartInverse.
        /// </summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

        /// <summary>
        /// The internal handle of relation Link.
        /// </summary>
        public static readonly RelationId Link = GeneratedCodeHelper.CreateRelationId(33685510);

        /// <summary>
        /// The internal handle of relation SettingsToConsumerConnectionData.
        /// </summary>
        public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);

        /// <summary>
        /// The internal handle of relation SettingsToProviderConnectionData.
        /// </summary>
        public static readonly RelationId SettingsToProviderConnectionData = GeneratedCodeHelper.CreateRelationId(33686273);

        /// <summary>
        /// The full and complete name of this type.
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.DyDatabaseSettings" +
            "Data";

        public static class InRelations
        {
            /// <summary>
            /// The internal handle for relation RelatedObject.
            /// </summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);

            /// <summary>
            /// The internal handle for relation InterfaceItems.
            /// </summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);

            /// <summary>
            /// The internal handle for relation InvisibleParts.
            /// </summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);

            /// <summary>
            /// The internal handle for relation Parts.
            /// </summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);

            /// <summary>
            /// The internal handle for relation VisibleParts.
            /// </summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);

            /// <summary>
            /// The internal handle for relation Children.
            /// </summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

            /// <summary>
            /// The internal handle for relation DerivesTo.
            /// </summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

            /// <summary>
            /// The internal handle for relation IsDerivedFrom.
            /// </summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

            /// <summary>
            /// The internal handle for relation IsInstanceOf.
            /// </summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

            /// <summary>
            /// The internal handle for relation IsTypeOf.
            /// </summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

            /// <summary>
            /// The internal handle for relation Parent.
            /// </summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

            /// <summary>
            /// The internal handle for relation TRefParent.
            /// </summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

            /// <summary>
            /// The internal handle for relation TextualReferences.
            /// </summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

            /// <summary>
            /// The internal handle for relation Entry.
            /// </summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);

            /// <summary>
            /// The internal handle for relation InverseTarget.
            /// </summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);

            /// <summary>
            /// The internal handle for relation InverseComment.
            /// </summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);

            /// <summary>
            /// The internal handle for relation References.
            /// </summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);

            /// <summary>
            /// The internal handle for relation ResourceAllocatorObjects.
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);

            /// <summary>
            /// The internal handle for relation Settings.
            /// </summary>
            public static readonly RelationId Settings = GeneratedCodeHelper.CreateRelationId(33685509);

            /// <summary>
            /// The internal handle for relation TextlistParent.
            /// </summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }
        
        /// <summary>
        /// Create a new instance of type VMSourceSettings_DyDatabase.
        /// </summary>
        /// <param name="context">The context the object should live in.</param>
        /// <returns>The object handle of the newly created object.</returns>
        /// <exception cref="CreateInstanceException">In case the object can not be created.</exception>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }
        
        /// <summary>
        /// Create a new instance of type VMSourceSettings_DyDatabase.
        /// </summary>
        /// <param name="context">The context the object should live in.</param>
        /// <param name="parent">The parent object of the new object.</param>
        /// <returns>The object handle of the newly created object.</returns>
        /// <exception cref="CreateInstanceException">In case the object can not be created.</exception>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }
        
        /// <summary>
        /// Create a new instance of type VMSourceSettings_DyDatabase.
        /// </summary>
        /// <param name="context">The context the object should live in.</param>
        /// <param name="parent">The parent object of the new object.</param>
        /// <param name="createParams">Additional create parameters.</param>
        /// <returns>The object handle of the newly created object.</returns>
        /// <exception cref="CreateInstanceException">In case the object can not be created.</exception>
        public static ICoreObject CreateInstance(
                    ICoreContext context, 
                    ICoreObject parent, 
                    ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }
        
        /// <summary>
        /// Create count new objects of type VMSourceSettings_DyDatabase.
        /// </summary>
        /// <param name="context">The context the objects should live in.</param>
        /// <param name="parent">The parent object of the new objects.</param>
        /// <param name="count">The number of objects to create.</param>
        /// <returns>The collection of new objects.</returns>
        /// <exception cref="CreateInstanceException">In case any of the objects can not be created. That can leave half created objects.</exception>
        public static ICoreObjectCollection CreateInstances(
                    ICoreContext context, 
                    ICoreObject parent, 
                    int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }
        
        /// <summary>
        /// Create count new objects of type VMSourceSettings_DyDatabase.
        /// </summary>
        /// <param name="context">The context the objects should live in.</param>
        /// <param name="parent">The parent object of the new objects.</param>
        /// <param name="count">The number of objects to create.</param>
        /// <param name="createParams">Additional create parameters.</param>
        /// <returns>The collection of new objects.</returns>
        /// <exception cref="CreateInstanceException">In case any of the objects can not be created. That can leave half created objects.</exception>
        public static ICoreObjectCollection CreateInstances(
                    ICoreContext context, 
                    ICoreObject parent, 
                    int count, 
                    ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
    }
}
