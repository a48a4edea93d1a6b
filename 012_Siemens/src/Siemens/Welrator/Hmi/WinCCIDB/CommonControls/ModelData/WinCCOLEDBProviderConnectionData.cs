namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    //
    // <summary>
    /// Container for static access to meta data of type 'WinCCOLEDBProviderConnectionData'(full name: <c>Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData</c>).
    /// </summary>
    //
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class WinCCOLEDBProviderConnectionData {
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderConnectionData'.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context) {
            // The global:: prefix makes each name resolve from the root namespace. That way no
            // member of this class, such as Environment, Parent or Target, and no nested type can
            // capture the first part of the path. The type id is read through this class's own
            // full name, so every overload here creates objects with the TypeId built from
            // 33686788 below. Both parent and createParams go to the helper as null. This overload
            // therefore makes the same call as the three-argument one with a null parent and null
            // createParams. Nothing in this method checks context, so a null context reaches
            // GeneratedCodeHelper as given.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData.TypeId, null, null);
        }
        
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderConnectionData'.
        /// The instance is created directly beneath the given parent.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent) {
            // Only createParams is fixed to null here, and parent is forwarded unchanged. Passing
            // a null parent gives exactly the call made by the one-argument overload above. It
            // does not raise an error in this method; whatever happens with a missing parent is
            // decided inside GeneratedCodeHelper. TypeId is a static readonly field with an
            // initializer, so it holds its value before this method first reads it. The factory
            // cannot see an unset id.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData.TypeId, parent, null);
        }
        
        /// <summary>
        /// Creates and returns a new instance of type 'WinCCOLEDBProviderConnectionData'.
        /// The instance is created directly beneath the given parent.
        /// You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the returned reference into the generated wrapper class.
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, global::Siemens.Automation.ObjectFrame.ICreateParams createParams) {
            // This is the full form that the two shorter overloads reduce to. They fill parent and
            // createParams with null in the same argument order: context, type id, parent,
            // createParams. Keep the three overloads in step when the helper call changes, or they
            // stop being equivalent and callers get different results depending on which overload
            // they pick. The returned ICoreObject is whatever the helper hands back; this method
            // adds no check or conversion of its own.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData.TypeId, parent, createParams);
        }
        
        /// <summary>
        /// <para>Creates and returns one or more instances of type 'WinCCOLEDBProviderConnectionData'.</para>
        /// <para>The instances are created directly beneath the given parent.</para>
        /// <para>The number of instances is given by parameter <c>count</c>.</para>
        /// <para>You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the elements of the returned collection into the generated wrapper class.</para>
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, int count) {
            // count is forwarded unchanged and is not range-checked in this method, so zero or a
            // negative value reaches the helper as given. For example, count 3 asks for three
            // instances of this type beneath parent in one call. They come back as a single
            // ICoreObjectCollection rather than as three ICoreObject results. createParams is
            // passed as null, so this overload equals the four-argument CreateInstances given a
            // null createParams.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData.TypeId, parent, count, null);
        }
        
        /// <summary>
        /// <para>Creates and returns one or more instances of type 'WinCCOLEDBProviderConnectionData'.</para>
        /// <para>The instances are created directly beneath the given parent.</para>
        /// <para>The number of instances is given by parameter <c>count</c>.</para>
        /// <para>You can use <c>ICoreObject.Cast</c> or <c>ICoreObject.Switch</c> for converting the elements of the returned collection into the generated wrapper class.</para>
        /// </summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject parent, int count, global::Siemens.Automation.ObjectFrame.ICreateParams createParams) {
            // In this helper call, count sits between parent and createParams. The single-instance
            // helper has no count argument at all, so the two helpers cannot be swapped by
            // changing only the method name. The three-argument CreateInstances above is this same
            // call with createParams null. A change to either one should be mirrored in the other
            // so that both keep creating the same type with the same arguments.
            return global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData.TypeId, parent, count, createParams);
        }
        
        //
        // <summary>
        /// The numeric type id of type 'WinCCOLEDBProviderConnectionData'.
        /// </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33686788);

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
        // Relation <c>SettingsToConnectionData</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId SettingsToConnectionData = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686274);

        //
        // <summary>
        // Relation <c>ToConnectionData</c>.
        // </summary>
        //
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId ToConnectionData = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686533);

        //
        // <summary>
        // Full name of type WinCCOLEDBProviderConnectionData.
        // </summary>
        //
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCOLEDBProviderConnectionData";
        
        //
        // <summary>
        // Access of InRelations for WinCCOLEDBProviderConnectionData.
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
            // Relation <c>ToProviderConnectionData</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId ToProviderConnectionData = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686532);

            //
            // <summary>
            // Relation <c>SettingsToProviderConnectionData</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId SettingsToProviderConnectionData = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686273);

            //
            // <summary>
            // Relation <c>TextlistParent</c>.
            // </summary>
            //
            public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId TextlistParent = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);

        }
    }
}
