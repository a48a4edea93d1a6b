using System;
using System.CodeDom.Compiler;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Class to create a new instance of AddLinksGraphicalData.
    /// </summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    #pragma warning disable SA1649
    public static class AddLinksGraphicalData
    {
        /// <summary>
        /// Helper method for type safe creation of instances of AddLinksGraphicalData.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>A new instance of this type.</returns>
        public static ICoreObject CreateInstance(ICoreContext context)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
        }

        /// <summary>
        /// Helper method for type safe creation of instances of AddLinksGraphicalData.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent this cdb-object is contained by.</param>
        /// <returns>A new instance of this type.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
        }

        /// <summary>
        /// Helper method for type safe creation of instances of AddLinksGraphicalData.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent this cdb-object is contained by.</param>
        /// <param name="createParams">Optional creation parameters.</param>
        /// <returns>A new instance of this type.</returns>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
        }

        /// <summary>
        /// Helper method for type safe creation of instances of AddLinksGraphicalData.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent this cdb-object is contained by.</param>
        /// <param name="count">Number of instances to be created.</param>
        /// <returns>A collection of new instances of this type.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
        }

        /// <summary>
        /// Helper method for type safe creation of instances of AddLinksGraphicalData.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent this cdb-object is contained by.</param>
        /// <param name="count">Number of instances to be created.</param>
        /// <param name="createParams">Optional creation parameters.</param>
        /// <returns>A collection of new instances of this type.</returns>
        public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
        {
            return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
        }
        #region Id Definitions
        /// <summary>
        /// Gets the ID of the type 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(0x2021113); 
        /// <summary>
        /// Gets the ID of the relation 'Children' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(0x12001);
        /// <summary>
        /// Gets the ID of the relation 'Comment' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(0x1200f);
        /// <summary>
        /// Gets the ID of the relation 'DerivesTo' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(0x1200b);
        /// <summary>
        /// Gets the ID of the relation 'Environment' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(0x1200c);
        /// <summary>
        /// Gets the ID of the relation 'InverseEntry' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(0x12039);
        /// <summary>
        /// Gets the ID of the relation 'InverseInterfaceItems' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(0x3920e);
        /// <summary>
        /// Gets the ID of the relation 'InverseReferences' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(0x1202b);
        /// <summary>
        /// Gets the ID of the relation 'InverseResourceAllocatorObjects' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(0x12037);
        /// <summary>
        /// Gets the ID of the relation 'InvisiblePartInverse' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(0x12033);
        /// <summary>
        /// Gets the ID of the relation 'IsDerivedFrom' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(0x1200a);
        /// <summary>
        /// Gets the ID of the relation 'IsInstanceOf' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(0x12008);
        /// <summary>
        /// Gets the ID of the relation 'IsTypeOf' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(0x12009);
        /// <summary>
        /// Gets the ID of the relation 'Parent' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(0x12002);
        /// <summary>
        /// Gets the ID of the relation 'PartInverse' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(0x1202f);
        /// <summary>
        /// Gets the ID of the relation 'RelatedPackage' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(0x42004);
        /// <summary>
        /// Gets the ID of the relation 'TRefParent' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(0x12012);
        /// <summary>
        /// Gets the ID of the relation 'Target' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(0x12003);
        /// <summary>
        /// Gets the ID of the relation 'Textlists' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(0x412004);
        /// <summary>
        /// Gets the ID of the relation 'TextualReferences' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(0x12011);
        /// <summary>
        /// Gets the ID of the relation 'VisiblePartInverse' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(0x12031);
        /// <summary>
        /// Gets the ID of the relation 'Project' starting from the type of 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly RelationId Project = GeneratedCodeHelper.CreateRelationId(0x2021115);
        /// <summary>
        /// Gets the full name of the class 'AddLinksGraphicalData'.
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.AddLinksGraphicalData";

        /// <summary>
        /// InRelation definitions for type AddLinksGraphicalData.
        /// </summary>
        public static class InRelations
        {
            /// <summary>
            /// Gets the ID of the relation 'RelatedObject' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(0x42003);
            /// <summary>
            /// Gets the ID of the relation 'InterfaceItems' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(0x3920d);
            /// <summary>
            /// Gets the ID of the relation 'LinkGraphicToProject' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId LinkGraphicToProject = GeneratedCodeHelper.CreateRelationId(0x2021114);
            /// <summary>
            /// Gets the ID of the relation 'InvisibleParts' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(0x12032);
            /// <summary>
            /// Gets the ID of the relation 'Parts' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(0x1202e);
            /// <summary>
            /// Gets the ID of the relation 'VisibleParts' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(0x12030);
            /// <summary>
            /// Gets the ID of the relation 'Children' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(0x12001);
            /// <summary>
            /// Gets the ID of the relation 'DerivesTo' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(0x1200b);
            /// <summary>
            /// Gets the ID of the relation 'IsDerivedFrom' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(0x1200a);
            /// <summary>
            /// Gets the ID of the relation 'IsInstanceOf' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(0x12008);
            /// <summary>
            /// Gets the ID of the relation 'IsTypeOf' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(0x12009);
            /// <summary>
            /// Gets the ID of the relation 'Parent' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(0x12002);
            /// <summary>
            /// Gets the ID of the relation 'TRefParent' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(0x12012);
            /// <summary>
            /// Gets the ID of the relation 'TextualReferences' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(0x12011);
            /// <summary>
            /// Gets the ID of the relation 'Entry' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(0x12038);
            /// <summary>
            /// Gets the ID of the relation 'InverseTarget' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(0x1201c);
            /// <summary>
            /// Gets the ID of the relation 'InverseComment' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(0x12010);
            /// <summary>
            /// Gets the ID of the relation 'References' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(0x1202a);
            /// <summary>
            /// Gets the ID of the relation 'ResourceAllocatorObjects' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(0x12036);
            /// <summary>
            /// Gets the ID of the relation 'TextlistParent' ending in the type of 'AddLinksGraphicalData'.
            /// </summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(0x412003);
        }
        #endregion
    }
    #pragma warning restore SA1649
}
