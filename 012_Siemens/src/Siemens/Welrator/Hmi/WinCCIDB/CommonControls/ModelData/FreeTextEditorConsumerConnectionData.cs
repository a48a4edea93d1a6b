namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
	using System;
	using System.CodeDom.Compiler;
	using Siemens.Automation.ObjectFrame;
	using Siemens.Automation.ObjectFrame.Meta;
	using Siemens.Automation.ObjectFrame.Private;

	 /// <summary>
	/// Provides static information and methods for the type <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/>.
	/// </summary>
	[GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	public static class FreeTextEditorConsumerConnectionData
	{
		#region Instance Creation

		/// <summary>
		/// Creates a new instance of <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/> having the type given in <see cref="TypeId"/>.
		/// </summary>
		/// <param name="context">The context in which the instance shall be created.
		/// Must be useable for creation (<see cref="Siemens.Automation.ObjectFrame.ICoreObject.UseForCreation"/> must return <c>true</c>).</param>
		/// <returns>Instance created in the given context.</returns>
		public static ICoreObject CreateInstance(ICoreContext context)
		{
			return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
		}

		/// <summary>
		/// Creates a new instance of <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/> having the type given in <see cref="TypeId"/>.
		/// </summary>
		/// <param name="context">The context in which the instance shall be created.
		/// Must be useable for creation (<see cref="Siemens.Automation.ObjectFrame.ICoreObject.UseForCreation"/> must return <c>true</c>).</param>
		/// <param name="parent">The parent object for the new instance.
		/// Must be useable in the given <paramref name="context"/> and must support using its derived objects in an aggregation.</param>
		/// <returns>Instance created in the given context.</returns>
		public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
		{
			return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
		}

		/// <summary>
		/// Creates a new instance of <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/> having the type given in <see cref="TypeId"/>.
		/// </summary>
		/// <param name="context">The context in which the instance shall be created.
		/// Must be useable for creation (<see cref="Siemens.Automation.ObjectFrame.ICoreObject.UseForCreation"/> must return <c>true</c>).</param>
		/// <param name="parent">The parent object for the new instance.
		/// Must be useable in the given <paramref name="context"/> and must support using its derived objects in an aggregation.</param>
		/// <param name="createParams">Optional parameters for creation. Can be <code>null</code>.</param>
		/// <returns>Instance created in the given context.</returns>
		public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
		{
			return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
		}

		/// <summary>
		/// Creates multiple new instances of <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/> having the type given in <see cref="TypeId"/>.
		/// </summary>
		/// <param name="context">The context in which the instances shall be created.
		/// Must be useable for creation (<see cref="Siemens.Automation.ObjectFrame.ICoreObject.UseForCreation"/> must return <c>true</c>).</param>
		/// <param name="parent">The parent object for the new instances.
		/// Must be useable in the given <paramref name="context"/> and must support using its derived objects in an aggregation.</param>
		/// <param name="count">How many instances shall be created.</param>
		/// <returns>All instances created in the given context.</returns>
		public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
		{
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
		}

		/// <summary>
		/// Creates multiple new instances of <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/> having the type given in <see cref="TypeId"/>.
		/// </summary>
		/// <param name="context">The context in which the instances shall be created.
		/// Must be useable for creation (<see cref="Siemens.Automation.ObjectFrame.ICoreObject.UseForCreation"/> must return <c>true</c>).</param>
		/// <param name="parent">The parent object for the new instances.
		/// Must be useable in the given <paramref name="context"/> and must support using its derived objects in an aggregation.</param>
		/// <param name="count">How many instances shall be created.</param>
		/// <param name="createParams">Optional parameters for creation. Can be <code>null</code>.</param>
		/// <returns>All instances created in the given context.</returns>
		public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
		{
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
		}

		#endregion

		#region Metadata

		/// <summary>
		/// Type information for <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData"/>.
		/// </summary>
		public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33687058);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Children"/>.
		/// </summary>
		public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Comment"/>.
		/// </summary>
		public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.DerivesTo"/>.
		/// </summary>
		public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Environment"/>.
		/// </summary>
		public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseEntry"/>.
		/// </summary>
		public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseInterfaceItems"/>.
		/// </summary>
		public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseReferences"/>.
		/// </summary>
		public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseResourceAllocatorObjects"/>.
		/// </summary>
		public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InvisiblePartInverse"/>.
		/// </summary>
		public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsDerivedFrom"/>.
		/// </summary>
		public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsInstanceOf"/>.
		/// </summary>
		public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsTypeOf"/>.
		/// </summary>
		public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Parent"/>.
		/// </summary>
		public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.PartInverse"/>.
		/// </summary>
		public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.RelatedPackage"/>.
		/// </summary>
		public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.TRefParent"/>.
		/// </summary>
		public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Target"/>.
		/// </summary>
		public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Textlists"/>.
		/// </summary>
		public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.TextualReferences"/>.
		/// </summary>
		public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.VisiblePartInverse"/>.
		/// </summary>
		public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.SettingsToConnectionData"/>.
		/// </summary>
		public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(33686276);

		/// <summary>
		/// Relation id for the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.ToConnectionData"/>.
		/// </summary>
		public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(33686535);

		/// <summary>
		/// The full name of the type.
		/// </summary>
		public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData";

		#endregion

		#region Metadata of Inverse relations in project hierarchy

		/// <summary>
		/// Defines relationIds for inverse relations dealing with the project hierarchy.
		/// </summary>
		public static class InRelations
		{
			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Automation.ObjectFrame.ICoreObject.RelatedObject"/>.
			/// </summary>
			public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Automation.ObjectFrame.ICoreObject.InterfaceItems"/>.
			/// </summary>
			public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);

			/// <summary>
			/// Relation id for the inverse relation to the relation <c>InvisibleParts</c>.
			/// </summary>
			public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Automation.ObjectFrame.ICoreObject.Parts"/>.
			/// </summary>
			public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);

			/// <summary>
			/// Relation id for the inverse relation to the relation <c>VisibleParts</c>.
			/// </summary>
			public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Children"/>.
			/// </summary>
			public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.DerivesTo"/>.
			/// </summary>
			public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsDerivedFrom"/>.
			/// </summary>
			public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsInstanceOf"/>.
			/// </summary>
			public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.IsTypeOf"/>.
			/// </summary>
			public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Parent"/>.
			/// </summary>
			public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.TRefParent"/>.
			/// </summary>
			public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.TextualReferences"/>.
			/// </summary>
			public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.Entry"/>.
			/// </summary>
			public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseTarget"/>.
			/// </summary>
			public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.InverseComment"/>.
			/// </summary>
			public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.References"/>.
			/// </summary>
			public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.ResourceAllocatorObjects"/>.
			/// </summary>
			public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.ToConsumerConnectionData"/>.
			/// </summary>
			public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686534);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.SettingsToConsumerConnectionData"/>.
			/// </summary>
			public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);

			/// <summary>
			/// Relation id for the inverse relation to the relation <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FreeTextEditorConsumerConnectionData.TextlistParent"/>.
			/// </summary>
			public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
		}

		#endregion
	}
}
