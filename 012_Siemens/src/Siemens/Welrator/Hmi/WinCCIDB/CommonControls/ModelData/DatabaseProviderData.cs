namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    #region using...

    using Siemens.Automation.ObjectFrame.Meta;

    #endregion

    /// <summary>
    /// Represents an instance of DatabaseProviderData
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class DatabaseProviderData
    {
        /// <summary>
        /// Create an instance of DatabaseProviderData in the repository
        /// </summary>
        /// <param name="context">The context</param>
        /// <returns>The created instance</returns>
        public static Automation.ObjectFrame.ICoreObject CreateInstance(Automation.ObjectFrame.ICoreContext context)
        {
            return Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>
        /// Create an instance of DatabaseProviderData in the repository
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="parent">The parent of the created object</param>
        /// <returns>The created instance</returns>
        public static Automation.ObjectFrame.ICoreObject CreateInstance(Automation.ObjectFrame.ICoreContext context, Automation.ObjectFrame.ICoreObject parent)
        {
            return Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }

        /// <summary>
        /// Create an instance of DatabaseProviderData in the repository
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="parent">The parent of the created object</param>
        /// <param name="createParams">Optional create params</param>
        /// <returns>The created instance</returns>
        public static Automation.ObjectFrame.ICoreObject CreateInstance(Automation.ObjectFrame.ICoreContext context, Automation.ObjectFrame.ICoreObject parent, Automation.ObjectFrame.ICreateParams createParams)
        {
            return Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        /// Create multiple instances of DatabaseProviderData in the repository
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="parent">The parent of the created object</param>
        /// <param name="count">The number of objects to be created</param>
        /// <returns>The created instances</returns>
        public static Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Automation.ObjectFrame.ICoreContext context, Automation.ObjectFrame.ICoreObject parent, int count)
        {
            return Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }

        /// <summary>
        /// Create multiple instances of DatabaseProviderData in the repository
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="parent">The parent of the created object</param>
        /// <param name="count">The number of objects to be created</param>
        /// <param name="createParams">Optional create params</param>
        /// <returns>The created instances</returns>
        public static Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Automation.ObjectFrame.ICoreContext context, Automation.ObjectFrame.ICoreObject parent, int count, Automation.ObjectFrame.ICreateParams createParams)
        {
            return Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }

        /// <summary>
        /// The TypeId of this class.
        /// </summary>
        public static readonly TypeId TypeId = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33685761);

        /// <summary>
        /// RelationId to access outgoing relation 'Children'
        /// </summary>
        public static readonly RelationId Children = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);

        /// <summary>
        /// RelationId to access outgoing relation 'Comment'
        /// </summary>
        public static readonly RelationId Comment = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);

        /// <summary>
        /// RelationId to access outgoing relation 'DerivesTo'
        /// </summary>
        public static readonly RelationId DerivesTo = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);

        /// <summary>
        /// RelationId to access outgoing relation 'Environment'
        /// </summary>
        public static readonly RelationId Environment = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);

        /// <summary>
        /// RelationId to access outgoing relation 'InverseEntry'
        /// </summary>
        public static readonly RelationId InverseEntry = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);

        /// <summary>
        /// RelationId to access outgoing relation 'InverseInterfaceItems'
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);

        /// <summary>
        /// RelationId to access outgoing relation 'InverseReferences'
        /// </summary>
        public static readonly RelationId InverseReferences = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);

        /// <summary>
        /// RelationId to access outgoing relation 'InverseResourceAllocatorObjects'
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);

        /// <summary>
        /// RelationId to access outgoing relation 'InvisiblePartInverse'
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);

        /// <summary>
        /// RelationId to access outgoing relation 'IsDerivedFrom'
        /// </summary>
        public static readonly RelationId IsDerivedFrom = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);

        /// <summary>
        /// RelationId to access outgoing relation 'IsInstanceOf'
        /// </summary>
        public static readonly RelationId IsInstanceOf = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);

        /// <summary>
        /// RelationId to access outgoing relation 'IsTypeOf'
        /// </summary>
        public static readonly RelationId IsTypeOf = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);

        /// <summary>
        /// RelationId to access outgoing relation 'Parent'
        /// </summary>
        public static readonly RelationId Parent = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);

        /// <summary>
        /// RelationId to access outgoing relation 'PartInverse'
        /// </summary>
        public static readonly RelationId PartInverse = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);

        /// <summary>
        /// RelationId to access outgoing relation 'RelatedPackage'
        /// </summary>
        public static readonly RelationId RelatedPackage = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);

        /// <summary>
        /// RelationId to access outgoing relation 'TRefParent'
        /// </summary>
        public static readonly RelationId TRefParent = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);

        /// <summary>
        /// RelationId to access outgoing relation 'Target'
        /// </summary>
        public static readonly RelationId Target = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);

        /// <summary>
        /// RelationId to access outgoing relation 'Textlists'
        /// </summary>
        public static readonly RelationId Textlists = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);

        /// <summary>
        /// RelationId to access outgoing relation 'TextualReferences'
        /// </summary>
        public static readonly RelationId TextualReferences = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);

        /// <summary>
        /// RelationId to access outgoing relation 'VisiblePartInverse'
        /// </summary>
        public static readonly RelationId VisiblePartInverse = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);

        /// <summary>
        /// RelationId to access relation 'Link'
        /// </summary>
        public static readonly RelationId Link = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685506);

        /// <summary>
        /// The full name of this class.
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.DatabaseProviderData";

        /// <summary>
        /// RelationIds of incoming relations
        /// </summary>
        public static class InRelations
        {
            /// <summary>
            /// RelationId to access incoming relation 'RelatedObject'
            /// </summary>
            public static readonly RelationId RelatedObject = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);

            /// <summary>
            /// RelationId to access incoming relation 'InterfaceItems'
            /// </summary>
            public static readonly RelationId InterfaceItems = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);

            /// <summary>
            /// RelationId to access incoming relation 'InvisibleParts'
            /// </summary>
            public static readonly RelationId InvisibleParts = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);

            /// <summary>
            /// RelationId to access incoming relation 'Parts'
            /// </summary>
            public static readonly RelationId Parts = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);

            /// <summary>
            /// RelationId to access incoming relation 'VisibleParts'
            /// </summary>
            public static readonly RelationId VisibleParts = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);

            /// <summary>
            /// RelationId to access incoming relation 'Children'
            /// </summary>
            public static readonly RelationId Children = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);

            /// <summary>
            /// RelationId to access incoming relation 'DerivesTo'
            /// </summary>
            public static readonly RelationId DerivesTo = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);

            /// <summary>
            /// RelationId to access incoming relation 'IsDerivedFrom'
            /// </summary>
            public static readonly RelationId IsDerivedFrom = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);

            /// <summary>
            /// RelationId to access incoming relation 'IsInstanceOf'
            /// </summary>
            public static readonly RelationId IsInstanceOf = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);

            /// <summary>
            /// RelationId to access incoming relation 'IsTypeOf'
            /// </summary>
            public static readonly RelationId IsTypeOf = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);

            /// <summary>
            /// RelationId to access incoming relation 'Parent'
            /// </summary>
            public static readonly RelationId Parent = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);

            /// <summary>
            /// RelationId to access incoming relation 'TRefParent'
            /// </summary>
            public static readonly RelationId TRefParent = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);

            /// <summary>
            /// RelationId to access incoming relation 'TextualReferences'
            /// </summary>
            public static readonly RelationId TextualReferences = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);

            /// <summary>
            /// RelationId to access incoming relation 'Entry'
            /// </summary>
            public static readonly RelationId Entry = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);

            /// <summary>
            /// RelationId to access incoming relation 'InverseTarget'
            /// </summary>
            public static readonly RelationId InverseTarget = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);

            /// <summary>
            /// RelationId to access incoming relation 'InverseComment'
            /// </summary>
            public static readonly RelationId InverseComment = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);

            /// <summary>
            /// RelationId to access incoming relation 'References'
            /// </summary>
            public static readonly RelationId References = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);

            /// <summary>
            /// RelationId to access incoming relation 'ResourceAllocatorObjects'
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);

            /// <summary>
            /// RelationId to access incoming relation 'Provider'
            /// </summary>
            public static readonly RelationId Provider = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685505);

            /// <summary>
            /// RelationId to access incoming relation 'TextlistParent'
            /// </summary>
            public static readonly RelationId TextlistParent = Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);


        }



    }
}
