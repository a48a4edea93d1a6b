using System.Reflection;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The resources of the block logic: the files embedded in this assembly.</summary>
    internal static class BlockLogicResource
    {
        public static Assembly Assembly { get { return typeof(BlockLogicResource).Assembly; } }
    }
}
