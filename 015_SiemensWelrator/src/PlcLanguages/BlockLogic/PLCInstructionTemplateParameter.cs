using System.Collections.Generic;
using Siemens.Automation.Basics.Debug.Boilerplate;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{      
    /// <summary>
    /// This class is used by the PLC language to communicate with the outside
    /// about the parameter types and templates of an operation.
    /// </summary>
    internal class PLCInstructionTemplateParameter : IPLCInstructionTemplateParameter
    {
        /// <summary>
        /// Builds its own template from the two dictionaries, which are shared with the caller
        /// rather than copied; typeOfCompiler is kept as given, including null.
        /// </summary>
        internal PLCInstructionTemplateParameter(Dictionary<string, IList<ISplSwType>> types, Dictionary<string, IList<string>> operations, string typeOfCompiler)
        {
            this.m_Template = new PLCInstructionTemplate(types, operations);
            this.m_TypeOfCompiler = typeOfCompiler;
        }

        /// <summary>
        /// Always the template built in the constructor; it is never replaced afterwards.
        /// </summary>
        public IPLCInstructionTemplate Template
        {
            get { return this.m_Template; }
        }

        public string TypeOfCompiler
        {
            get { return this.m_TypeOfCompiler; }
        }

        private IPLCInstructionTemplate m_Template;
        private string m_TypeOfCompiler;
    }
}
