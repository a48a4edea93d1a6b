using System;
using System.CodeDom.Compiler;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  public static class ProviderData
  {
    #region TypeId
    public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33685760);
    #endregion
    #region ICoreObject.CreateInstance
    /// <summary>
    /// Create a new instance of ProviderData as ICoreObject.
    /// </summary>
    public static ICoreObject CreateInstance(ICoreContext context) 
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
    }
    /// <summary>
    /// Create a new instance of ProviderData as ICoreObject.
    /// </summary>
    public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent) 
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
    }
    /// <summary>
    /// Create a new instance of ProviderData as ICoreObject.
    /// </summary>
    public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams) 
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
    }
    #endregion
    #region ICoreObject.CreateInstances
    /// <summary>
    /// Create multiple instances of ProviderData as ICoreObject.
    /// </summary>
    public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count) 
    {
      return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
    }
    /// <summary>
    /// Create multiple instances of ProviderData as ICoreObject.
    /// </summary>
    public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams) 
    {
      return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
    }
    #endregion
    #region RelationIds
    /// <summary>
    /// Declaration of relation "Children".
    /// </summary>
    public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
    /// <summary>
    /// Declaration of relation "Comment".
    /// </summary>
    public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);
    /// <summary>
    /// Declaration of relation "DerivesTo".
    /// </summary>
    public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
    /// <summary>
    /// Declaration of relation "Environment".
    /// </summary>
    public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);
    /// <summary>
    /// Declaration of relation "InverseEntry".
    /// </summary>
    public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);
    /// <summary>
    /// Declaration of relation "InverseInterfaceItems".
    /// </summary>
    public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);
    /// <summary>
    /// Declaration of relation "InverseReferences".
    /// </summary>
    public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);
    /// <summary>
    /// Declaration of relation "InverseResourceAllocatorObjects".
    /// </summary>
    public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);
    /// <summary>
    /// Declaration of relation "InvisiblePartInverse".
    /// </summary>
    public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);
    /// <summary>
    /// Declaration of relation "IsDerivedFrom".
    /// </summary>
    public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
    /// <summary>
    /// Declaration of relation "IsInstanceOf".
    /// </summary>
    public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
    /// <summary>
    /// Declaration of relation "IsTypeOf".
    /// </summary>
    public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
    /// <summary>
    /// Declaration of relation "Parent".
    /// </summary>
    public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
    /// <summary>
    /// Declaration of relation "PartInverse".
    /// </summary>
    public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);
    /// <summary>
    /// Declaration of relation "RelatedPackage".
    /// </summary>
    public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);
    /// <summary>
    /// Declaration of relation "TRefParent".
    /// </summary>
    public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
    /// <summary>
    /// Declaration of relation "Target".
    /// </summary>
    public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);
    /// <summary>
    /// Declaration of relation "Textlists".
    /// </summary>
    public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);
    /// <summary>
    /// Declaration of relation "TextualReferences".
    /// </summary>
    public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
    /// <summary>
    /// Declaration of relation "VisiblePartInverse".
    /// </summary>
    public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);
    /// <summary>
    /// Declaration of relation "Link".
    /// </summary>
    public static readonly RelationId Link = GeneratedCodeHelper.CreateRelationId(33685506);
    #endregion
    #region IRelationIds
    /// <summary>
    /// This class groups all relation ids which lead to a ProviderData object.
    /// </summary>
    public static class InRelations
    {
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "RelatedObject". 
      /// </summary>
      public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "InterfaceItems". 
      /// </summary>
      public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "InvisibleParts". 
      /// </summary>
      public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "Parts". 
      /// </summary>
      public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "VisibleParts". 
      /// </summary>
      public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "Children". 
      /// </summary>
      public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "DerivesTo". 
      /// </summary>
      public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "IsDerivedFrom". 
      /// </summary>
      public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "IsInstanceOf". 
      /// </summary>
      public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "IsTypeOf". 
      /// </summary>
      public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "Parent". 
      /// </summary>
      public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "TRefParent". 
      /// </summary>
      public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "TextualReferences". 
      /// </summary>
      public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "Entry". 
      /// </summary>
      public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "InverseTarget". 
      /// </summary>
      public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "InverseComment". 
      /// </summary>
      public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "References". 
      /// </summary>
      public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "ResourceAllocatorObjects". 
      /// </summary>
      public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "Provider". 
      /// </summary>
      public static readonly RelationId Provider = GeneratedCodeHelper.CreateRelationId(33685505);
      /// <summary>
      /// Relation ids on ProviderData.
      /// 
      /// Declaration of relation "TextlistParent". 
      /// </summary>
      public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
    }
    #endregion
    public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ProviderData";
  }
}
