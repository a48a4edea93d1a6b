/*
 * Holds the show-or-hide conditions of a detailed-view element: type prefixes it applies to,
 * includeIf alternatives and excludeIf alternatives, each alternative being a combination of
 * Filters flags. The XmlNode constructor parses these from element attributes, with ';' separating
 * alternatives and '+' joining flags within one. Callers test a scenario value with
 * IsMatchingInclusion and IsMatchingExclusion and a type name with IsMatchingType. Empty lists
 * make an element match every type and inclusion and no exclusion. The parser merges parent and
 * child filters through the three-list constructor and copies them with Clone.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;

  /// <summary>
  /// Provides the filter facility to check whether or not an <see cref="IDetailedViewElement"/>
  /// should be shown or not
  /// </summary>
  internal class Filter : ICloneable
  {
    /// <summary>
    /// Supported predefined filters
    /// </summary>
    internal const string OnlineScenarioFilter = "OnOff";
    /// <summary>
    /// String tokens accepted in includeIf and excludeIf, compared ignoring case; ParseFilters maps
    /// each one to a single Filters flag.
    /// </summary>
    internal const string OfflineScenarioFilter = "OffOff";
    internal const string LibraryScenarioFilter = "LibraryScenario";
    internal const string SystemLibraryFilter = "SysLib";
    internal const string PlusScenarioFilter = "PlusScenario";
    internal const string ClassicScenarioFilter = "ClassicScenario";
    internal const string SafetyFilter = "Safety";
    internal const string ApplicationCreatedFilter = "ApplicationCreated";
    internal const string InitialChangedFilter = "InitialChanged";
    internal const string LibraryTypeFilter = "LibType";
    internal const string MasterCopyFilter = "MasterCopy";
    internal const string PlcLinkedEventFilter = "PLCLinkedEvent";
    internal const string SclFilter = "SCL";
    internal const string StlFilter = "STL";
    internal const string GraphFilter = "GRAPH";
    internal const string ProDiagFilter = "ProDiag";
    internal const string FbdFilter = "FBD";
    internal const string LadFilter = "LAD";
    internal const string ArrayDbFilter = "ArrayDB";
    internal const string InstanceDbFilter = "InstanceDB";
    internal const string SharedDbFilter = "SharedDB";
    internal const string DbOfType = "DBOfType";
    internal const string HasEventFilter = "HasEvent";
    internal const string ClassicBlockFilter = "ClassicBlock";
    internal const string PlusBlockFilter = "PlusBlock";
    internal const string TypeInstanceFilter = "TypeInstance";

    /// <summary>
    /// Gets the compare supported types. If an instance of this class provides types only
    /// type specific hints are taken into consideration (excludeIf or includeIf attributes).
    /// When providing no types only type indepenedent hints are taken into consideration.
    /// If that hints match for a given type, the element will be shown.
    /// </summary>
    public IEnumerable<string> Types { get; private set; }

    /// <summary>
    /// Gets the includeIf condition. Hint, if any includeIf condition is specified
    /// at least one of those have to match.
    /// </summary>
    public IEnumerable<Filters> Inclusions { get; private set; }

    /// <summary>
    /// Gets the excludeIf condition. If one condition matches, the <see cref="IDetailedViewElement"/>
    /// will be excluded.
    /// </summary>
    public IEnumerable<Filters> Exclusions { get; private set; }

    /// <summary>
    /// Creates an instance of the <see cref="Filter"/> class.
    /// </summary>
    public Filter()
    {
      // Empty lists, so a default filter matches every type and every scenario inclusion and no
      // exclusion.
      Types = new List<string>();
      Inclusions = new List<Filters>();
      Exclusions = new List<Filters>();
    }

    /// <summary>
    /// Creates an instance of the <see cref="Filter"/> class.
    /// </summary>
    public Filter(IEnumerable<string> types, IEnumerable<Filters> inclusions, IEnumerable<Filters> exclusions)
    {
      // Sequences are stored as given, not copied, so a lazy Union passed in is evaluated again on
      // each read until Clone turns it into lists.
      this.Types = types;
      this.Inclusions = inclusions;
      this.Exclusions = exclusions;
    }

    /// <summary>
    /// Creates an instance of the <see cref="Filter"/> class.
    /// </summary>
    public Filter(XmlNode xmlNode)
    {
      // The attribute names here are literals with the same text as the includeIf, excludeIf and
      // type constants of DetailedViewXmlParser. Missing attributes give empty lists.
      this.Inclusions = xmlNode.Attributes["includeIf"] == null
                          ? new List<Filters>()
                          : ParseFilters(xmlNode.Attributes["includeIf"].Value.Trim());
      this.Exclusions = xmlNode.Attributes["excludeIf"] == null
                          ? new List<Filters>()
                          : ParseFilters(xmlNode.Attributes["excludeIf"].Value.Trim());
      // type is a semicolon list of prefixes, trimmed, with blank entries dropped; "A; ;B" gives
      // ["A", "B"].
      this.Types = xmlNode.Attributes["type"] == null
                     ? new List<string>()
                     : xmlNode.Attributes["type"].Value.Split(';').Select(p => p.Trim()).Where(
                                                                                                 p =>
                                                                                                 !string.IsNullOrWhiteSpace(
                                                                                                   p)).ToList();
    }

    /// <summary>
    /// Clones the current instance and returns a cloned object.
    /// </summary>
    /// <returns>Returns the cloned object</returns>
    public object Clone()
    {
      // Copies all three sequences into new lists, so the clone owns independent lists and any
      // lazy source sequence is evaluated once here.
      return new Filter
      {
        Types = new List<string>(this.Types),
        Inclusions = new List<Filters>(this.Inclusions),
        Exclusions = new List<Filters>(this.Exclusions)
      };
    }

    /// <summary>
    /// Checks whether the scenario matches the inclusions
    /// </summary>
    /// <param name="scenario">Scenario to search for</param>
    /// <returns>True if no inclusion is defined or one of them matches</returns>
    public bool IsMatchingInclusion(Filters scenario)
    {
      // An inclusion matches when the scenario contains every flag of it, that is, when scenario
      // AND inclusion equals inclusion. With inclusions [Online|Scl, LibraryType], the scenario
      // Online|Scl|Safety matches through the first, while Online alone matches neither. With no
      // inclusions the result is true.
      return !this.Inclusions.Any() || this.Inclusions.Any(inclusion => (scenario & inclusion) == inclusion);
    }

    /// <summary>
    /// An exclusion applies when the scenario holds all flags of any one excluded combination. With
    /// no exclusions the result is false, so nothing is hidden.
    /// </summary>
    public bool IsMatchingExclusion(Filters scenario)
    {
      return this.Exclusions.Any()
             && this.Exclusions.Any(exclusion => (scenario & exclusion) == exclusion);
    }

    /// <remarks>Offline types start with ".", online types don't</remarks>
    public bool IsMatchingType(String type)
    {
      // An empty type list accepts any type.
      if (!this.Types.Any())
      {
        return true;
      }
      // search direct
      var retVal = this.Types.FirstOrDefault(type.StartsWith);
      // Entries are prefixes: the type matches when it starts with any listed entry, using the
      // culture-sensitive string.StartsWith.
      if (retVal != null)
      {
        return true;
      }

      // search not online
      var offlineTypeName = type.Replace("Online", string.Empty).Replace("..", ".");
      retVal = this.Types.FirstOrDefault(offlineTypeName.StartsWith);
      return retVal != null;
    }

    /// <summary>
    /// Turns an attribute value into a list of alternatives: ';' splits the alternatives and '+'
    /// ORs flags into one; "OnOff+SCL; LibType" gives [Online | Scl, LibraryType]. Tokens are
    /// trimmed and compared ignoring case. An unknown or empty token throws BlockLogicException, so
    /// empty parts such as one from a trailing ';' are rejected.
    /// </summary>
    private static List<Filters> ParseFilters(string expression)
    {
      var orConditions = expression.Split(';');
      var conditions = new List<Filters>();
      foreach (var condition in orConditions)
      {
        var partialConditions = condition.Split('+');

        var currentCondition = Filters.None;
        foreach (var partialCondition in partialConditions)
        {
          var trimmedCondition = partialCondition.Trim();

          if (trimmedCondition.Equals(OnlineScenarioFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Online;
          }
          else if (trimmedCondition.Equals(OfflineScenarioFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Offline;
          }
          else if (trimmedCondition.Equals(
                                           LibraryScenarioFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.LibraryScenario;
          }
          else if (trimmedCondition.Equals(LibraryTypeFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.LibraryType;
          }
          else if (trimmedCondition.Equals(MasterCopyFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.MasterCopy;
          }
          else if (trimmedCondition.Equals(SystemLibraryFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.SystemLibrary;
          }
          else if (trimmedCondition.Equals(ClassicScenarioFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.ClassicScenario;
          }
          else if (trimmedCondition.Equals(PlusScenarioFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.PlusScenario;
          }
          else if (trimmedCondition.Equals(SafetyFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Safety;
          }
          else if (trimmedCondition.Equals(
                                           ApplicationCreatedFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.ApplicationCreated;
          }
          else if (trimmedCondition.Equals(InitialChangedFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.InitialChanged;
          }
          else if (trimmedCondition.Equals(
                                           PlcLinkedEventFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.PlcLinkedEvent;
          }
          else if (trimmedCondition.Equals(SclFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Scl;
          }
          else if (trimmedCondition.Equals(StlFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Stl;
          }
          else if (trimmedCondition.Equals(GraphFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Graph;
          }
          else if (trimmedCondition.Equals(ProDiagFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.ProDiag;
          }
          else if (trimmedCondition.Equals(FbdFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Fbd;
          }
          else if (trimmedCondition.Equals(LadFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.Lad;
          }
          else if (trimmedCondition.Equals(ArrayDbFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.ArrayDb;
          }
          else if (trimmedCondition.Equals(InstanceDbFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.InstanceDb;
          }
          else if (trimmedCondition.Equals(SharedDbFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.SharedDb;
          }
          else if (trimmedCondition.Equals(DbOfType, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.DbOfType;
          }
          else if (trimmedCondition.Equals(HasEventFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.HasEvent;
          }
          else if (trimmedCondition.Equals(ClassicBlockFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.ClassicBlock;
          }
          else if (trimmedCondition.Equals(PlusBlockFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.PlusBlock;
          }
          else if (trimmedCondition.Equals(TypeInstanceFilter, StringComparison.InvariantCultureIgnoreCase))
          {
            currentCondition |= Filters.TypeInstance;
          }
          else
          {
            throw new BlockLogicException("Invalid argument for includeIf attribute: " + trimmedCondition);
          }
        }
        // Adds one entry per alternative, in attribute order; duplicates are kept.
        conditions.Add(currentCondition);
      }
      return conditions;
    }
  }
}
