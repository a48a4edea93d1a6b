/*
 * Defines a compare element that holds the base element data plus an optional equality criterion,
 * fixed at construction.
 */
using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [System.Diagnostics.DebuggerDisplay("Id = {Id} | Name = {Name}")]
    internal class ContainerElement : ElementBase
    {
        /// <summary>
        /// Only the four-argument constructor sets this; the other two leave it at the enum's
        /// default value.
        /// </summary>
        public EqualityCriteria Criterion { get; }

        public ContainerElement(string id) : base(id)
        { }

        public ContainerElement(string id, MultiLanguageString name) : base(id, name)
        { }

        /// <summary>
        /// Callers that omit the criterion get EqualityCriteria.None.
        /// </summary>
        public ContainerElement(string id, MultiLanguageString name, DetailedView.Filter filter, DetailedView.Options options, EqualityCriteria criterion = EqualityCriteria.None) : base(id, name, filter, options)
        {
            Criterion = criterion;
        }
    }
}
