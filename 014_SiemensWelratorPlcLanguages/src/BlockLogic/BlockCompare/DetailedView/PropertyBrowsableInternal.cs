using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.Compare.Core;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Extends PropertyBrowsable so the id, name, status icon adapter and children can be read back
    /// from a row. ContainerCompareStatusIcon finds its children's status icons through
    /// StatusIconProperty.
    /// </summary>
    internal class PropertyBrowsableInternal: PropertyBrowsable
    {
        public string Id { get; }
        public MultiLanguageString Name { get; }
        public IPropertyAdapter StatusIconProperty { get; }
        public BrowsableCollection Children { get; }

        /// <summary>
        /// A variation of <see cref="PropertyBrowsable"/> that keeps the property id, the name, the status icon property
        /// and the children collection of a compare row.
        /// </summary>
        /// <param name="id">Property Id</param>
        /// <param name="name">Property name as MultiLanguageString</param>
        /// <param name="statusIconProperty">IPropertyAdapter that returns the compare status icon of this property</param>
        /// <param name="leftProperty">IPropertyAdapter from the left constructed container for this property</param>
        /// <param name="rightProperty">IPropertyAdapter from the right constructed container for this property</param>
        /// <param name="children"><see cref="BrowsableCollection"/> for all the child <see cref="PropertyBrowsable"/> children for this property. Might be NULL</param>
        public PropertyBrowsableInternal(string id, MultiLanguageString name, IPropertyAdapter statusIconProperty,
            IPropertyAdapter leftProperty, IPropertyAdapter rightProperty, BrowsableCollection children = null) : base(name, statusIconProperty, leftProperty, rightProperty, children)
        {
            // The same values also go to the base constructor. Children may be null, and
            // ContainerCompareStatusIcon then treats the row as having no children.
            Id = id;
            Name = name;
            StatusIconProperty = statusIconProperty;
            Children = children;
        }
    }
}
