/*
 * Validates an assignment whose target has data-block type. After the base check passes, the
 * result depends on whether each side is a block variable from the parameter section. A target
 * from that section is accepted. A source from that section alone is rejected. When neither side
 * is from it, only a struct, UDT, UDT linker dummy or DB source can pass, through a structural
 * comparison with the target. Every rejection is reported through ReportError before false is
 * returned.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Block DB
    /// </summary>
    internal class BlockDB : ParameterTypes
    {
        #region Implementation of IDataType
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;
            if (!base.IsValid())
            {
                ReportError();
                return false;
            }
            IsImplicitCheckRequired = false;
            // The four (left from parameter section, right from parameter section) combinations
            // resolve as follows: (no, yes) rejects, (yes, no) and (yes, yes) accept, and (no, no)
            // falls through to the structural check.
            if (!IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                returnValue = false;
            }
            else if(IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && !IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                returnValue = true;

            }
            else if (IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                returnValue = true;
            }
            else
            {
                isValidDatatype(ref returnValue);
            }
            if (!returnValue)
            {
                ReportError();
            }
            return returnValue;
        }

       

        /// <summary>
        /// Any source type class outside the four structured ones leaves isValid untouched, so the
        /// caller's initial false stands; for example, an Int source with a DB target is rejected.
        /// </summary>
        private void isValidDatatype(ref bool isValid)
        {
            switch (RightTypeNode.SplType.TypeClass)
            {
                case TypeClass.Struct:
                case TypeClass.BlockUdt:
                case TypeClass.UdtLinkerDummy:
                case TypeClass.BlockDb:
                    {
                        isValid = ExpressionPrimaryUtil.GetInstance.CompareStructs(LeftSymbol, RightSymbol, SemanticManager);
                        break;
                    }
            }
        }
        #endregion
    }
}
