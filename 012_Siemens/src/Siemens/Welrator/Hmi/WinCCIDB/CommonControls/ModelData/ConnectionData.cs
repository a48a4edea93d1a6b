namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  using System.CodeDom.Compiler;
  using Siemens.Automation.ObjectFrame;
  using Siemens.Automation.ObjectFrame.Meta;
  using Siemens.Automation.ObjectFrame.Private;
  
  /// <summary>
  /// Class contains the Create(..)-methods for objects of type 'ConnectionData'
  /// </summary>
  [GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  public static class ConnectionData
  {
    public static ICoreObject CreateInstance(ICoreContext context)
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, null, null);
    }
    
    public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, null);
    }
    
    public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
    {
      return GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
    }
    
    public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count)
    {
      return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, null);
    }
    
    public static ICoreObjectCollection CreateInstances(ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
    {
      return GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
    }
    
    /// <summary>
    /// Returns the value of TypeId
    /// </summary>
    public static readonly TypeId TypeId = GeneratedCodeHelper.CreateTypeId(33686531);

    /// <summary>
    /// Returns the value of RelationId 'Children'
    /// </summary>
    public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

    /// <summary>
    /// Returns the value of RelationId 'Comment'
    /// </summary>
    public static readonly RelationId Comment = GeneratedCodeHelper.CreateRelationId(73743);

    /// <summary>
    /// Returns the value of RelationId 'DerivesTo'
    /// </summary>
    public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

    /// <summary>
    /// Returns the value of RelationId 'Environment'
    /// </summary>
    public static readonly RelationId Environment = GeneratedCodeHelper.CreateRelationId(73740);

    /// <summary>
    /// Returns the value of RelationId 'InverseEntry'
    /// </summary>
    public static readonly RelationId InverseEntry = GeneratedCodeHelper.CreateRelationId(73785);

    /// <summary>
    /// Returns the value of RelationId 'InverseInterfaceItems'
    /// </summary>
    public static readonly RelationId InverseInterfaceItems = GeneratedCodeHelper.CreateRelationId(233998);

    /// <summary>
    /// Returns the value of RelationId 'InverseReferences'
    /// </summary>
    public static readonly RelationId InverseReferences = GeneratedCodeHelper.CreateRelationId(73771);

    /// <summary>
    /// Returns the value of RelationId 'InverseResourceAllocatorObjects'
    /// </summary>
    public static readonly RelationId InverseResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73783);

    /// <summary>
    /// Returns the value of RelationId 'InvisiblePartInverse'
    /// </summary>
    public static readonly RelationId InvisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73779);

    /// <summary>
    /// Returns the value of RelationId 'IsDerivedFrom'
    /// </summary>
    public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

    /// <summary>
    /// Returns the value of RelationId 'IsInstanceOf'
    /// </summary>
    public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

    /// <summary>
    /// Returns the value of RelationId 'IsTypeOf'
    /// </summary>
    public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

    /// <summary>
    /// Returns the value of RelationId 'Parent'
    /// </summary>
    public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

    /// <summary>
    /// Returns the value of RelationId 'PartInverse'
    /// </summary>
    public static readonly RelationId PartInverse = GeneratedCodeHelper.CreateRelationId(73775);

    /// <summary>
    /// Returns the value of RelationId 'RelatedPackage'
    /// </summary>
    public static readonly RelationId RelatedPackage = GeneratedCodeHelper.CreateRelationId(270340);

    /// <summary>
    /// Returns the value of RelationId 'TRefParent'
    /// </summary>
    public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

    /// <summary>
    /// Returns the value of RelationId 'Target'
    /// </summary>
    public static readonly RelationId Target = GeneratedCodeHelper.CreateRelationId(73731);

    /// <summary>
    /// Returns the value of RelationId 'Textlists'
    /// </summary>
    public static readonly RelationId Textlists = GeneratedCodeHelper.CreateRelationId(4268036);

    /// <summary>
    /// Returns the value of RelationId 'TextualReferences'
    /// </summary>
    public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

    /// <summary>
    /// Returns the value of RelationId 'VisiblePartInverse'
    /// </summary>
    public static readonly RelationId VisiblePartInverse = GeneratedCodeHelper.CreateRelationId(73777);

    /// <summary>
    /// Returns the value of RelationId 'ConnectionList'
    /// </summary>
    public static readonly RelationId ConnectionList = GeneratedCodeHelper.CreateRelationId(33686530);

    /// <summary>
    /// Returns the value of RelationId 'ToConsumerConnectionData'
    /// </summary>
    public static readonly RelationId ToConsumerConnectionData = GeneratedCodeHelper.CreateRelationId(33686534);

    /// <summary>
    /// Returns the value of RelationId 'ToProviderConnectionData'
    /// </summary>
    public static readonly RelationId ToProviderConnectionData = GeneratedCodeHelper.CreateRelationId(33686532);
    
    public static class InRelations
    {
      /// <summary>
      /// Returns the value of RelationId 'RelatedObject'
      /// </summary>
      public static readonly RelationId RelatedObject = GeneratedCodeHelper.CreateRelationId(270339);

      /// <summary>
      /// Returns the value of RelationId 'InterfaceItems'
      /// </summary>
      public static readonly RelationId InterfaceItems = GeneratedCodeHelper.CreateRelationId(233997);

      /// <summary>
      /// Returns the value of RelationId 'InvisibleParts'
      /// </summary>
      public static readonly RelationId InvisibleParts = GeneratedCodeHelper.CreateRelationId(73778);

      /// <summary>
      /// Returns the value of RelationId 'Parts'
      /// </summary>
      public static readonly RelationId Parts = GeneratedCodeHelper.CreateRelationId(73774);

      /// <summary>
      /// Returns the value of RelationId 'VisibleParts'
      /// </summary>
      public static readonly RelationId VisibleParts = GeneratedCodeHelper.CreateRelationId(73776);

      /// <summary>
      /// Returns the value of RelationId 'Children'
      /// </summary>
      public static readonly RelationId Children = GeneratedCodeHelper.CreateRelationId(73729);

      /// <summary>
      /// Returns the value of RelationId 'DerivesTo'
      /// </summary>
      public static readonly RelationId DerivesTo = GeneratedCodeHelper.CreateRelationId(73739);

      /// <summary>
      /// Returns the value of RelationId 'IsDerivedFrom'
      /// </summary>
      public static readonly RelationId IsDerivedFrom = GeneratedCodeHelper.CreateRelationId(73738);

      /// <summary>
      /// Returns the value of RelationId 'IsInstanceOf'
      /// </summary>
      public static readonly RelationId IsInstanceOf = GeneratedCodeHelper.CreateRelationId(73736);

      /// <summary>
      /// Returns the value of RelationId 'IsTypeOf'
      /// </summary>
      public static readonly RelationId IsTypeOf = GeneratedCodeHelper.CreateRelationId(73737);

      /// <summary>
      /// Returns the value of RelationId 'Parent'
      /// </summary>
      public static readonly RelationId Parent = GeneratedCodeHelper.CreateRelationId(73730);

      /// <summary>
      /// Returns the value of RelationId 'TRefParent'
      /// </summary>
      public static readonly RelationId TRefParent = GeneratedCodeHelper.CreateRelationId(73746);

      /// <summary>
      /// Returns the value of RelationId 'TextualReferences'
      /// </summary>
      public static readonly RelationId TextualReferences = GeneratedCodeHelper.CreateRelationId(73745);

      /// <summary>
      /// Returns the value of RelationId 'Entry'
      /// </summary>
      public static readonly RelationId Entry = GeneratedCodeHelper.CreateRelationId(73784);

      /// <summary>
      /// Returns the value of RelationId 'InverseTarget'
      /// </summary>
      public static readonly RelationId InverseTarget = GeneratedCodeHelper.CreateRelationId(73756);

      /// <summary>
      /// Returns the value of RelationId 'InverseComment'
      /// </summary>
      public static readonly RelationId InverseComment = GeneratedCodeHelper.CreateRelationId(73744);

      /// <summary>
      /// Returns the value of RelationId 'References'
      /// </summary>
      public static readonly RelationId References = GeneratedCodeHelper.CreateRelationId(73770);

      /// <summary>
      /// Returns the value of RelationId 'ResourceAllocatorObjects'
      /// </summary>
      public static readonly RelationId ResourceAllocatorObjects = GeneratedCodeHelper.CreateRelationId(73782);

      /// <summary>
      /// Returns the value of RelationId 'Connection'
      /// </summary>
      public static readonly RelationId Connection = GeneratedCodeHelper.CreateRelationId(33686529);

      /// <summary>
      /// Returns the value of RelationId 'TextlistParent'
      /// </summary>
      public static readonly RelationId TextlistParent = GeneratedCodeHelper.CreateRelationId(4268035);
    }
    
    /// <summary>
    /// Returns the FullName of 'ConnectionData'
    /// </summary>
    public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionData";
  }
}
