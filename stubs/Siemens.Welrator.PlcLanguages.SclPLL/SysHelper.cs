// Stand-in: helper functions of the outside SCL front end (SclPLL.SysHelper) that part 016 imports statically.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public static partial class SysHelper
    {
    }
}
