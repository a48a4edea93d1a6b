/*
 * Exposes the identifiers of one object-model type as static read-only fields: its type id, the
 * relation ids its objects take part in, and factory methods that create instances of it. It has
 * the same layout as DatabaseConsumerData and passes the same arguments for every shared relation
 * name. It differs only in its type id, its full name, and two relation fields in each list. Each
 * factory overload forwards this class's TypeId to GeneratedCodeHelper, filling any parent or
 * createParams it omits with null. The nested InRelations class carries a second list of ids whose
 * common entries reuse the outer arguments.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using System;
	using Siemens.Automation.ObjectFrame;
	using Siemens.Automation.ObjectFrame.Base;
	using Siemens.Automation.ObjectFrame.Meta;
	using Siemens.Automation.ObjectFrame.Private;
	using Siemens.Automation.ObjectFrame.Support;
	using Siemens.Automation.ObjectFrame.Support.Validation;
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	public static class DatabaseConsumerPerTagConnectionData {
		/// <summary>
		/// Its argument differs from the one in DatabaseConsumerData, and it is the only thing the
		/// factory methods here pass that sets their result apart from that class's objects.
		/// </summary>
		public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33687042);
		
		/// <summary>
		/// The relations from Children through VisiblePartInverse pass the same arguments as the
		/// fields of the same names in DatabaseConsumerData, so a caller can switch between the two
		/// classes for these ids without changing which argument lies behind them.
		/// </summary>
		public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
		
		public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);
		
		public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
		
		public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);
		
		public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);
		
		public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);
		
		public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);
		
		public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);
		
		public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);
		
		public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
		
		public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
		
		public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
		
		public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
		
		public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);
		
		public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);
		
		public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
		
		public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);
		
		public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);
		
		public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
		
		public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);
		
		/// <summary>
		/// SettingsToConnectionData and ToConnectionData stand in this outer list where
		/// DatabaseConsumerData has Link; every other outer field matches that class by name.
		/// </summary>
		public static readonly RelationId SettingsToConnectionData = GeneratedCodeHelper.CreateRelationId(33686276);
		
		public static readonly RelationId ToConnectionData = GeneratedCodeHelper.CreateRelationId(33686535);
		
		/// <summary>
		/// Kept as a literal string, so renaming the class or namespace leaves it unchanged; it has
		/// to be edited by hand to match.
		/// </summary>
		public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.DatabaseConsumerPerTagConnectionData";
		
		/// <summary>
		/// Creates a single object with neither parent nor create parameters; both go to the helper
		/// as null.
		/// </summary>
		public static ICoreObject CreateInstance(ICoreContext context) {
			return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
		}
		
		public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent) {
			return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
		}
		
		/// <summary>
		/// The only single-object overload that passes caller-supplied create parameters on to the
		/// helper.
		/// </summary>
		public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams) {
			return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
		}
		
		/// <summary>
		/// Creates count objects under parent and returns them as one collection. The count reaches
		/// GeneratedCodeHelper unchecked, so zero or negative values are handled there.
		/// </summary>
		public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count) {
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
		}
		
		public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams) {
			return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
		}
		
		/// <summary>
		/// Second list of relation ids, separate from the outer fields. Its shared entries, such as
		/// Children, Parent and IsInstanceOf, reuse the arguments of the outer fields with the same
		/// names and of DatabaseConsumerData.InRelations.
		/// </summary>
		public static class InRelations {
			
			public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
			
			public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
			
			public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
			
			public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
			
			public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
			
			public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
			
			public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
			
			public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
			
			public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
			
			public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
			
			public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
			
			public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
			
			public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
			
			public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
			
			public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
			
			public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
			
			public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
			
			public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
			
			/// <summary>
			/// ToConsumerConnectionData and SettingsToConsumerConnectionData stand here where
			/// DatabaseConsumerData.InRelations has Consumer; their names pair with the outer
			/// ToConnectionData and SettingsToConnectionData.
			/// </summary>
			public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686534);
			
			public static readonly RelationId SettingsToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686275);
			
			/// <summary>
			/// Uses the same argument as TextlistParent in DatabaseConsumerData.InRelations, as
			/// does the outer Textlists field with its counterpart there.
			/// </summary>
			public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
		}
	}
}
