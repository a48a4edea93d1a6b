using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Access Expression Type
    /// Ex : Target type of '#param1' variable is 'Ref(UDT1)'
    /// </summary>
    internal class Reference : BaseTypes
    {
        /// <summary>
        /// A right operand with this syntax info is rejected outright, before any symbol lookup.
        /// </summary>
        private const SCL_SYNTAXINFOTYPE RejectedRightOperandSyntaxInfo = (SCL_SYNTAXINFOTYPE)54;
        /// <summary>
        /// Element type class checked alongside Struct in CompareArrays; arrays of such elements
        /// are refused.
        /// </summary>
        private const TypeClass AnyElementTypeClass = (TypeClass)255;

        /// <summary>
        /// Any mismatch is reported through ReportError here. The returned value is true on both
        /// paths.
        /// </summary>
        public override bool IsValid()
        {
            // data type object of right variable
            if (!IsValidReferenceAssignment(LeftNode, RightExpression))
            {
                ReportError();
            }
            return true;
        }   

         /// <summary>
         /// Validates the assignment between the variable and reference datatypes.
         /// </summary>
         /// <param name="leftValueExpr">The left value expr.</param>
         /// <param name="rightValueExpr">The right value expr.</param>
         /// <returns></returns>
        private bool IsValidReferenceAssignment(ISCLNode leftValueExpr, ISCLExpression rightValueExpr)
        {
            bool isValidReferenceAssignment = true;

            // The left and right expression types must share a type class before their referenced
            // types are compared.
            if (LeftTypeNode.SplType.TypeClass != rightValueExpr.SplType.TypeClass)
            {
                return false;
            }
            if (rightValueExpr.SI == RejectedRightOperandSyntaxInfo)
            {
                return false;
            }

            // For LeftNode we can always get Identifier node. For irght node getting the ident node failing in
            // few cases. Hence a hack added. For other right operands Lang server is not able to provide the
            // IdentInfoType since it support LegacyIdentInfoType. Once we are able to provide the new IdentInfoType
            // semantics for each type of operand we can avoid this hack code.
            var leftOperandIdentNode = leftValueExpr as SCLSymPa ??
                                       TreeTraveller.GetInstance.GetIdentNode(leftValueExpr,
                                           SemanticManager.LegacyIdentInfoTypeTranslator);
            // The left operand's symbol is cast to a reference type without a check. Its
            // referenced type drives every comparison below.
            ISplType leftOperandReferenceType = ((ISplReferenceType)leftOperandIdentNode.Symbol.TypeInfo.Type).ReferencedType;
            TypeClass leftOperandReferenceTypeClass = leftOperandReferenceType.TypeClass;

            // Get the type informatin about the right expression.
            var rightOperandIdentNode = TreeTraveller.GetInstance.GetIdentNode(rightValueExpr, SemanticManager.LegacyIdentInfoTypeTranslator);
            // A null here means the right operand has no resolvable symbol type.
            var rightOperandSplType = rightOperandIdentNode?.Symbol.TypeInfo.Type;
            // Without a symbol type, the right side is accepted only as a parameter assignment
            // containing a null constant.
            if (rightOperandSplType == null)
            {
                // appears to be a ref assignment to a variable
                return AssignmentType == AssignmentType.ParameterAssignment && UtilityClass.GetInstance.IsNullConstantPresent(rightValueExpr);
            }
            ISplType rightOperandReferenceType;
            // Unwraps the right side to the type it designates. A reference yields its target, a
            // function yields the target of its reference return value, and anything else is taken
            // as is.
            if (rightOperandSplType.TypeClass == TypeClass.Reference)
            {
                rightOperandReferenceType = ((ISplReferenceType)rightOperandSplType).ReferencedType;
            }
            else if (rightOperandSplType.TypeClass == TypeClass.BlockFc)
            {
                var funcRefType = rightOperandIdentNode.Symbol.StructuralInfo.ReturnParameter?.TypeInfo
                    .Type as ISplReferenceType;
                if (funcRefType != null)
                {
                    rightOperandReferenceType = funcRefType.ReferencedType;
                }
                else
                {
                    // A function whose return value is not a reference cannot be assigned to a
                    // reference.
                    return false;
                }
            }
            else
            {
                rightOperandReferenceType = rightOperandSplType;
            }

            TypeClass rightOperandReferencedTypeClass = rightOperandReferenceType.TypeClass;

            // User and system data types are matched by RID rather than by type class.
            if (UtilityClass.GetInstance.IsUdtType(leftOperandReferenceTypeClass, rightOperandReferencedTypeClass) ||
                UtilityClass.GetInstance.IsSdtType(leftOperandReferenceTypeClass, rightOperandReferencedTypeClass))
            {
                return CheckIfRidIsSameForUdtOrSdt(leftOperandReferenceType, rightOperandReferenceType);
            }
            if (leftOperandReferenceTypeClass != rightOperandReferencedTypeClass)
            {
                // Differing classes are tolerated only when the right side is a data block whose
                // own or instance type matches the left.
                if (rightOperandReferencedTypeClass == TypeClass.BlockDb)
                {
                    if (CheckForGlobalDBs(leftOperandReferenceType, rightOperandIdentNode.Symbol, rightOperandReferenceType))
                    {
                        return isValidReferenceAssignment = true;
                    }
                }
                return false;
            }
            // since already confirmed that both the reference types are same, need to compare if they are arrays.
            if (leftOperandReferenceTypeClass == TypeClass.Array && rightOperandReferencedTypeClass == TypeClass.Array)
            {
                // Receives the unwrapped right symbol type. CompareArrays dereferences it again if
                // it is a reference.
                isValidReferenceAssignment = CompareArrays(leftOperandReferenceType, rightOperandReferenceType);
            }
            return isValidReferenceAssignment;
        }

        /// <summary>
        /// Checks whether the data block on the right side matches the referenced type of the left side.
        /// </summary>
        /// <param name="leftExprNodeReferencedType">The left expr node referenced type.</param>
        /// <param name="rightOperandSymbol">The right operand symbol.</param>
        /// <param name="rightOperandReferencedType">Type of the right operand referenced.</param>
        /// <returns></returns>
        bool CheckForGlobalDBs(ISplType leftExprNodeReferencedType, ISymbol rightOperandSymbol, ISplType rightOperandReferencedType)
        {
            // typeclass of the symbol or class of the symbol underlying type if the DB is instance DB.
            TypeClass rightOperandSymbolOrInstanceDBTypeClass;

            // if the given node is an Instance DB then we need to get the underlying type class.
            // this check is needed to resolve cases where the underlying UDT is of type SSC.
            var rightOperandTypeAsInstanceType = rightOperandSymbol.TypeInfo.Type as ISclInstanceType;
            // For an instance data block, the type it is an instance of replaces the referenced
            // type. This makes the RID comparison use that type.
            if (rightOperandTypeAsInstanceType?.InstanceOf != null)
            {
                rightOperandReferencedType = rightOperandTypeAsInstanceType.InstanceOf;
                rightOperandSymbolOrInstanceDBTypeClass = rightOperandTypeAsInstanceType.InstanceOf.TypeClass;
            }
            else
            {
                rightOperandSymbolOrInstanceDBTypeClass = rightOperandSymbol.TypeInfo.Type.TypeClass;
            }

            // Check if the referenced type is same as the left operand type (e.x : Both are data block)
            // If both are DB then check for any given DB case
            // Or : If both (left and right) referenced (Instance DB) type is UDT or SDT then check for UDT or SDT comparison (based on RID).
            if (leftExprNodeReferencedType.TypeClass == rightOperandSymbolOrInstanceDBTypeClass ||
                (UtilityClass.GetInstance.IsUdtType(leftExprNodeReferencedType.TypeClass, rightOperandSymbolOrInstanceDBTypeClass) ||
                UtilityClass.GetInstance.IsSdtType(leftExprNodeReferencedType.TypeClass, rightOperandSymbolOrInstanceDBTypeClass)) &&
                CheckIfRidIsSameForUdtOrSdt(leftExprNodeReferencedType, rightOperandReferencedType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if rid is same for udt or sdt.
        /// </summary>
        /// <param name="leftExprNodeReferencedType">The left expr node referenced type.</param>
        /// <param name="rightOperandReferencedType">Type of the right operand referenced.</param>
        /// <returns></returns>
        private bool CheckIfRidIsSameForUdtOrSdt(ISplType leftExprNodeReferencedType, ISplType rightOperandReferencedType)
        {
            // Both sides must be software types carrying a RID. If either is not, the result is
            // false.
            ISplSwType leftTypeSwTypeType = leftExprNodeReferencedType as ISplSwType;
            ISplSwType rightTypeSwTypeType = rightOperandReferencedType as ISplSwType;
            if (leftTypeSwTypeType != null && rightTypeSwTypeType != null)
            {
                uint rid = leftTypeSwTypeType.Rid;
                uint otherRid = rightTypeSwTypeType.Rid;

                //Check for the RIDs
                if (rid == otherRid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the arrays.
        /// </summary>
        /// <returns></returns>
        private bool CompareArrays(ISplType leftExprNodeType, ISplType rightOperandType)
        {
            var leftExprArrayType = leftExprNodeType as ISplArrayType;
            if (rightOperandType.TypeClass == TypeClass.Reference)
            {
                rightOperandType = ((ISplReferenceType)rightOperandType).ReferencedType;
            }
            var rightOperandArrayType = rightOperandType as ISplArrayType;
            var leftValueElementType = leftExprArrayType?.ElementType;
            var rightValueElementType = rightOperandArrayType?.ElementType;


            // Array targets whose element type is Struct or the class above are refused before any
            // bounds comparison.
            if ((leftValueElementType != null && leftValueElementType.TypeClass == AnyElementTypeClass) || (leftValueElementType != null && leftValueElementType.TypeClass == TypeClass.Struct))
            {
                // reference to array of any/struct is not allowed
                return false;
            }
            return CompareArrayBounds(leftValueElementType, rightValueElementType, leftExprArrayType, rightOperandArrayType);
        }

        /// <summary>
        /// Compares the array bounds.
        /// </summary>
        /// <param name="leftValueElementType">Element type of the left array.</param>
        /// <param name="rightValueElementType">Element type of the right array.</param>
        /// <param name="leftExprArrayType">Type of the left value expr array.</param>
        /// <param name="rightOperandArrayType">Type of the right value expr array.</param>
        /// <returns></returns>
        private bool CompareArrayBounds(ISplType leftValueElementType, ISplType rightValueElementType, ISplArrayType leftExprArrayType, ISplArrayType rightOperandArrayType)
        {
            int pos = 0;
            bool isValidArrayAssignment = false;
            SplArrayDimension[] leftValueExprArrayTypeDimensions = leftExprArrayType?.Dimensions;
            SplArrayDimension[] rightValueExpreArrayTypeDimensions = rightOperandArrayType?.Dimensions;
            int leftValueExprArrayTypeDimensionLength = leftValueExprArrayTypeDimensions?.Length ?? 0;
            int rightValueExpreArrayTypeDimensionLength = rightValueExpreArrayTypeDimensions?.Length ?? 0;

            // Checking TypeClass and Rank first to skip any further workload.
            if (leftValueElementType?.TypeClass != rightValueElementType?.TypeClass ||
                leftValueExprArrayTypeDimensionLength != rightValueExpreArrayTypeDimensionLength)
                if (!UtilityClass.GetInstance.IsUdtType(leftValueElementType.TypeClass, rightValueElementType.TypeClass) && !UtilityClass.GetInstance.IsSdtType(leftValueElementType.TypeClass, rightValueElementType.TypeClass))
                {
                    return isValidArrayAssignment;
                }

            // Array with non dynamic dimensions
            if (!leftExprArrayType.HasDynamicDimension && !rightOperandArrayType.HasDynamicDimension)
            {
                isValidArrayAssignment = true;
                // Bounds must match dimension by dimension. For example, [1..10] against [0..9]
                // fails on the lower bound.
                for (int i = 0; i < leftValueExprArrayTypeDimensionLength; i++)
                {
                    if (rightValueExpreArrayTypeDimensions?.Length > pos && leftValueExprArrayTypeDimensions?.Length > i)
                    {
                        if ((leftValueExprArrayTypeDimensions[i].UpperBound != rightValueExpreArrayTypeDimensions[pos].UpperBound) || (leftValueExprArrayTypeDimensions[i].LowerBound != rightValueExpreArrayTypeDimensions[pos].LowerBound))
                        {
                            isValidArrayAssignment = false;
                            break;
                        }
                    }
                    pos++;
                }
                if (isValidArrayAssignment)
                {
                    // String element arrays must also agree on declared string length.
                    if ((leftValueElementType.TypeClass == TypeClass.String || leftValueElementType.TypeClass == TypeClass.WString))
                    {
                        isValidArrayAssignment = CheckForStringLength(leftExprArrayType, rightOperandArrayType);
                    }
                }
                // UDT/SDT element types must have the same RID even when bounds and lengths match.
                if (isValidArrayAssignment)
                {
                    //null check is already done above if this condition is executed
                    if (UtilityClass.GetInstance.IsUdtType(leftValueElementType.TypeClass, rightValueElementType.TypeClass) || UtilityClass.GetInstance.IsSdtType(leftValueElementType.TypeClass, rightValueElementType.TypeClass))
                    {
                        isValidArrayAssignment = CheckIfRidIsSameForUdtOrSdt(leftValueElementType, rightValueElementType);
                    }
                }
            }

            return isValidArrayAssignment;
        }

        /// <summary>
        /// Checks for string length.
        /// </summary>
        /// <param name="leftExprArrayType">The left expr array type.</param>
        /// <param name="rightOperandArrayType">Type of the right operand array.</param>
        /// <returns></returns>
        private bool CheckForStringLength(ISplType leftExprArrayType, ISplType rightOperandArrayType)
        {
            // Lengths are read through the helper, which accepts both a string type and an array
            // of strings.
            int leftLength = IecplTypeHelper.GetStringLengthOfStringOrArrayOfString(leftExprArrayType);
            int rightLength = IecplTypeHelper.GetStringLengthOfStringOrArrayOfString(rightOperandArrayType);
            if (leftLength != rightLength)
            {
                return false;
            }
            return true;
        }
    }
}
