/*
 * Builds the comparison objects used to match flow-graphic block objects, then hangs operand and
 * comment comparisons under connection elements. Create picks a comparison class from the runtime
 * interface of the object: labels and other elements, operands, pins and comments; anything else
 * yields null. CreateChildren then gives a connection-element comparison one child per operand
 * found on its instance, its inputs and its outputs, in that order, and sets its comment
 * comparison. The order matters because the element comparison later matches children by position.
 */
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;

    internal static class FLGComparisonFactory
    {
        /// <summary>
        /// Comments are compared without the ident manager, so this overload simply wraps the
        /// comment.
        /// </summary>
        public static BaseComparison Create(IFLGComment comment, NameObjectCollection comparisonOptions, IIdentManager identManager)
        {
            return new FLGCommentComparison(comment, comparisonOptions);
        }

        public static BaseComparison Create(IFLGObject flgObject, NameObjectCollection comparisonOptions, IIdentManager identManager)
        {
            BaseComparison result = null;

            // Elements split by base type: labels get a label comparison, every other element a
            // connection-element comparison, which is the only kind CreateChildren extends.
            if (flgObject is IFLGElement element)
            {
                if (element.BaseTypeId == BaseType.Label)
                {
                    result = new FLGLabelComparison(element, comparisonOptions);
                }
                else
                {
                    result = new FLGConnectionElementComparison(element, comparisonOptions);
                }
            }
            else if (flgObject is IFLGOperand)
            {
                // Only operands receive the ident manager, which their comparison needs to build
                // its ident comparer.
                result = new FLGOperandComparison(flgObject, comparisonOptions, identManager);
            }
            else if (flgObject is IFLGPin)
            {
                result = new FLGPinComparison(flgObject, comparisonOptions);
            }
            else if (flgObject is IFLGComment)
            {
                result = new FLGCommentComparison((IFLGComment)flgObject, comparisonOptions);
            }

            // Null when the object is none of element, operand, pin or comment.
            return result;
        }

        public static void CreateChildren(BaseComparison comparison, NameObjectCollection comparisonOptions, IIdentManager identManager)
        {
            // Labels, operands, pins and comments get no children and leave here.
            if (!(comparison is FLGConnectionElementComparison element))
            {
                return;
            }

            // Instance is read null-conditionally, so an element without an instance, or an
            // instance without an operand, adds no child here.
            if (element.FLGElement.Instance?.Operand != null)
            {
                element.AddChild(Create(element.FLGElement.Instance.Operand, comparisonOptions, identManager));
            }

            foreach (IFLGPin pin in element.FLGElement.Inputs)
            {
                if (pin.Operand != null)
                {
                    element.AddChild(Create(pin.Operand, comparisonOptions, identManager));
                }
            }

            foreach (IFLGPin pin in element.FLGElement.Outputs)
            {
                if (pin.Operand != null)
                {
                    element.AddChild(Create(pin.Operand, comparisonOptions, identManager));
                }
            }

            // Floating comments are checked by default: a missing key or a true value both attach
            // the comment, and only an explicit false skips it.
            if (!comparisonOptions.Keys.Contains("CheckFloatingComments") ||
                (bool)comparisonOptions["CheckFloatingComments"])
            {
                IFLGComment flgComment = element.FLGElement.FLGComment;
                if (flgComment != null)
                    element.SetComment(Create(flgComment, comparisonOptions, identManager));
            }
        }

    }
}
