using System.Xml;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Lets drag and drop hand over browsable objects without converting them.
    /// </summary>
    public sealed class DragingBrowsableObjectResolver : DragDropAbstractDlc, IObjectResolver
    {
        #region Protected override methods
        /// <summary>
        /// Adding resolver for BrowsableCoreObjects
        /// </summary>
        /// <returns>instance</returns>
        protected override Automation.Basics.IDlc OnRequestNewInstance()
        {
            // Each clone gets a fresh resolver; the base class attaches it to the new working
            // context.
            return new DragingBrowsableObjectResolver();
        }
        #endregion

        /// <summary>
        /// Resolving from an object description is not supported
        /// </summary>
        /// <param name="workingContext">working context</param>
        /// <param name="objectDescription">object description</param>
        /// <param name="clipboardType">IClipboardTypeDescriptor</param>
        /// <returns>resolved objects</returns>
        object IObjectResolver.ResolveObject(Automation.Basics.IWorkingContext workingContext, XmlReader objectDescription, IClipboardTypeDescriptor clipboardType)
        {
            // Only live objects can be resolved; an XML description always throws.
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// performing actual paste
        /// </summary>
        /// <param name="workingContext">working conext object</param>
        /// <param name="sourceObject">source object</param>
        /// <param name="clipboardType">clipboard type</param>
        /// <returns>paste object</returns>
        object IObjectResolver.ResolveObject(Automation.Basics.IWorkingContext workingContext, IClipboardFormattable sourceObject, IClipboardTypeDescriptor clipboardType)
        {
            // The dragged object itself is returned, so source and target share one instance.
            return sourceObject;
        }


    }
}
