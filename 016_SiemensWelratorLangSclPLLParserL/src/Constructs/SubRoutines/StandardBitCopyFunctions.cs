/*
 * Performs the semantic check for a call to a bit-copy instruction. It walks the formal parameters
 * of the call and picks a target operand, whose parameter conditions allow a bit or ANY field, and
 * a source operand. The target must be a statically sized Bool array or a struct. It must also
 * pass the helper's array-element fit test. Finally the source size must equal the target's
 * element count. Each failure reports a semantic error through the manager's ErrorHandler and
 * makes DoSemantics return false; success returns true.
 */
using System;
using System.Collections.Generic;

using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.Model.Idents;



namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{

    internal partial class StandardBitCopyFunctions : InstructionInstanceBase
    {
        /// <summary>
        /// Written as the out argument of FitsToOnlyArrayElements and read only when that check
        /// fails, to obtain the HelpId for the reported error.
        /// </summary>
        private ErrorInfo errorInfo;

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            int sizeOfFirstNode = 0; // Anzahl der bits im ersten Argument
            int sizeOfSecondNode = 0; // Anzahl der bits im zweiten Argument

            // share node is here
            ISCLNode currentNode = visitableNode as ISCLNode;
            // The loop below reads shareNode.FirstChild directly, so the call node is expected to
            // have a parameter-list sibling.
            ISCLNode shareNode = TreeTraveller.GetInstance.GetNextSiblingOf(currentNode,
                SCLNodeType.SCLParameterList);
            ISCLNode firstVarNode = null;
            ISCLNode secondVarNode = null;
            TypeClass condTypeClass = TypeClass.NotDef;
            Section sec = default(Section);
            IList<DataTypeConditions> conditions = null;

            // Visits every SCLFormalParameter sibling in turn. A later matching parameter
            // overwrites an earlier one, so the last match wins for each role.
            for (ISCLNode currentParameterNode =
                TreeTraveller.GetInstance.GetNextSiblingOf(shareNode.FirstChild, SCLNodeType.SCLFormalParameter)
                ; currentParameterNode != null
                ; currentParameterNode = TreeTraveller.GetInstance.GetNextSiblingOf(currentParameterNode.NextSib, SCLNodeType.SCLFormalParameter))
            {
                ISCLSymPa sclSymPa =
                    TreeTraveller.GetInstance.GetNextSiblingOf(currentParameterNode.FirstChild, SCLNodeType.SCLIdent)
                    as ISCLSymPa;
                ISCLNode varNode =
                    TreeTraveller.GetInstance.GetNextSiblingOf(currentParameterNode.FirstChild, SCLNodeType.SCLVariable);

                // Parameters without ParameterInfo yield null conditions and are skipped, as are
                // parameters with no SCLVariable node.
                IList<DataTypeConditions> parameterConditions = (sclSymPa as ISCLNode).Symbol.ParameterInfo?.Conditions;

                if (parameterConditions != null && varNode != null)
                {
                    // These two conditions mark the target role, which must resolve to an ident
                    // node. Its conditions and declaration section are kept for the fit check
                    // after the loop.
                    if (parameterConditions.Contains(DataTypeConditions.BitOrAnyFieldOrNullFunction)
                        || parameterConditions.Contains(DataTypeConditions.BitInsideArrayOrANYFieldOrNullFunction))
                    {
                        firstVarNode = TreeTraveller.GetInstance.GetIdentNode(varNode, semanticManager.LegacyIdentInfoTypeTranslator);
                        if (firstVarNode == null)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_00031, varNode);
                            return false;
                        }

                        conditions = parameterConditions;
                        sec = (sclSymPa as ISCLNode).Symbol.BasicInfo.Section;
                    }
                    else
                    {
                        // Check for wrong source data type in blocks like DPxxxx (peripherals)
                        if (parameterConditions.Contains(DataTypeConditions.BitOrYFieldOrNullFunction)
                            || parameterConditions.Contains(DataTypeConditions.BitInsideYFieldOrNullFunction))
                        {
                            // Only parameters with the Y-field conditions get this check. A
                            // technology object or peripheral passed there is rejected at once.
                            if (IsTechnologyObjectOrPeripherie(varNode))
                            {
                                semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BLC_PLL_004349, varNode, sclSymPa,
                                    ((ISCLNode)sclSymPa).DeepText);
                                return false;
                            }
                        }

                        // source is not always an ident!
                        secondVarNode = ((varNode as ISCLBaseNode).SI == (SCL_SYNTAXINFOTYPE)SCL_EXTENDED_SYNTAXINFOTYPE.ConstIni
                                         ? varNode.LastChild
                                         : TreeTraveller.GetInstance.GetIdentNode(varNode, semanticManager.LegacyIdentInfoTypeTranslator));

                        // Covers both branches above: the last child of a ConstIni node, or the
                        // resolved ident.
                        if (secondVarNode == null)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_00031, varNode);
                            return false;
                        }

                        // get the type of the second operator
                        condTypeClass = secondVarNode.Symbol.TypeInfo.Type.TypeClass;
                    }
                }
            }


            // Both roles must have been found. A call that supplies only one of them, or neither,
            // is rejected here against the call node itself.
            if (firstVarNode == null || secondVarNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_00031, currentNode);
                return false;
            }

            ISplType spltypeFirstVarNode = firstVarNode.Symbol.TypeInfo.Type;
            // Only array types can have a dynamic dimension. Every other type counts as static.
            bool isDynamic = (spltypeFirstVarNode is ISplArrayType) ? ((ISplArrayType)spltypeFirstVarNode).HasDynamicDimension : false;
            ISplType varNodeType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(firstVarNode.Symbol);
            // Passes a Bool array with fixed bounds, or a user-defined struct. For example,
            // Array[0..7] of Int, Array[*] of Bool or a plain Int is rejected.
            if ((varNodeType.TypeClass == TypeClass.Array
                && (!(semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(firstVarNode.Symbol).TypeClass == TypeClass.Bool)
                    || isDynamic))
                || (varNodeType.TypeClass != TypeClass.Array && varNodeType.TypeClass != TypeClass.UserDefinedStruct))
            {
                // For a dynamic array the message names the array type itself. Otherwise it names
                // the element type.
                if (isDynamic)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BLC_PLL_004529, firstVarNode, string.Empty, spltypeFirstVarNode.Name);
                }
                else
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BLC_PLL_004529, firstVarNode, string.Empty, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(firstVarNode.Symbol).Name);
                }

                return false;
            }

            // The source size is computed before the fit check so that a BLC_PLL_005193 error from
            // that check can quote it.
            sizeOfFirstNode = CalculateSizeOfFirstNode(semanticManager, secondVarNode, sizeOfFirstNode);

            // The fit check takes the target symbol, the conditions and section taken from the
            // target parameter, the InVar section constant and the source type class.
            if (!semanticManager.IdentCache.SyntaxCheckHelper
                .FitsToOnlyArrayElements(firstVarNode.Symbol, conditions, sec, (int)DeclarationSection.InVar, out errorInfo, condTypeClass))
            {
                // The return value is ignored. If HelpId does not parse, id keeps the enum's
                // default value and falls to the default case.
                Enum.TryParse<BlockLogicError>(errorInfo.HelpId, out BlockLogicError id);

                object[] parameters = null;

                switch (id)
                {
                    case BlockLogicError.BLC_PLL_004529:
                        // For a struct target, the message reports the type class of its first
                        // static member. Without members, it reports the element type class.
                        ISymbol[] structMembers = firstVarNode.Symbol.StructuralInfo.GetStaticMembers();
                        if (structMembers != null && structMembers.Length > 0)
                        {
                            parameters = new object[] { string.Empty, semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(structMembers[0]).TypeClass };
                        }
                        else
                        {
                            parameters = new object[] { string.Empty, semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(firstVarNode.Symbol).TypeClass };
                        }
                        break;

                    case BlockLogicError.BLC_PLL_005193:
                        parameters = new object[] { string.Empty, sizeOfFirstNode.ToString() };
                        break;
                    // Any other error id is reported with null parameters.
                    default:
                        break;
                }

                semanticManager.ErrorHandler.ReportSemanticError(id, firstVarNode, parameters);
                return false;
            }

            // The target count uses the array bound span or the number of struct members. It is
            // compared with the source size computed above.
            sizeOfSecondNode = CalculateSizeOfSecondNode(firstVarNode, sizeOfSecondNode);

            // The mismatch message quotes the source size only.
            if (sizeOfFirstNode != sizeOfSecondNode)
            {
                string sizeOfFirst = sizeOfFirstNode.ToString();
                semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BLC_PLL_005193, firstVarNode, string.Empty, sizeOfFirst);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the element count of a one-dimensional array, or the static member count of a
        /// struct-like type. Arrays with several dimensions and all other types return the
        /// passed-in value unchanged, which is 0 at the only call site.
        /// </summary>
        private int CalculateSizeOfSecondNode(ISCLNode secondVarNode, int sizeOfSecondNode)
        {
            ISplArrayType arrayType = secondVarNode.Symbol.TypeInfo.Type as ISplArrayType;
            if (arrayType != null)
            {
                if (arrayType.Dimensions.Length == 1)
                {
                    // Bounds are inclusive. For example, Array[1..16] gives 16 - 1 + 1 = 16.
                    sizeOfSecondNode = arrayType.Dimensions[0].UpperBound - arrayType.Dimensions[0].LowerBound + 1;
                }
            }
            else
            {
                TypeClass typeClass = secondVarNode.Symbol.TypeInfo.Type.TypeClass;
                // Besides UserDefinedStruct, two further type classes given by number are counted
                // member by member.
                if (typeClass == TypeClass.UserDefinedStruct
                    || typeClass == (TypeClass)37
                    || typeClass == (TypeClass)39)
                {
                    // A null member array leaves the passed-in value.
                    ISymbol[] structMembers = secondVarNode.Symbol.StructuralInfo.GetStaticMembers();
                    if (structMembers != null)
                    {
                        sizeOfSecondNode = structMembers.Length;
                    }
                }
            }

            return sizeOfSecondNode;
        }

        /// <summary>
        /// Called with the source operand. A BitAddress type is replaced by its element type before
        /// the type node is looked up. A one-dimensional array gives its inclusive bound span; any
        /// other type gives the type node's Size.
        /// </summary>
        private int CalculateSizeOfFirstNode(ISemanticManager semanticManager, ISCLNode firstVarNode, int sizeOfFirstNode)
        {
            ISplType varNodeType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(firstVarNode.Symbol);
            SclTypeNode typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(
                SclTypes.BitAddress.Equals(varNodeType)
                    ? semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(firstVarNode.Symbol)
                    : varNodeType);

            // The array branch needs both conditions: the resolved type node is an array, and the
            // declared type has exactly one dimension.
            if (typeNode.SplType.TypeClass == TypeClass.Array
                && ((ISplArrayType)firstVarNode.Symbol.TypeInfo.Type)?.Dimensions.Length == 1)
            {
                ISplArrayType arrayType = (ISplArrayType)firstVarNode.Symbol.TypeInfo.Type;
                // For example, Array[0..7] of Bool gives 7 - 0 + 1 = 8.
                sizeOfFirstNode = arrayType.Dimensions[0].UpperBound - arrayType.Dimensions[0].LowerBound + 1;
            }
            else
            {
                // A multi-dimensional array, a scalar or a constant falls back to the type
                // system's Size, narrowed to int.
                sizeOfFirstNode = (int)typeNode.Size;
            }

            return sizeOfFirstNode;
        }
    }
}
