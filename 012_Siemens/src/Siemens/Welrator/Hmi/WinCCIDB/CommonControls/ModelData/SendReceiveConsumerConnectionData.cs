using System.CodeDom.Compiler;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Helper class for instantiation of <see cref="ICoreObject"/>s of type <see cref="SendReceiveConsumerConnectionData"/>.
    /// </summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class SendReceiveConsumerConnectionData
    {
        /// <summary>
        /// Creates an instance of the type <see cref="ICoreObject"/> with default parent.
        /// </summary>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>
        /// Creates an instance of the type <see cref="ICoreObject"/> with specified parent.
        /// </summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }

        /// <summary>
        /// Creates an instance of the type <see cref="ICoreObject"/> with specified parent and optional parameters.
        /// </summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        /// Creates instances of the type <see cref="ICoreObject"/> and moves it into the collection. 
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }

        /// <summary>
        /// Creates instances of the type <see cref="ICoreObject"/> and moves it into the collection. 
        /// </summary>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }

        /// <summary>
        /// Type identifier for <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(0x02020606);

        /// <summary>
        /// Identifier of relation <c>Children</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(0x00012001);

        /// <summary>
        /// Identifier of relation <c>Comment</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(0x0001200F);

        /// <summary>
        /// Identifier of relation <c>DerivesTo</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(0x0001200B);

        /// <summary>
        /// Identifier of relation <c>Environment</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(0x0001200C);

        /// <summary>
        /// Identifier of relation <c>InverseEntry</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(0x00012039);

        /// <summary>
        /// Identifier of relation <see cref="InverseInterfaceItems"/> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(0x0003920E);

        /// <summary>
        /// Identifier of relation <see cref="InverseReferences"/> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(0x0001202B);

        /// <summary>
        /// Identifier of relation <c>InverseResourceAllocatorObjects</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(0x00012037);

        /// <summary>
        /// Identifier of relation <see cref="InvisiblePartInverse"/> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(0x00012033);

        /// <summary>
        /// Identifier of relation <c>IsDerivedFrom</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(0x0001200A);

        /// <summary>
        /// Identifier of relation <c>IsInstanceOf</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(0x00012008);

        /// <summary>
        /// Identifier of relation <c>IsTypeOf</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(0x00012009);

        /// <summary>
        /// Identifier of relation <c>Parent</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(0x00012002);

        /// <summary>
        /// Identifier of relation <c>PartInverse</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(0x0001202F);

        /// <summary>
        /// Identifier of relation <c>RelatedPackage</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(0x00042004);

        /// <summary>
        /// Identifier of relation <c>TRefParent</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(0x00012012);

        /// <summary>
        /// Identifier of relation <c>Target</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(0x00012003);

        /// <summary>
        /// Identifier of relation <c>Textlists</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(0x00412004);

        /// <summary>
        /// Identifier of relation <c>TextualReferences</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(0x00012011);

        /// <summary>
        /// Identifier of relation <c>VisiblePartInverse</c> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(0x00012031);

        /// <summary>
        /// Identifier of relation <see cref="SettingsToConnectionData"/> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(0x02020304);

        /// <summary>
        /// Identifier of relation <see cref="ToConnectionData"/> in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(0x02020407);

        /// <summary>
        /// Full name of the type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendReceiveConsumerConnectionData";

        /// <summary>
        /// Helper class for access to incoming relations identifiers in the context of type <see cref="SendReceiveConsumerConnectionData"/>.
        /// </summary>
        public static class InRelations
        {
            /// <summary>
            /// Identifier of incoming relation <c>RelatedObject</c>.
            /// </summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(0x00042003);

            /// <summary>
            /// Identifier of incoming relation <c>InterfaceItems</c>.
            /// </summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(0x0003920D);

            /// <summary>
            /// Identifier of incoming relation <c>InvisibleParts</c>.
            /// </summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(0x00012032);

            /// <summary>
            /// Identifier of incoming relation <c>Parts</c>.
            /// </summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(0x0001202E);

            /// <summary>
            /// Identifier of incoming relation <c>VisibleParts</c>.
            /// </summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(0x00012030);

            /// <summary>
            /// Identifier of incoming relation <c>Children</c>.
            /// </summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(0x00012001);

            /// <summary>
            /// Identifier of incoming relation <c>DerivesTo</c>.
            /// </summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(0x0001200B);

            /// <summary>
            /// Identifier of incoming relation <c>IsDerivedFrom</c>.
            /// </summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(0x0001200A);

            /// <summary>
            /// Identifier of incoming relation <c>IsInstanceOf</c>.
            /// </summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(0x00012008);

            /// <summary>
            /// Identifier of incoming relation <c>IsTypeOf</c>.
            /// </summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(0x00012009);

            /// <summary>
            /// Identifier of incoming relation <c>Parent</c>.
            /// </summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(0x00012002);

            /// <summary>
            /// Identifier of incoming relation <c>TRefParent</c>.
            /// </summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(0x00012012);

            /// <summary>
            /// Identifier of incoming relation <c>TextualReferences</c>.
            /// </summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(0x00012011);

            /// <summary>
            /// Identifier of incoming relation <c>Entry</c>.
            /// </summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(0x00012038);

            /// <summary>
            /// Identifier of incoming relation <c>InverseTarget</c>.
            /// </summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(0x0001201C);

            /// <summary>
            /// Identifier of incoming relation <c>InverseComment</c>.
            /// </summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(0x00012010);

            /// <summary>
            /// Identifier of incoming relation <c>References</c>.
            /// </summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(0x0001202A);

            /// <summary>
            /// Identifier of incoming relation <c>ResourceAllocatorObjects</c>.
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(0x00012036);

            /// <summary>
            /// Identifier of incoming relation <c>ToConsumerConnectionData</c>.
            /// </summary>
            public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(0x02020406);

            /// <summary>
            /// Identifier of incoming relation <c>SettingsToConsumerConnectionData</c>.
            /// </summary>
            public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(0x02020303);

            /// <summary>
            /// Identifier of incoming relation <c>TextlistParent</c>.
            /// </summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(0x00412003);
        }
    }
}
