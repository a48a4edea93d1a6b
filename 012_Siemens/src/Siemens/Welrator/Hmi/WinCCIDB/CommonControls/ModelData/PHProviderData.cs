#pragma warning disable 1591
#pragma warning disable 436

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Private;

    /// <summary>
    /// The PHProviderData type definition.
    /// </summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class PHProviderData
    {
        /// <summary>
        /// Creates an instance of type <see cref="TypeId_PHProvider"/>.
        /// </summary>
        /// <param name="context">The context to operate in.</param>
        /// <returns>The created instance.</returns>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>
        /// Creates an instance of type <see cref="TypeId_PHProvider"/>.
        /// </summary>
        /// <param name="context">The context to operate in.</param>
        /// <param name="parent">The parent core object.</param>
        /// <returns>The created instance.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }

        /// <summary>
        /// Creates an instance of type <see cref="TypeId_PHProvider"/>.
        /// </summary>
        /// <param name="context">The context to operate in.</param>
        /// <param name="parent">The parent core object.</param>
        /// <param name="createParams">Additional creation parameters supplied at object creation.</param>
        /// <returns>The created instance.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        /// Creates instances of type <see cref="TypeId_PHProvider"/>.
        /// </summary>
        /// <param name="context">The context to operate in.</param>
        /// <param name="parent">The parent core object.</param>
        /// <param name="count">The number of instances to create.</param>
        /// <returns>The created instancesonly.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }

        /// <summary>
        /// Creates instances of type <see cref="TypeId_PHProvider"/>.
        /// </summary>
        /// <param name="context">The context to operate in.</param>
        /// <param name="parent">The parent core object.</param>
        /// <param name="count">The number of instances to create.</param>
        /// <param name="createParams">Additional creation parameters supplied at object creation.</param>
        /// <returns>The created instancesonly.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }


        /// <summary> static type id of <see cref="PHProviderData" />. </summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33685768);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Children.</summary>
        public static readonly RelationId Children   = GeneratedCodeHelper.CreateRelationId(73729);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Comment.</summary>
        public static readonly RelationId Comment   = GeneratedCodeHelper.CreateRelationId(73743);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role DerivesTo.</summary>
        public static readonly RelationId DerivesTo   = GeneratedCodeHelper.CreateRelationId(73739);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Environment.</summary>
        public static readonly RelationId Environment   = GeneratedCodeHelper.CreateRelationId(73740);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role InverseEntry.</summary>
        public static readonly RelationId InverseEntry   = GeneratedCodeHelper.CreateRelationId(73785);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role InverseInterfaceItems.</summary>
        public static readonly RelationId InverseInterfaceItems   = GeneratedCodeHelper.CreateRelationId(233998);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role InverseReferences.</summary>
        public static readonly RelationId InverseReferences   = GeneratedCodeHelper.CreateRelationId(73771);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role InverseResourceAllocatorObjects.</summary>
        public static readonly RelationId InverseResourceAllocatorObjects   = GeneratedCodeHelper.CreateRelationId(73783);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role InvisiblePartInverse.</summary>
        public static readonly RelationId InvisiblePartInverse   = GeneratedCodeHelper.CreateRelationId(73779);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role IsDerivedFrom.</summary>
        public static readonly RelationId IsDerivedFrom   = GeneratedCodeHelper.CreateRelationId(73738);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role IsInstanceOf.</summary>
        public static readonly RelationId IsInstanceOf   = GeneratedCodeHelper.CreateRelationId(73736);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role IsTypeOf.</summary>
        public static readonly RelationId IsTypeOf   = GeneratedCodeHelper.CreateRelationId(73737);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Parent.</summary>
        public static readonly RelationId Parent   = GeneratedCodeHelper.CreateRelationId(73730);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role PartInverse.</summary>
        public static readonly RelationId PartInverse   = GeneratedCodeHelper.CreateRelationId(73775);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role RelatedPackage.</summary>
        public static readonly RelationId RelatedPackage   = GeneratedCodeHelper.CreateRelationId(270340);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role TRefParent.</summary>
        public static readonly RelationId TRefParent   = GeneratedCodeHelper.CreateRelationId(73746);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Target.</summary>
        public static readonly RelationId Target   = GeneratedCodeHelper.CreateRelationId(73731);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Textlists.</summary>
        public static readonly RelationId Textlists   = GeneratedCodeHelper.CreateRelationId(4268036);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role TextualReferences.</summary>
        public static readonly RelationId TextualReferences   = GeneratedCodeHelper.CreateRelationId(73745);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role VisiblePartInverse.</summary>
        public static readonly RelationId VisiblePartInverse   = GeneratedCodeHelper.CreateRelationId(73777);
        /// <summary> static relation id of <see cref="PHProviderData" /> type's role Link.</summary>
        public static readonly RelationId Link   = GeneratedCodeHelper.CreateRelationId(33685506);
        /// <summary> Complete name of <see cref="PHProviderData" />.</summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHProviderData";
        /// <summary>
        /// Defines static relations IDs for inverse relations.
        /// </summary>
        public static class InRelations
        {
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role RelatedObject.</summary>
            public static readonly RelationId   RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role InterfaceItems.</summary>
            public static readonly RelationId   InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role InvisibleParts.</summary>
            public static readonly RelationId   InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role Parts.</summary>
            public static readonly RelationId   Parts = GeneratedCodeHelper.CreateRelationId(73774);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role VisibleParts.</summary>
            public static readonly RelationId   VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role Children.</summary>
            public static readonly RelationId   Children = GeneratedCodeHelper.CreateRelationId(73729);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role DerivesTo.</summary>
            public static readonly RelationId   DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role IsDerivedFrom.</summary>
            public static readonly RelationId   IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role IsInstanceOf.</summary>
            public static readonly RelationId   IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role IsTypeOf.</summary>
            public static readonly RelationId   IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role Parent.</summary>
            public static readonly RelationId   Parent = GeneratedCodeHelper.CreateRelationId(73730);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role TRefParent.</summary>
            public static readonly RelationId   TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role TextualReferences.</summary>
            public static readonly RelationId   TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role Entry.</summary>
            public static readonly RelationId   Entry = GeneratedCodeHelper.CreateRelationId(73784);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role InverseTarget.</summary>
            public static readonly RelationId   InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role InverseComment.</summary>
            public static readonly RelationId   InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role References.</summary>
            public static readonly RelationId   References = GeneratedCodeHelper.CreateRelationId(73770);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role ResourceAllocatorObjects.</summary>
            public static readonly RelationId   ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role Provider.</summary>
            public static readonly RelationId   Provider = GeneratedCodeHelper.CreateRelationId(33685505);
            /// <summary> Inverse relation id of <see cref="PHProviderData" /> type's role TextlistParent.</summary>
            public static readonly RelationId   TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }
    }
}
