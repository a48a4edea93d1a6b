using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Base of the comparisons of LAD/FBD network objects: holds the graphic object, and two objects are only
    /// equivalent when they are compared by the same kind of comparison.
    /// </summary>
    internal abstract class FLGComparison : BaseComparison
    {
        protected FLGComparison(IFLGObject flgObject, NameObjectCollection options)
            : base(options)
        {
            FLGObject = flgObject;
        }

        /// <summary>The compared object of the graphic editor.</summary>
        internal IFLGObject FLGObject { get; set; }

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            return evaluateTo is FLGComparison other && other.GetType() == GetType() && other.FLGObject != null && FLGObject != null;
        }
    }
}
