/*
 * Abstract base holding the data shared by detailed-view elements: a fixed id plus a settable
 * display name, filter and options.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
  using System.Diagnostics;
  using Siemens.Automation.Basics;

  [DebuggerDisplay("Id = {Id} | Name = {Name}")]
  internal abstract class ElementBase : IDetailedViewElement
  {
    /// <summary>
    /// Without a filter or options, the element gets an empty Filter, which matches every type and
    /// scenario, and Options.None. The empty name relies on an implicit conversion from string to
    /// MultiLanguageString.
    /// </summary>
    protected ElementBase(string id)
    {
      this.Id = id;
      this.Name = string.Empty;
      this.Filter = new Filter();
      this.Options = Options.None;
    }

    protected ElementBase(string id, MultiLanguageString name)
    {
      this.Id = id;
      this.Name = name;
      this.Filter = new Filter();
      this.Options = Options.None;
    }

    protected ElementBase(string id, MultiLanguageString name, Filter filter, Options options)
    {
      this.Id = id;
      this.Name = name;
      this.Filter = filter;
      this.Options = options;
    }

    public string Id { get; }
    public MultiLanguageString Name { get; set; }
    public Filter Filter { get; set; }
    public Options Options { get; set; }
  }
}
