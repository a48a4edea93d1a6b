using System.Collections.Generic;
using Siemens.Automation.Basics.Debug.Boilerplate;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// This class is used by the PLC language to communicate with the outside
    /// about the types and templates of an operation.
    /// </summary>
    internal class PLCInstructionTemplate : IPLCInstructionTemplate
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        internal PLCInstructionTemplate(Dictionary<string, IList<ISplSwType>> types, Dictionary<string, IList<string>> operations)
        {
            // The dictionaries are stored as given, not copied, so later changes by the caller
            // show through Types and Operations; null is accepted and returned unchanged.
            this.m_Types = types;
            this.m_Operations = operations;
        }

        /// <summary>
        /// The type
        /// </summary>
        public Dictionary<string, IList<ISplSwType>> Types
        {
            // Returns the live dictionary, so a consumer can add or remove entries and change what
            // every other holder of this template sees.
            get { return this.m_Types; }
        }

        /// <summary>
        /// The operation.
        /// </summary>
        public Dictionary<string, IList<string>> Operations
        {
            get { return this.m_Operations; }
        }

        private Dictionary<string, IList<ISplSwType>> m_Types;
        private Dictionary<string, IList<string>> m_Operations;
    }
}
