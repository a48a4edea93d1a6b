#region Using Directives
using System;
using System.CodeDom.Compiler;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
#endregion

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Class for Types of Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
    /// </summary>
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class ConsumerData
    {
        #region Constructors and Destructors
        #endregion
		
        #region Public Methods
        /// <summary>
        /// Creates a new instance of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        /// <param name="context">Context where the new object shall be created.</param>
        /// <returns>New ICoreObject.</returns>
		public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context)
		{
			return CreateInstance(context, null, null);
		}
        
        /// <summary>
        /// Creates a new instance of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        /// <param name="context">Context where the new object shall be created.</param>
        /// <param name="parent">Parent (in containment hierarchy) for the new object.</param>
        /// <returns>New ICoreObject.</returns>
		public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent)
		{
			return CreateInstance(context, parent, null);
		}
        
        /// <summary>
        /// Creates a new instance of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        /// <param name="context">Context where the new object shall be created.</param>
        /// <param name="parent">Parent (in containment hierarchy) for the new object.</param>
        /// <param name="createParams">Additional create parameters.</param>
        /// <returns>New ICoreObject.</returns>
		public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, Siemens.Automation.ObjectFrame.ICreateParams createParams)
		{
			return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
		}
        
        /// <summary>
        /// Creates a collection of instances of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        /// <param name="context">Context where the new objects shall be created.</param>
        /// <param name="parent">Parent (in containment hierarchy) for the new object.</param>
        /// <param name="count">Number of objects to create.</param>
        /// <returns>Collection of new ICoreObjects.</returns>
		public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count)
		{
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
		}
        
        /// <summary>
        /// Creates a collection of instances of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        /// <param name="context">Context where the new objects shall be created.</param>
        /// <param name="parent">Parent (in containment hierarchy) for the new object.</param>
        /// <param name="count">Number of objects to create.</param>
        /// <param name="createParams">Additional create parameters.</param>
        /// <returns>Collection of new ICoreObjects.</returns>
		public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, Siemens.Automation.ObjectFrame.ICoreObject parent, int count, Siemens.Automation.ObjectFrame.ICreateParams createParams)
		{
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
		}
        #endregion
        
        #region TypeInfo and Relation Info
        /// <summary>
        /// Type id of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33686016);

        /// <summary>
        /// Represents association Children (33554433-__PkgObject-Children).
        /// </summary>
        public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

        /// <summary>
        /// Represents association Comment (33554447-__ModelingObject-Comment-__DescribedElement-InverseComment).
        /// </summary>
        public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

        /// <summary>
        /// Represents association DerivesTo (33554443-__ModelingObjectFacet-DerivesTo-InstanceOf-IsTypeOf).
        /// </summary>
        public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

        /// <summary>
        /// Represents association Environment (33554444-__ModelingObject-Environment).
        /// </summary>
        public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

        /// <summary>
        /// Represents association InverseEntry (33554489-__LocalEditor-InverseEntry-__Modified).
        /// </summary>
        public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

        /// <summary>
        /// Represents association InverseInterfaceItems (33555702-__FileEditor2-InverseInterfaceItems-__Group-InterfaceData).
        /// </summary>
        public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

        /// <summary>
        /// Represents association InverseReferences (33554475-__Modified-InverseReferences-__Reference-References).
        /// </summary>
        public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

        /// <summary>
        /// Represents association InverseResourceAllocatorObjects (33554487-__LocalEditor-InverseResourceAllocatorObjects-__ResourceAllocator-ResourceAllocatorObjects).
        /// </summary>
        public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

        /// <summary>
        /// Represents association InvisiblePartInverse (33554483-__CompositeObject-InvisiblePartInverse-__RuntimePacket-InvisibleParts).
        /// </summary>
        public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

        /// <summary>
        /// Represents association IsDerivedFrom (33554442-__ModelingObjectFacet-Derived-IsDerivedFrom).
        /// </summary>
        public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

        /// <summary>
        /// Represents association IsInstanceOf (33554440-__ModelingObjectFacet-Instances-InstanceOf).
        /// </summary>
        public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

        /// <summary>
        /// Represents association IsTypeOf (33554441-__ModelingObjectFacet-Types-IsTypeOf).
        /// </summary>
        public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

        /// <summary>
        /// Represents association Parent (33554434-__PkgObject-Parent).
        /// </summary>
        public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

        /// <summary>
        /// Represents association PartInverse (33554479-__CompositeObject-PartInverse-__RuntimePacket-Parts).
        /// </summary>
        public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

        /// <summary>
        /// Represents association RelatedPackage (33555028-__ModelingObject-RelatedPackage).
        /// </summary>
        public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

        /// <summary>
        /// Represents association TRefParent (33554450-__TextualReference-TRefParent).
        /// </summary>
        public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

        /// <summary>
        /// Represents association Target (33554435-__PkgObject-Target).
        /// </summary>
        public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

        /// <summary>
        /// Represents association Textlists (4268037-__TextlistEditor-Textlists).
        /// </summary>
        public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

        /// <summary>
        /// Represents association TextualReferences (33554449-__Reference-TextualReferences-__TextualReference-TRefParent).
        /// </summary>
        public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

        /// <summary>
        /// Represents association VisiblePartInverse (33554481-__CompositeObject-VisiblePartInverse-__RuntimePacket-VisibleParts).
        /// </summary>
        public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

        /// <summary>
        /// Represents association Link (33555764-__ConnectionEditor-Link).
        /// </summary>
        public static readonly RelationId Link = GeneratedCodeHelper.CreateRelationId(33685508);

        /// <summary>
        /// Represents full type name of Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData";
        
        /// <summary>
        /// Contains all in-relations of type Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConsumerData.
        /// </summary>
        public static class InRelations
        {

            /// <summary>
            /// Represents association InverseReferences (33554476-__Reference-InverseReferences-__Modified-References).
            /// </summary>
            public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);

            /// <summary>
            /// Represents association InverseInterfaceItems (33555701-__Group-InverseInterfaceItems-__FileEditor2-InterfaceData).
            /// </summary>
            public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);

            /// <summary>
            /// Represents association InvisiblePartInverse (33554482-__RuntimePacket-InvisiblePartInverse-__CompositeObject-InvisibleParts).
            /// </summary>
            public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);

            /// <summary>
            /// Represents association PartInverse (33554478-__RuntimePacket-PartInverse-__CompositeObject-Parts).
            /// </summary>
            public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);

            /// <summary>
            /// Represents association VisiblePartInverse (33554480-__RuntimePacket-VisiblePartInverse-__CompositeObject-VisibleParts).
            /// </summary>
            public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);

            /// <summary>
            /// Represents association Children (33554433-__PkgObject-Children).
            /// </summary>
            public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

            /// <summary>
            /// Represents association DerivesTo (33554443-__ModelingObjectFacet-DerivesTo-InstanceOf-IsTypeOf).
            /// </summary>
            public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

            /// <summary>
            /// Represents association IsDerivedFrom (33554442-__ModelingObjectFacet-Derived-IsDerivedFrom).
            /// </summary>
            public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

            /// <summary>
            /// Represents association IsInstanceOf (33554440-__ModelingObjectFacet-Instances-InstanceOf).
            /// </summary>
            public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

            /// <summary>
            /// Represents association IsTypeOf (33554441-__ModelingObjectFacet-Types-IsTypeOf).
            /// </summary>
            public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

            /// <summary>
            /// Represents association Parent (33554434-__PkgObject-Parent).
            /// </summary>
            public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

            /// <summary>
            /// Represents association TRefParent (33554450-__TextualReference-TRefParent).
            /// </summary>
            public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

            /// <summary>
            /// Represents association TextualReferences (33554449-__Reference-TextualReferences-__TextualReference-TRefParent).
            /// </summary>
            public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

            /// <summary>
            /// Represents association InverseEntry (33554489-__Modified-InverseEntry-__LocalEditor-Entry).
            /// </summary>
            public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);

            /// <summary>
            /// Represents association InverseTarget (33554468-__Connection-InverseTarget-__TransitiveConnection-Source).
            /// </summary>
            public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);

            /// <summary>
            /// Represents association Comment (33554447-__ModelingObject-Comment-__DescribedElement-InverseComment).
            /// </summary>
            public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);

            /// <summary>
            /// Represents association InverseReferences (33554475-__Modified-InverseReferences-__Reference-References).
            /// </summary>
            public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);

            /// <summary>
            /// Represents association InverseResourceAllocatorObjects (33554487-__ResourceAllocator-InverseResourceAllocatorObjects-__LocalEditor-ResourceAllocatorObjects).
            /// </summary>
            public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);

            /// <summary>
            /// Represents association Consumer (33555763-__ConnectionEditor-Consumer).
            /// </summary>
            public static readonly RelationId Consumer = GeneratedCodeHelper.CreateRelationId(33685507);

            /// <summary>
            /// Represents association TextlistParent (4268034-__TextlistEditor-TextlistParent).
            /// </summary>
            public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
        }
        #endregion

    }
}
