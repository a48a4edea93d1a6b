// Stand-in (part 014): a row of the compare editor's property view: name, compare status, left and right value, child rows.
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.Basics.Browsing
{
    public partial class PropertyBrowsable
    {
        public PropertyBrowsable(MultiLanguageString name, IPropertyAdapter statusIconProperty, IPropertyAdapter leftProperty,
            IPropertyAdapter rightProperty, BrowsableCollection children)
        {
            LeftProperty = leftProperty;
            RightProperty = rightProperty;
        }

        public IPropertyAdapter LeftProperty { get; }

        public IPropertyAdapter RightProperty { get; }
    }
}
