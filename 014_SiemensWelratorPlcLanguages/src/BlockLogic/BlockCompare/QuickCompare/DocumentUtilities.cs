/*
 * Helpers that decide whether a browsable or core object is a document, meaning its core object is
 * a DocumentHandleData. They also resolve that core object from a browsable or from a left/right
 * pair.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;

internal static class DocumentUtilities
{
    internal static bool IsDocumentBrowsable(this IBrowsable? browsable)
    {
        if (browsable == null)
        {
            return false;
        }

        // A browsable with no core object service counts as not a document.
        if (browsable.TryGetService(out ICoreObject? co) && IsDocumentCoreObject(co))
        {
            return true;
        }

        return false;
    }

    internal static bool TryResolveAssociatedCoreObjects(IBrowsable? leftBrowsable,
        IBrowsable? rightBrowsable, out ICoreObject? leftCoreObject, out ICoreObject? rightCoreObject)
    {
        leftCoreObject = null;
        rightCoreObject = null;
        if (leftBrowsable == null || rightBrowsable == null)
        {
            return false;
        }

        // Short-circuits: if the left side fails, the right is never resolved and rightCoreObject
        // stays null.
        return TryResolveCoreObjectForDocumentBrowsable(leftBrowsable, out leftCoreObject) &&
               TryResolveCoreObjectForDocumentBrowsable(rightBrowsable, out rightCoreObject);
    }

    /// <summary>
    /// Returns true only when the browsable yields a core object that is a document; in every other
    /// case coreObject ends up null.
    /// </summary>
    internal static bool TryResolveCoreObjectForDocumentBrowsable(IBrowsable? browsable,
        out ICoreObject? coreObject)
    {
        coreObject = null;
        if (browsable == null)
        {
            return false;
        }

        if (browsable.TryGetService(out coreObject))
        {
            if (IsDocumentCoreObject(coreObject))
                return true;
            // Clearing here makes the check below return false for non-document core objects.
            coreObject = null;
        }

        return coreObject != null;
    }

    internal static bool IsDocumentCoreObject(ICoreObject? coreObject)
    {
        if (coreObject == null)
        {
            return false;
        }

        return coreObject.IsTypeOf(typeof(DocumentHandleData));
    }
}
