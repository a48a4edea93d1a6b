// Stand-in for the host framework's type converters that the device proxies name in [TypeConverter].
using System.ComponentModel;

namespace Siemens.Automation.Basics
{
    public partial class PeTypeConverter : TypeConverter
    {
        public partial class UtcTypeConverter : TypeConverter
        {
        }
    }
}
