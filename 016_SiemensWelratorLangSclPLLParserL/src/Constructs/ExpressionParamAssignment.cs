#region Using directives

using System.Collections.Generic;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

#endregion

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs
{
    /// <summary>
     /// This class contains methods that are used to check the valid input parameter assignment
     /// Explicit parameter can be assigned to a FC
     /// Return values can be assigned to a FU
     /// </summary>
    internal sealed class ExpressionParamAssignment
    {
        #region Member variables

        /// <summary>
        /// These map a called block kind to the parameter sections whose symbols may be passed as
        /// actual parameters. There is one map per CPU family.
        /// </summary>
        private IDictionary<DataType, List<Section>> m_Cpu300400AllowedList = new Dictionary<DataType, List<Section>>();
        private IDictionary<DataType, List<Section>> m_Cpu1200AllowedList = new Dictionary<DataType, List<Section>>();
        private IDictionary<DataType, List<Section>> m_Cpu1500AllowedList = new Dictionary<DataType, List<Section>>();
        #endregion

        #region Constructors
        internal ExpressionParamAssignment()
        {
            this.Initialize();
        }
        #endregion

        #region Member methods

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, and the constructor already calls this. A
        /// second call therefore throws ArgumentException.
        /// </summary>
        public void Initialize()
        {
            // On 300/400, FC calls exclude InOut and Return. The same list instances are shared by
            // every map entry, so changing one list changes them all.
            List<Section> fCAllowedList = new List<Section>() { Section.Input, Section.Output, Section.Static, Section.Temp };
            List<Section> fBAllowedList = new List<Section>() { Section.Input, Section.InOut, Section.Output, Section.Static, Section.Temp, Section.Return };
            //FC allowed list for Cpu 300 / 400
            m_Cpu300400AllowedList.Add(DataType.FuncCall, fCAllowedList);
            //FB allowed list for Cpu 300 / 400
            m_Cpu300400AllowedList.Add(DataType.FBCall, fBAllowedList);
            // UDT calls reuse the FB list on every CPU family.
            m_Cpu300400AllowedList.Add(DataType.UDTCall, fBAllowedList);


            //FC allowed list for Cpu 1200
            m_Cpu1200AllowedList.Add(DataType.FuncCall, fBAllowedList);
            //FB allowed list for Cpu 1200
            m_Cpu1200AllowedList.Add(DataType.FBCall, fBAllowedList);
            m_Cpu1200AllowedList.Add(DataType.UDTCall, fBAllowedList);

            //FC allowed list for Cpu 1500
            m_Cpu1500AllowedList.Add(DataType.FuncCall, fBAllowedList);
            //FB allowed list for Cpu 1500
            m_Cpu1500AllowedList.Add(DataType.FBCall, fBAllowedList);
            m_Cpu1500AllowedList.Add(DataType.UDTCall, fBAllowedList);
        }
        /// <summary>
        /// To check if it is a valid Parameter Assignment
        /// </summary>
        /// <param name="callerType">gives the type of calls</param>
        /// <param name="actualParamSymbol">symbol corresponding to the input parameter specified in the call</param>
        /// <param name="currentCpu">The name of the current cpu that were the code blocks are compilated</param>
        /// <returns>true if it is valid otherwise false</returns>
        public bool IsValidParameterAssignment(DataType callerType, ISymbol actualParamSymbol, TargetCpu currentCpu)
        {
            bool isValidParameterAssignment = false;
            // actualParamSymbol and its BasicInfo must be non-null here.
            Section actualParamSection = actualParamSymbol.BasicInfo.Section;
            switch (currentCpu)
            {
                case TargetCpu.AS300400:
                    isValidParameterAssignment = this.IsValidParameterAssignment(callerType, this.m_Cpu300400AllowedList, actualParamSection);
                    break;
                case TargetCpu.AS1200:
                    isValidParameterAssignment = this.IsValidParameterAssignment(callerType, this.m_Cpu1200AllowedList, actualParamSection);
                    break;
                case TargetCpu.AS1500:
                    isValidParameterAssignment = this.IsValidParameterAssignment(callerType, this.m_Cpu1500AllowedList, actualParamSection);
                    break;
                // Any CPU without an allowed-list map is rejected rather than treated as valid.
                default:
                    // error
                    isValidParameterAssignment = false;
                    break;
            }
            return isValidParameterAssignment;
        }

        /// <summary>
        /// To check if it is a valid Parameter Assignment
        /// </summary>
        /// <param name="typeOfBlock">type of block that is called</param>
        /// <param name="currentCpuList">list of allowed parameter as per the current cpu</param>
        /// <param name="actualParamSection">section of the actual block being asssigned</param>
        /// <returns>true if it is valid otherwise false</returns>
        private bool IsValidParameterAssignment(DataType typeOfBlock, IDictionary<DataType, List<Section>> currentCpuList, 
            Section actualParamSection)
        {
            // The indexer throws KeyNotFoundException for any block kind other than FuncCall,
            // FBCall or UDTCall.
            return currentCpuList[typeOfBlock].Contains(actualParamSection);
        }
        #endregion

    }
}
