/*
 * Decides whether the "select left" quick-compare command is enabled for the current selection. It
 * needs exactly one object that is, or through IBrowsable provides, a core object that is not
 * deleted. Library objects are first replaced by their inner core object and must be supported
 * elements. Objects without know-how protection are enabled, and protected ones are enabled only
 * when they are data blocks or user types.
 */
using System;
using System.Collections;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;

namespace Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare
{
    internal class SelectLeftQuickCompareObjectFilter : ISelectLeftQuickCompareObjectFilter
    {
        private readonly IDetailedCompareHelper m_DetailedCompareHelper;
        private readonly IIecplFacade m_IecplFacade;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        internal SelectLeftQuickCompareObjectFilter(IDetailedCompareHelper detailedCompareHelper, IIecplFacade iecplFacade)
        {
            // Both dependencies are required, and passing null for either fails at construction
            // rather than on first use.
            if (detailedCompareHelper == null) 
            {
                throw new ArgumentNullException(nameof(detailedCompareHelper));
            }

            if (iecplFacade == null)
            {
                throw new ArgumentNullException(nameof(iecplFacade));
            }

            m_DetailedCompareHelper = detailedCompareHelper;
            m_IecplFacade = iecplFacade;
        }

        /// <summary>
        /// Returns false for a null list, an empty list or a list of two or more objects.
        /// </summary>
        public bool ComputeEnabledState(IList cmdObjects)
        {
            ICoreObject coreObject = null;

            if (cmdObjects != null && cmdObjects.Count == 1)
            {
                // A direct core object is preferred; otherwise the item is asked for its
                // ICoreObject service when it is a browsable.
                coreObject = cmdObjects[0] as ICoreObject
                             ?? (cmdObjects[0] as IBrowsable)?.GetService<ICoreObject>();
            }

            if (coreObject == null || coreObject.IsDeleted)
            {
                return false;
            }

            bool isInsideLibraryEnvironment = m_IecplFacade.IsInsideLibraryEnvironment(coreObject);
            if (isInsideLibraryEnvironment)
            {
                // Inside a library the wrapper is exchanged for its inner object, so the
                // protection and type checks below test the wrapped element itself.
                coreObject = m_DetailedCompareHelper.GetInnerCoreObjectFromLibraryType(coreObject);
            }

            if (isInsideLibraryEnvironment && !m_DetailedCompareHelper.IsSupportedElementFromLibrary (coreObject))
            {
                return false;
            }

	        // Only when neither kind of know-how protection applies is the command enabled
	        // regardless of object type.
	        if (!m_DetailedCompareHelper.IsKnowHowProtected(coreObject) && !m_DetailedCompareHelper.IsSystemKnowHowProtected(coreObject))
	        {
		        return true;
	        }

            // Protected objects stay selectable only as DataBlockData or UserTypeData; any other
            // protected type gives false.
            return coreObject.IsTypeOf(typeof (DataBlockData)) || coreObject.IsTypeOf(typeof (UserTypeData));
		}
    }
}
