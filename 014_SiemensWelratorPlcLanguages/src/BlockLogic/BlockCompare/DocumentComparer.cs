/*
 * Compares PLC documents by running the base comparison and then the fingerprint comparison on the
 * same result object. For compare extensions, each core object is resolved to a document compare
 * entity through its entity-provider service. The extension handler is called only when both sides
 * resolve, and it gets a wrapper around the result.
 */
using Siemens.Automation.Basics.ComparePO;
using Siemens.Automation.DomainObject;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Interfaces;
using Siemens.Automation.ObjectFrame.Ipo;
using Siemens.Automation.UserProjectManagement.BL.Compare;
using Siemens.Automation.Basics.Extensions;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.Compare.DOLInternal;
using Siemens.Welrator.PlcLanguages.Compare.DOL;
using Siemens.Welrator.Lang.Compare.DOL;



namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Class to compare PLC documents.
    /// </summary>
    internal class DocumentComparer : IECPLComparer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentComparer"/> class.
        /// </summary>
        /// <param name="helper">The helper.</param>
        public DocumentComparer(IHelper helper) : base(helper)
        {
        }

        #region Overrides

        /// <inheritdoc/>
        internal override void Compare(IECPLCompareResult compareResult)
        {
            // The base comparison runs before the fingerprint step, and both write into the same
            // result object.
            base.Compare(compareResult);
            CompareFingerprints(compareResult);
        }

        /// <inheritdoc/>
        internal override void CallExtensions(ISplCompareExtensionHandler extensionHandler, IECPLCompareResult result, ICoreObject left, ICoreObject right)
        {
            // The && short-circuits, so the right side is not resolved when the left fails. If
            // either side fails, no extension is called and nothing is reported.
            if (TryResolveCompareEntity(left, out ISplDocumentCompareEntity leftEntity) && TryResolveCompareEntity(right, out ISplDocumentCompareEntity rightEntity))
            {
                // Extensions receive this wrapper around the result rather than the result itself.
                SplCompareResult compareResult = new SplCompareResult(result);
                extensionHandler.CallCompareExtensions(compareResult, leftEntity, rightEntity);
            }
        }

        #endregion

        /// <summary>
        /// Needs two steps: the object must offer an entity-provider service, and that provider
        /// must supply a document entity. If either step fails, the out value is null and the
        /// method returns false.
        /// </summary>
        public static bool TryResolveCompareEntity(ICoreObject coreObject, out ISplDocumentCompareEntity documentEntity)
        {
            if (coreObject.TryGetService(out ISplCompareEntityProvider entityProvider)
                && entityProvider.TryGet(out ISplDocumentCompareEntity compareEntity))
            {
                documentEntity = compareEntity;
                return true;
            }

            documentEntity = null;
            return false;
        }
    }
}
