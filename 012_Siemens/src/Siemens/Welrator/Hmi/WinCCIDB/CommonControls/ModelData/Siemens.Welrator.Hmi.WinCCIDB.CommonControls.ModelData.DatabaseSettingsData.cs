namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  using System;
  using System.Runtime.CompilerServices;
  
  using Siemens.Automation.ObjectFrame;
  using Siemens.Automation.ObjectFrame.Meta;
  
  /// <summary />
  [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  public static class DatabaseSettingsData
  {
    /// <summary />
    [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public static class InRelations
    {
      /// <summary />
      public static readonly RelationId RelatedObject = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270339);
      /// <summary />
      public static readonly RelationId InterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233997);
      /// <summary />
      public static readonly RelationId InvisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73778);
      /// <summary />
      public static readonly RelationId Parts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73774);
      /// <summary />
      public static readonly RelationId VisibleParts = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73776);
      /// <summary />
      public static readonly RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
      /// <summary />
      public static readonly RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
      /// <summary />
      public static readonly RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
      /// <summary />
      public static readonly RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
      /// <summary />
      public static readonly RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
      /// <summary />
      public static readonly RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
      /// <summary />
      public static readonly RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
      /// <summary />
      public static readonly RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
      /// <summary />
      public static readonly RelationId Entry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73784);
      /// <summary />
      public static readonly RelationId InverseTarget = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73756);
      /// <summary />
      public static readonly RelationId InverseComment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73744);
      /// <summary />
      public static readonly RelationId References = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73770);
      /// <summary />
      public static readonly RelationId ResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73782);
      /// <summary />
      public static readonly RelationId Settings = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685509);
      /// <summary />
      public static readonly RelationId TextlistParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268035);
    }
  
    /// <summary />
    public static readonly TypeId TypeId = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(33686278);
    /// <summary />
    public static readonly RelationId Children = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73729);
    /// <summary />
    public static readonly RelationId Comment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73743);
    /// <summary />
    public static readonly RelationId DerivesTo = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73739);
    /// <summary />
    public static readonly RelationId Environment = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73740);
  
    /// <summary />
    public static readonly RelationId InverseEntry = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73785);
    /// <summary />
    public static readonly RelationId InverseInterfaceItems = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(233998);
    /// <summary />
    public static readonly RelationId InverseReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73771);
    /// <summary />
    public static readonly RelationId InverseResourceAllocatorObjects = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73783);
    /// <summary />
    public static readonly RelationId InvisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73779);
  
    /// <summary />
    public static readonly RelationId IsDerivedFrom = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73738);
    /// <summary />
    public static readonly RelationId IsInstanceOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73736);
    /// <summary />
    public static readonly RelationId IsTypeOf = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73737);
    /// <summary />
    public static readonly RelationId Parent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73730);
    /// <summary />
    public static readonly RelationId PartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73775);
  
    /// <summary />
    public static readonly RelationId RelatedPackage = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(270340);
    /// <summary />
    public static readonly RelationId TRefParent = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73746);
    /// <summary />
    public static readonly RelationId Target = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73731);
    /// <summary />
    public static readonly RelationId Textlists = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(4268036);
    /// <summary />
    public static readonly RelationId TextualReferences = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73745);
  
    /// <summary />
    public static readonly RelationId VisiblePartInverse = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(73777);
  
    /// <summary />
    public static readonly RelationId Link = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33685510);
    /// <summary />
    public static readonly RelationId SettingsToConsumerConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686275);
    /// <summary />
    public static readonly RelationId SettingsToProviderConnectionData = Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(33686273);
    /// <summary />
    public static readonly string FullName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.DatabaseSettingsData";
  
    /// <summary />
    public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context)
    {
      return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, (ICoreObject)null, (ICreateParams)null);
    }
    /// <summary />
    public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, ICoreObject parent)
    {
      return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, (ICreateParams)null);
    }
    /// <summary />
    public static Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(Siemens.Automation.ObjectFrame.ICoreContext context, ICoreObject parent, ICreateParams createParams)
    {
      return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstance(context, TypeId, parent, createParams);
    }
    /// <summary />
    public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, ICoreObject parent, int count)
    {
      return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, (ICreateParams)null);
    }
    /// <summary />
    public static Siemens.Automation.ObjectFrame.ICoreObjectCollection CreateInstances(Siemens.Automation.ObjectFrame.ICoreContext context, ICoreObject parent, int count, ICreateParams createParams)
    {
      return Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateInstances(context, TypeId, parent, count, createParams);
    }
  }
}
