namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    //
    // <summary>
    /// Container for static access to meta data of type 'WinCCOLEDBProviderData'(full name: <c>Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData</c>).
    /// </summary>
    //
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class WinCCOLEDBProviderData {
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderData'.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context) {
            // The global:: prefix makes each name resolve from the root namespace. No member of
            // this class, such as Environment, Link or Parent, and no nested type can capture the
            // first part of the path. The type id is read through this class's own full name. Both
            // classes sit in the same namespace and their factory bodies differ only in that name,
            // so a body copied from the other file without changing it would create the other
            // type. Here parent and createParams both go to the helper as null, and context is
            // passed on unchecked.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData.TypeId, null, null);
        }
        
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderData'.
        /// The instance is created directly beneath the given parent.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent) {
            // Only createParams is fixed to null, and parent is forwarded unchanged. A null parent
            // gives exactly the call made by the one-argument overload above. This method raises
            // no error of its own for it; any handling of a missing parent happens inside
            // GeneratedCodeHelper. TypeId, built from 33685764 below, is a static readonly field
            // with an initializer, so it already holds its value when this method first reads it.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData.TypeId, parent, null);
        }
        
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderData'.
        /// The instance is created directly beneath the given parent.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, global::Siemens.Automation.ObjectFrame.ICreateParams createParams) {
            // This is the full form that the two shorter overloads reduce to. They supply null for
            // parent and createParams and keep the order context, type id, parent, createParams.
            // If the helper call is changed, change all three overloads together, so that a caller
            // gets the same object whichever overload it uses. The ICoreObject is returned exactly
            // as the helper gives it.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData.TypeId, parent, createParams);
        }
        
        /// <summary>
        /// <para>Creates and returns one or more instances of type 'WinCCOLEDBProviderData'.</para>
        /// <para>The instances are created directly beneath the given parent.</para>
        /// <para>The number of instances is given by parameter <c>count</c>.</para>
        /// <para>You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the elements of the returned collection into the generated wrapper class.</para>
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, int count) {
            // count is forwarded unchanged, with no range check in this method, so zero or a
            // negative value reaches the helper as given. For example, count 2 asks for two
            // instances of this type under parent in one call. They are returned together as one
            // ICoreObjectCollection. createParams is passed as null, which makes this overload the
            // four-argument CreateInstances with a null createParams.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData.TypeId, parent, count, null);
        }
        
        /// <summary>
        /// <para>Creates and returns one or more instances of type 'WinCCOLEDBProviderData'.</para>
        /// <para>The instances are created directly beneath the given parent.</para>
        /// <para>The number of instances is given by parameter <c>count</c>.</para>
        /// <para>You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the elements of the returned collection into the generated wrapper class.</para>
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, int count, global::Siemens.Automation.ObjectFrame.ICreateParams createParams) {
            // In this helper call, count comes between parent and createParams. The
            // single-instance helper takes no count, so switching between the two helpers needs
            // more than a name change. The three-argument CreateInstances above is this call with
            // createParams null. Keep both in step so that they always create this same type with
            // matching arguments.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData.TypeId, parent, count, createParams);
        }
        
        //
        // <summary>
        /// The numeric type id of type 'WinCCOLEDBProviderData'.
        /// </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33685764);

        //
        // <summary>
        // Relation <c>Children</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Children = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);

        //
        // <summary>
        // Relation <c>Comment</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Comment = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);

        //
        // <summary>
        // Relation <c>DerivesTo</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);

        //
        // <summary>
        // Relation <c>Environment</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Environment = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);

        //
        // <summary>
        // Relation <c>InverseEntry</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseEntry = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);

        //
        // <summary>
        // Relation <c>InverseInterfaceItems</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseInterfaceItems = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);

        //
        // <summary>
        // Relation <c>InverseReferences</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseReferences = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);

        //
        // <summary>
        // Relation <c>InverseResourceAllocatorObjects</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseResourceAllocatorObjects = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);

        //
        // <summary>
        // Relation <c>InvisiblePartInverse</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InvisiblePartInverse = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);

        //
        // <summary>
        // Relation <c>IsDerivedFrom</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);

        //
        // <summary>
        // Relation <c>IsInstanceOf</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsInstanceOf = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);

        //
        // <summary>
        // Relation <c>IsTypeOf</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);

        //
        // <summary>
        // Relation <c>Parent</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Parent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);

        //
        // <summary>
        // Relation <c>PartInverse</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId PartInverse = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);

        //
        // <summary>
        // Relation <c>RelatedPackage</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId RelatedPackage = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);

        //
        // <summary>
        // Relation <c>TRefParent</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TRefParent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);

        //
        // <summary>
        // Relation <c>Target</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Target = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);

        //
        // <summary>
        // Relation <c>Textlists</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Textlists = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);

        //
        // <summary>
        // Relation <c>TextualReferences</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TextualReferences = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);

        //
        // <summary>
        // Relation <c>VisiblePartInverse</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisiblePartInverse = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);

        //
        // <summary>
        // Relation <c>Link</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Link = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685506);

        //
        // <summary>
        // Full name of type WinCCOLEDBProviderData.
        // </summary>
        //
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderData";
        
        //
        // <summary>
        // Access of InRelations for WinCCOLEDBProviderData.
        // </summary>
        //
        public static class InRelations {
            //
            // <summary>
            // Relation <c>RelatedObject</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId RelatedObject = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);

            //
            // <summary>
            // Relation <c>InterfaceItems</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InterfaceItems = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);

            //
            // <summary>
            // Relation <c>InvisibleParts</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InvisibleParts = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);

            //
            // <summary>
            // Relation <c>Parts</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Parts = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);

            //
            // <summary>
            // Relation <c>VisibleParts</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisibleParts = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);

            //
            // <summary>
            // Relation <c>Children</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Children = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);

            //
            // <summary>
            // Relation <c>DerivesTo</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);

            //
            // <summary>
            // Relation <c>IsDerivedFrom</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);

            //
            // <summary>
            // Relation <c>IsInstanceOf</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsInstanceOf = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);

            //
            // <summary>
            // Relation <c>IsTypeOf</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);

            //
            // <summary>
            // Relation <c>Parent</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Parent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);

            //
            // <summary>
            // Relation <c>TRefParent</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TRefParent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);

            //
            // <summary>
            // Relation <c>TextualReferences</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TextualReferences = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);

            //
            // <summary>
            // Relation <c>Entry</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Entry = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);

            //
            // <summary>
            // Relation <c>InverseTarget</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseTarget = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);

            //
            // <summary>
            // Relation <c>InverseComment</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseComment = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);

            //
            // <summary>
            // Relation <c>References</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId References = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);

            //
            // <summary>
            // Relation <c>ResourceAllocatorObjects</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId ResourceAllocatorObjects = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);

            //
            // <summary>
            // Relation <c>Provider</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Provider = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685505);

            //
            // <summary>
            // Relation <c>TextlistParent</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TextlistParent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);

        }
    }
}
