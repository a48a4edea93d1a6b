/*
 * Validation for parameter-type assignments. IsValid only rejects an unresolved call on the right.
 * Protected helpers add further rules: which right types may be passed as block references, and
 * how block variables declared in input, output or in/out sections may be passed on. Most helpers
 * report through ReportError; the data block check on a 1500 CPU reports its own message.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class ParameterTypes : BaseTypes
    {
        public override bool IsValid()
        {
            IsImplicitCheckRequired = true;

            //DEF00669888: Display a static semantic fault if a symbol is unresolved.
            if (this.RightExpression.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_CALL
                                && RightSymbol == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected bool FBTRefSemantics()
        {
            bool isValid = true;
            // Block references are accepted only as parameter assignments; statement assignments
            // fail at once.
            if (AssignmentType == AssignmentType.StatementAssignment) return isValid = false;

            ISplType _type = RightTypeNode.SplType;
            TypeClass _typeClass = RightTypeNode.SplType.TypeClass;
            // The right type must be multi-instance FB or SFB, FBT, FCT, or the type class
            // compared by raw value; anything else fails.
            if (!_type.Equals(SclTypes.Multi_FB) && !_type.Equals(SclTypes.Multi_SFB) && _typeClass != TypeClass.FBT && (int)_typeClass != 0xd0 && _typeClass != TypeClass.FCT)
                return isValid = false;

            isValid = true;

            if (_typeClass == TypeClass.FBT || _typeClass == TypeClass.FCT)
            {
                // For FBT and FCT, the block behind the instance must have one of the listed block
                // classes. A missing instance or a missing block type also fails.
                ISplBlockType _blockType = (RightSymbol.TypeInfo.Type as ISclInstanceType)?.InstanceOf as ISplBlockType;
                if (_blockType == null || ((int)_blockType.BlockClass != 257
                    && _blockType.BlockClass != BlockClass.SFB
                    && _blockType.BlockClass != BlockClass.OB))
                    isValid = false;
            }

            return isValid;
        }

        protected bool IsBlockVariableFromParameterSection(SclTypeNode typeNode, Symbol symbol)
        {
            bool isBlockVariableFromParameterSection = false;
            // Both conditions must hold: the type class is a block data type, and the symbol is
            // declared in Input, Output or InOut.
            if (UtilityClass.GetInstance.IsBlockDataType(typeNode.SplType.TypeClass))
            {
                Section section = symbol.BasicInfo.Section;
                switch(section)
                {
                case Section.SCLInput:
                case Section.SCLOutput:
                case Section.SCLInOut:
                    isBlockVariableFromParameterSection = true;
                    break;
                default:
                    break;
                }
            }
            return isBlockVariableFromParameterSection;
        }

        protected bool IsValidCheckForBlockFBAndBlockFC()
        {
            bool isValid = false;
            bool isDataBlockOn1500;
            // The dedicated message is reported only for a data block on a 1500 CPU with implicit
            // register passing off. It returns without calling ReportError, so only one error is
            // shown.
            if (!UtilityClass.GetInstance.IsImplicitRegisterPassing(RightSymbol, out isDataBlockOn1500, SemanticManager.ParserOptions.CurrentCpu))
            {
                // The error is reported only when implicit register passing is off for a DB on a
                // 1500 CPU.
                if (isDataBlockOn1500)
                {
                    SemanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000108, AssignmentNode, RightSymbol.BasicInfo.DisplayName);
                    return isValid = false;
                }
            }

            isValid = BlockVariableFromParameterSection(isValid);

            if (!isValid)
            {
                ReportError();
            }
            return isValid;
        }

        /// <summary>
        /// Both callers pass false. The result is therefore true only when the left side is a
        /// parameter-section block variable. For example, if the left side is not one and the right
        /// side is not one either, no branch matches and false is returned.
        /// </summary>
        private bool BlockVariableFromParameterSection(bool isValid)
        {
            if (!IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                isValid = false;
            }
            else if (IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && !IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                isValid = true;
            }
            else if (IsBlockVariableFromParameterSection(LeftTypeNode, LeftSymbol) && IsBlockVariableFromParameterSection(RightTypeNode, RightSymbol))
            {
                isValid = true;
            }
            return isValid;
        }
        protected bool isValidCheckForBlockSDBBlockSFBAndBlockSFC()
        {
            bool isValid = false;

            // No register-passing check happens here, unlike in the FB and FC variant; only the
            // parameter-section rule applies.
            isValid = BlockVariableFromParameterSection(isValid);

            if (!isValid)
            {
                ReportError();
            }
            return isValid;
        }
    }
}
