using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Provides a method to find corresponding objects in the Right container and holds a
    /// reference to each of the two containers.
    /// </summary>
    internal interface IContainerContentMatcher
    {
        ICoreObject LeftContainer { get; }

        ICoreObject RightContainer { get; }

        /// <summary>
        /// Looks up the right-hand counterpart of one left object of the given object type.
        /// </summary>
        NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType);

        /// <summary>
        /// Returns the right-side objects that have no left match under the given left container.
        /// </summary>
        IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer);
    }
}
