using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// This class is used by the PLC language to communicate with the outside
    /// about a library element.
    /// </summary>
    internal class PLCLibraryElement : IPLCLibraryElement
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        internal PLCLibraryElement(ICoreObject coreObject, bool canBeCopiedToPlc)
        {
            this.m_CoreObject = coreObject;
            this.m_CanBeCopiedToPlc = canBeCopiedToPlc;
        }

        /// <summary>
        /// The core object of the library element.
        /// </summary>
        public ICoreObject CoreObject
        {
            get { return this.m_CoreObject; }
        }

        /// <summary>
        /// If the type is of IECPLLibraryTypeData, the visible part will be queried out.
        /// Otherwise, null will be returned.
        /// </summary>
        public ICoreObject Datatype
        {
            get 
            {
                // A library element may be created without a core object, so the null case returns
                // null instead of failing on the type check.
                if (this.CoreObject == null)
                {
                    return null;
                }
                else if (this.CoreObject.IsExactTypeOf(IECPLLibraryTypeData.TypeId))
                {
                    // Returns whatever the first VisibleParts link yields, which may itself be
                    // null when no visible part is linked.
                    return this.CoreObject.GetFirstLinkedObject(CoreLibraryObject.VisibleParts);
                }

                return null;
            }
        }

        /// <summary>
        /// If the type can be copied to plc, it returns true. 
        /// </summary>
        public bool CanBeCopiedToPlc
        {
            get { return this.m_CanBeCopiedToPlc; }
        }

        private ICoreObject m_CoreObject;
        private bool m_CanBeCopiedToPlc;
    }
}
