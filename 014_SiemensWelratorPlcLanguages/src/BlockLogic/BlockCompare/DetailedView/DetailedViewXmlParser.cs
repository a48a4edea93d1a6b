/*
 * Builds a tree of detailed-view elements for each XML description document. Containers become
 * nodes whose children are nested containers and properties, and Properties groups add their
 * properties straight to the enclosing container. Parse creates a fresh parser per document, so
 * the set of seen ids and the stack of inherited settings never carry over between documents. Each
 * element pushes its inherited settings (resource assembly and name, filter, options, features,
 * event names) onto the stack before it is built and pops them afterwards, so descendants see the
 * merged values of all their ancestors. Any unknown element name, option, feature or criterion, or
 * a missing or duplicate id, throws BlockLogicException.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;

  internal class DetailedViewXmlParser
  {
    /// <summary>
    /// Element names recognised in a description document; they are matched ignoring case.
    /// </summary>
    internal const string DetailedViewNode = "DetailedView";
    internal const string ContainerNode = "Container";
    internal const string PropertiesNode = "Properties";
    internal const string PropertyNode = "Property";

    /// <summary>
    /// Attribute names read from element nodes; Filter reads includeIf, excludeIf and type through
    /// its own string literals of the same text.
    /// </summary>
    internal const string IncludeConditionAttribute = "includeIf";
    internal const string ExcludeConditionAttribute = "excludeIf";
    internal const string IdAttribute = "id";
    internal const string PropertyNameAttribute = "name";
    internal const string TypeAttribute = "type";
    internal const string ResourceAssemblyAttribute = "resourceAssembly";
    internal const string ResourceNameAttribute = "resourceName";
    internal const string ResourceIdAttribute = "resourceId";
    internal const string OptionsAttribute = "options";
    internal const string FeatureAttribute = "feature";
    internal const string EventAttribute = "event";
    internal const string IsFingerprintAttribute = "isFingerprint";
    internal const string IsCompareRelevantAttribute = "isCompareRelevant";
    internal const string VersionAttribute = "version";
    internal const string CriterionAttribute = "criterion";

    /// <summary>
    /// Accepted tokens of the feature attribute, compared ignoring case; Namespace below is a
    /// feature token too.
    /// </summary>
    internal const string BumplessDownloadFeature = "BumplessDownload";
    internal const string LowLatencyFeature = "LowLatency";
    internal const string SimulationFeature = "Simulation";
    internal const string ProDiagAssignedFbFeature = "ProDiagAssignedFB";
    internal const string DbAccessibleFromOpcuaFeature = "DBAccessibleFromOPCUA";
    internal const string DbAccessibleFromWebserverFeature = "DBAccessibleFromWebserver";
    internal const string TagTableRuntimeFeature = "TagTableRuntime";
    internal const string UnitSupportFeature = "UnitSupport";
    internal const string Namespace = "Namespace";

    /// <summary>
    /// Accepted tokens of the options attribute, compared ignoring case.
    /// </summary>
    internal const string ShowNaValuesOption = "ShowNAValues";
    internal const string HideNaValueOption = "HideNAValue";
    internal const string LnaOption = "LNA";
    internal const string RnaOption = "RNA";
    internal const string KpwOption = "KPW";
    internal const string CpwOption = "CPW";
    internal const string WpwOption = "WPW";
    internal const string DotOption = "DOT";
    internal const string CnraOption = "CNRA";
    internal const string InsideUnitOption = "InsideUnit";
    /// <summary>
    /// MultiCore is matched in ParseFeaturesAttribute, not in ParseOptionsAttribute.
    /// </summary>
    internal const string MultiCore = "MultiCore";

    /// <summary>
    /// Ids already handed out in this document; GetId checks and extends this list so that every
    /// container and property id is unique within one document.
    /// </summary>
    private readonly List<string> m_Ids = new List<string>();

    /// <summary>
    /// Private, so instances are only created by Parse, one per document.
    /// </summary>
    private DetailedViewXmlParser()
    {
    }

    /// <summary>
    /// Lazy iterator: nothing is parsed until the result is enumerated, and parse errors surface
    /// during enumeration, one document at a time. Each document's root element is parsed as a
    /// container whatever its name.
    /// </summary>
    public static IEnumerable<Node<IDetailedViewElement>> Parse(IEnumerable<XmlDocument> descriptionDocuments)
    {
      foreach (var descriptionDocument in descriptionDocuments)
      {
        // A new instance per document means ids may repeat across documents and the
        // inherited-settings stack starts empty for each root.
        var detailedViewXmlParser = new DetailedViewXmlParser();
        yield return detailedViewXmlParser.ParseContainer(descriptionDocument.DocumentElement);
      }
    }

    ///<summary>
    /// This struct can be used to store steatements which are inherited within
    /// the xml descripton tree.
    ///</summary>
    private struct InheritableAttributes : System.ICloneable
    {
      /// <summary>
      /// A default struct has this field null; the EventNames getter replaces null with an empty
      /// list on first read.
      /// </summary>
      private IEnumerable<string> m_EventNames;
      /// <summary>
      /// The element this entry was pushed for; PopInheritableAttributes only pops an entry whose
      /// node is this same reference.
      /// </summary>
      public XmlNode XmlNode;
      public string AssemblyName;
      public string ResourceName;
      /// <summary>
      /// Filter is a reference type, so Clone copies it to keep a child's merged filter from
      /// changing the ancestor's entry.
      /// </summary>
      public Filter Filter;
      public Options Options;
      public Features Features;

      public IEnumerable<string> EventNames
      {
        get { return this.m_EventNames ?? (this.m_EventNames = new List<string>()); }
        set { this.m_EventNames = value; }
      }

      /// <summary>
      /// Gives each child entry its own copy. Filter is copied through Filter.Clone, and the event
      /// names are materialised with ToList, which also evaluates any lazy Union left by an earlier
      /// push. Options and Features are copied as values, and strings are shared.
      /// </summary>
      public object Clone()
      {
        return new InheritableAttributes
        {
          XmlNode = this.XmlNode,
          AssemblyName = this.AssemblyName,
          ResourceName = this.ResourceName,
          Filter = (Filter)this.Filter.Clone(),
          Options = this.Options,
          Features = this.Features,
          EventNames = EventNames.ToList()
        };
      }
    }

    /// <summary>
    /// The top entry holds the settings in effect for the element being parsed; stack depth follows
    /// the XML nesting of Container, Properties and Property elements.
    /// </summary>
    private readonly Stack<InheritableAttributes> m_InheritableAttributes
      = new Stack<InheritableAttributes>();

    /// <summary>
    /// Pushes before building the element, so the container's own resourceAssembly, resourceName,
    /// filter and options apply to itself as well as to its children. It pops only after all
    /// children are parsed and returns the container node with its children attached.
    /// </summary>
    private Node<IDetailedViewElement> ParseContainer(XmlNode containerNode)
    {
      var inheritableAttributes = this.PushInheritableAttributes(containerNode);

      var node = new Node<IDetailedViewElement>(new ContainerElement(
        this.GetId(containerNode),
        this.GetPropertyUiName(containerNode),
        inheritableAttributes.Filter,
        inheritableAttributes.Options,
        ParseCriterionAttribute(containerNode)));

      // Child nodes other than comments and the three known element names, including text nodes,
      // fall to the else branch and throw.
      foreach (XmlNode childNode in containerNode.ChildNodes)
      {
        if (childNode is XmlComment)
        {
          continue;
        }

        // Container children recurse, so nesting depth in the XML maps one to one onto depth in
        // the node tree.
        if (childNode.Name.Equals(ContainerNode, System.StringComparison.InvariantCultureIgnoreCase))
        {
          node.Add(this.ParseContainer(childNode));
        }
        else if (childNode.Name.Equals(
                                       PropertiesNode, System.StringComparison.InvariantCultureIgnoreCase))
        {
          // Properties adds its children to this same node rather than creating a level of its
          // own.
          this.ParseProperties(childNode, node);
        }
        else if (childNode.Name.Equals(
                                       PropertyNode, System.StringComparison.InvariantCultureIgnoreCase))
        {
          node.Add(ParseProperty(childNode));
        }
        else
        {
          throw new BlockLogicException("Invalid node in meta file. Node = " + childNode.Name);
        }
      }

      // Pop matches by node reference, so the entry pushed at the start of this call is removed
      // and the next sibling starts again from the parent's settings.
      this.PopInheritableAttributes(containerNode);

      return node;
    }

    /// <summary>
    /// Properties is a grouping element with no id or name of its own. It only contributes
    /// inheritable attributes to the Property children it wraps, adds them to the given container
    /// node and accepts no other child element.
    /// </summary>
    private void ParseProperties(XmlNode propertiesNode, Node<IDetailedViewElement> node)
    {
      this.PushInheritableAttributes(propertiesNode);

      foreach (XmlNode childNode in propertiesNode.ChildNodes)
      {
        if (childNode is XmlComment)
        {
          continue;
        }

        if (childNode.Name.Equals(PropertyNode, System.StringComparison.InvariantCultureIgnoreCase))
        {
          node.Add(ParseProperty(childNode));
        }
        else
        {
          throw new BlockLogicException("Invalid node in meta file. Node = " + childNode.Name);
        }
      }

      this.PopInheritableAttributes(propertiesNode);
    }

    /// <summary>
    /// Builds a leaf element. Pushing first merges the property's own attributes with the inherited
    /// ones, and popping straight after keeps them from leaking to siblings.
    /// </summary>
    private Node<IDetailedViewElement> ParseProperty(XmlNode propertyNode)
    {
      var inheritableAttributes = this.PushInheritableAttributes(propertyNode);

      var node = new Node<IDetailedViewElement>(new PropertyElement(
        this.GetId(propertyNode),
        this.GetPropertyUiName(propertyNode),
        GetPropertyAdapterName(propertyNode),
        ParseVersionAttribute(propertyNode),
        inheritableAttributes.Filter,
        inheritableAttributes.Options,
        inheritableAttributes.Features,
        inheritableAttributes.EventNames,
        ParseIsFingerprintAttribute(propertyNode),
        ParseIsCompareRelevantAttribute(propertyNode)));

      this.PopInheritableAttributes(propertyNode);

      return node;
    }

    /// <summary>
    /// A missing attribute means false. A present value must be an xsd boolean ("true", "false",
    /// "1" or "0" after trimming), otherwise XmlConvert throws FormatException.
    /// </summary>
    private static bool ParseIsFingerprintAttribute(XmlNode propertyNode)
    {
      return (propertyNode.Attributes[IsFingerprintAttribute] != null
              && XmlConvert.ToBoolean(propertyNode.Attributes[IsFingerprintAttribute].Value.Trim()));
    }

    /// <summary>
    /// Defaults the other way round: a missing attribute means true, so properties are compared
    /// unless they opt out.
    /// </summary>
    private static bool ParseIsCompareRelevantAttribute(XmlNode propertyNode)
    {
      return propertyNode.Attributes[IsCompareRelevantAttribute] == null
             || (XmlConvert.ToBoolean(propertyNode.Attributes[IsCompareRelevantAttribute].Value.Trim()));
    }

    /// <summary>
    /// Null when the attribute is absent, otherwise the trimmed text.
    /// </summary>
    private static string ParseVersionAttribute(XmlNode propertyNode)
    {
      return propertyNode.Attributes[VersionAttribute]?.Value.Trim();
    }

    /// <summary>
    /// A missing attribute gives EqualityCriteria.None. A present value is matched to an enum name
    /// ignoring case, so "NONE" also parses to EqualityCriteria.None, and text that does not parse
    /// throws.
    /// </summary>
    private static EqualityCriteria ParseCriterionAttribute(XmlNode containerNode)
    {
      if (containerNode.Attributes[CriterionAttribute] == null)
      {
        return EqualityCriteria.None;
      }

      EqualityCriteria criterion;
      if (!System.Enum.TryParse(containerNode.Attributes[CriterionAttribute].Value.Trim(), true, out criterion))
      {
        throw new BlockLogicException(
                                      "Unknown criterion: '" + containerNode.Attributes[CriterionAttribute].Value.Trim()
                                      + "'.");
      }
      return criterion;
    }

    /// <summary>
    /// Reads the required id, trims it and records it; a missing, blank or already used id throws.
    /// It is called once per container and property, so Properties elements need no id. The lookup
    /// is linear in the number of ids seen so far.
    /// </summary>
    private string GetId(XmlNode xmlNode)
    {
      if (xmlNode.Attributes[IdAttribute] == null)
      {
        throw new BlockLogicException("Value of id attribute must be defined.");
      }

      var id = xmlNode.Attributes[IdAttribute].Value.Trim();

      if (string.IsNullOrWhiteSpace(id))
      {
        throw new BlockLogicException("Value of id attribute can't be empty.");
      }

      if (this.m_Ids.Contains(id))
      {
        throw new BlockLogicException("Value ('" + id + "') of id attribute must be unique.");
      }

      this.m_Ids.Add(id);
      return id;
    }

    /// <summary>
    /// The name attribute is required on properties and is returned as written, without the
    /// trimming applied to the other attributes.
    /// </summary>
    private static string GetPropertyAdapterName(XmlNode xmlNode)
    {
      var nameAttribute = xmlNode.Attributes[PropertyNameAttribute];
      if (nameAttribute == null)
      {
        throw new BlockLogicException("Value of name attribute must be defined.");
      }
      return nameAttribute.Value;
    }

    /// <summary>
    /// Resolves the display name from the stack top, so it must run after the element's own push to
    /// see a resourceName or resourceAssembly declared on that element. Without a resourceId the
    /// name is an empty string. With one, both an assembly and a non-blank resource name must be
    /// inherited or declared, otherwise BlockLogicException is thrown.
    /// </summary>
    private Siemens.Automation.Basics.MultiLanguageString GetPropertyUiName(XmlNode xmlNode)
    {
      Siemens.Automation.Basics.MultiLanguageString uiNameMLS;

      string assemblyName = null;
      string resourceName = null;
      // An empty stack leaves both values null, which makes any resourceId fail below.
      if (this.m_InheritableAttributes.Count > 0)
      {
        var attributes = this.m_InheritableAttributes.Peek();
        assemblyName = attributes.AssemblyName;
        resourceName = attributes.ResourceName;
      }

      if (xmlNode.Attributes[ResourceIdAttribute] == null)
      {
        uiNameMLS = string.Empty;
      }
      else
      {
        if (assemblyName == null)
        {
          throw new BlockLogicException(
                                        "Resource assembly unknown. Please specify the correct assembly to be loaded");
        }
        if (string.IsNullOrWhiteSpace(resourceName))
        {
          throw new BlockLogicException(
                                        "resourceName attribute must be defined within an ancestor node or the "
                                        + "node where the resourceId is used at least.");
        }
        uiNameMLS = new Siemens.Automation.Basics.MultiLanguageString(
          xmlNode.Attributes[ResourceIdAttribute].Value.Trim(),
          assemblyName,
          resourceName);
      }
      return uiNameMLS;
    }

    /// <summary>
    /// Merges the element's attributes over a copy of the parent's entry, pushes the result and
    /// returns it. The first push of a document starts from a default struct with no assembly, so
    /// the root must declare resourceAssembly or this throws; after that the inherited assembly
    /// satisfies the check. resourceName replaces the inherited one only when the attribute is
    /// present.
    /// </summary>
    private InheritableAttributes PushInheritableAttributes(XmlNode xmlNode)
    {
      InheritableAttributes inheritableAttributes;

      if (this.m_InheritableAttributes.Count == 0)
      {
        inheritableAttributes = new InheritableAttributes();
      }
      else
      {
        inheritableAttributes = (InheritableAttributes)this.m_InheritableAttributes.Peek().Clone();

        // XmlNode already processed -> no changes necessary
        if (inheritableAttributes.XmlNode == xmlNode)
        {
          // Returns the copy without pushing again when the top entry already belongs to this
          // node.
          return inheritableAttributes;
        }
      }

      // Update xmlNode
      inheritableAttributes.XmlNode = xmlNode;

      // Update assembly name
      if (xmlNode.Attributes[ResourceAssemblyAttribute] == null)
      {
        // keep old name if not specified
        if (string.IsNullOrEmpty(inheritableAttributes.AssemblyName))
        {
          throw new BlockLogicException(
                                        "Resource assembly unknown. Please specify the correct assembly to be loaded");
        }
      }
      else
      {
        inheritableAttributes.AssemblyName = xmlNode.Attributes[ResourceAssemblyAttribute].Value.Trim();
      }

      // Update resource name
      if (xmlNode.Attributes[ResourceNameAttribute] != null)
      {
        inheritableAttributes.ResourceName = xmlNode.Attributes[ResourceNameAttribute].Value.Trim();
      }

      // Filters
      var filter = new Filter(xmlNode);
      // Only the first push, which starts from a default struct, finds no filter and takes the
      // node's own.
      if (inheritableAttributes.Filter == null)
      {
        inheritableAttributes.Filter = filter;
      }
      else
      {
        // A node listing its own types replaces the inherited type list; otherwise the inherited
        // list is kept. Inclusions and exclusions accumulate as set unions: parent includeIf
        // "OnOff" and child includeIf "SCL" give inclusions [Online, Scl], and either alternative
        // then satisfies IsMatchingInclusion.
        inheritableAttributes.Filter = new Filter(
          filter.Types.Any() ? filter.Types : inheritableAttributes.Filter.Types,
          inheritableAttributes.Filter.Inclusions.Union(filter.Inclusions),
          inheritableAttributes.Filter.Exclusions.Union(filter.Exclusions));
      }

      // Options
      inheritableAttributes.Options |= ParseOptionsAttribute(xmlNode);

      // Features
      inheritableAttributes.Features |= ParseFeaturesAttribute(xmlNode);

      // Event names
      inheritableAttributes.EventNames = inheritableAttributes.EventNames == null
                                           ? ParseEventAttribute(xmlNode)
                                           : inheritableAttributes.EventNames.Union(ParseEventAttribute(xmlNode));

      // Options and features were ORed in, so a descendant can add flags but never clear one an
      // ancestor set. Event names form a set union: parent "A;B" and child "B;C" give A, B, C.
      this.m_InheritableAttributes.Push(inheritableAttributes);

      return inheritableAttributes;
    }

    /// <summary>
    /// Pops only when the top entry was pushed for this exact node, compared by reference.
    /// </summary>
    private void PopInheritableAttributes(XmlNode xmlNode)
    {
      if (this.m_InheritableAttributes.Count > 0
          && ReferenceEquals(this.m_InheritableAttributes.Peek().XmlNode, xmlNode))
      {
        this.m_InheritableAttributes.Pop();
      }
    }

    /// <summary>
    /// The options attribute is a semicolon-separated list of tokens, each trimmed, compared
    /// ignoring case and ORed into the result; "LNA; rna" gives Options.Lna | Options.Rna. An empty
    /// entry, such as one from a trailing semicolon, matches no token and throws like any unknown
    /// token.
    /// </summary>
    private static Options ParseOptionsAttribute(XmlNode propertyNode)
    {
      var options = Options.None;
      if (propertyNode.Attributes[OptionsAttribute] == null)
      {
        return options;
      }

      var optionsString = propertyNode.Attributes[OptionsAttribute].Value.Split(';');

      foreach (var optionInList in optionsString)
      {
        var option = optionInList.Trim();

        if (option.Equals(ShowNaValuesOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.ShowNaValues;
        }
        else if (option.Equals(HideNaValueOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.HideAnyNaValue;
        }
        else if (option.Equals(LnaOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Lna;
        }
        else if (option.Equals(RnaOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Rna;
        }
        else if (option.Equals(KpwOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Kpw;
        }
        else if (option.Equals(CpwOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Cpw;
        }
        else if (option.Equals(WpwOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Wpw;
        }
        else if (option.Equals(CnraOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Cnra;
        }
        else if (option.Equals(DotOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.Dot;
        }
        else if (option.Equals(InsideUnitOption, System.StringComparison.InvariantCultureIgnoreCase))
        {
          options |= Options.InsideUnit;
        }
        else
        {
          throw new BlockLogicException("Invalid argument for options attribute: " + option);
        }
      }

      return options;
    }

    /// <summary>
    /// Uses the same format as options: "Simulation;MultiCore" gives Features.Simulation |
    /// Features.MultiCore, and unknown or empty tokens throw.
    /// </summary>
    private static Features ParseFeaturesAttribute(XmlNode propertyNode)
    {
      var features = Features.None;

      if (propertyNode.Attributes[FeatureAttribute] == null)
      {
        return features;
      }

      var featureStrings = propertyNode.Attributes[FeatureAttribute].Value.Split(';');

      foreach (var featureInList in featureStrings)
      {
        var feature = featureInList.Trim();

        if (feature.Equals(BumplessDownloadFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.BumplessDownload;
        }
        else if (feature.Equals(LowLatencyFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.LowLatency;
        }
        else if (feature.Equals(SimulationFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.Simulation;
        }
        else if (feature.Equals(ProDiagAssignedFbFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.ProDiagAssignedFb;
        }
        else if (feature.Equals(DbAccessibleFromOpcuaFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.DbAccessibleFromOpcua;
        }
        else if (feature.Equals(
                                DbAccessibleFromWebserverFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.DbAccessibleFromWebserver;
        }
        else if (feature.Equals(TagTableRuntimeFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.TagTableRuntime;
        }
        else if (feature.Equals(UnitSupportFeature, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.UnitSupport;
        }
        else if (feature.Equals(Namespace, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.Namespace;
        }
        else if (feature.Equals(MultiCore, System.StringComparison.InvariantCultureIgnoreCase))
        {
          features |= Features.MultiCore;
        }
        else
        {
          throw new BlockLogicException("Invalid argument for feature attribute: " + feature);
        }
      }

      return features;
    }

    /// <summary>
    /// Returns the trimmed names lazily; unlike Filter's type list, empty entries are kept as empty
    /// strings. A missing attribute gives an empty list.
    /// </summary>
    private static IEnumerable<string> ParseEventAttribute(XmlNode propertyNode)
    {
      if (propertyNode.Attributes[EventAttribute] == null)
      {
        return new List<string>();
      }

      return propertyNode.Attributes[EventAttribute].Value.Split(';').Select(a => a.Trim());
    }
  }
}
