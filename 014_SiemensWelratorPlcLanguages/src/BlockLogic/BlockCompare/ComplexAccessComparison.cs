/*
 * Compares two complex storage accesses, either symbolically by the names along their access path
 * or absolutely by section, top type, the index identifiers of the path, access modifier and the
 * offsets that matter for each kind of access. The absolute kinds are local stack, function
 * parameters and their fields, temporaries, global data blocks, and function block parameters and
 * statics. The absolute check runs its validators as one short-circuit chain, so the first failure
 * stops the rest and marks both comparers with a detail type conflict. An option collection given
 * at construction relaxes single rules, and only the presence of a key counts, never its value.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Platform.DOLExternal.ComplexData.ModelLayout;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler;
using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler.Util.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class ComplexAccessComparison : OperandComparison
    {
		/// <summary>
		/// Each key is looked up and tested only for null, and no lookup checks the collection
		/// itself, so a collection must be supplied.
		/// </summary>
		private readonly NameObjectCollection m_ComparisonOptions = null;

        internal IWelratorStorage ComplexAccess
        {
            get { return Ident as IWelratorStorage; }
        }

        public ComplexAccessComparison(IIdent ident, NameObjectCollection comparisonOptions)
            :
                base(ident)
        {
			m_ComparisonOptions = comparisonOptions;
        }

        public override bool VerifyAbsolute(IIdentComparer compareTo)
        {
            bool retVal = false;
            ComplexAccessComparison toCompareWith = compareTo as ComplexAccessComparison;
            if (toCompareWith != null && base.VerifyAbsolute(compareTo))
            {
                // The order matters only for which checks run: once one returns false, the later
                // validators are not evaluated.
                retVal = ValidateComplexAccess(toCompareWith) && ValidateLocalAddress(toCompareWith) &&
                         ValidateFCParaAccess(toCompareWith) && ValidateFCFieldAccess(toCompareWith) &&
                         ValidateTempAccess(toCompareWith) && ValidateGlobalAccess(toCompareWith) &&
                         ValidateFBParaStatAccess(toCompareWith) && ValidateFBFieldAccess(toCompareWith);
                if (!retVal)
                {
                    ConflictType = toCompareWith.ConflictType = IdentReporter.ConflictType.OperandDetailTypeDifferent;
                }
            }
            else
            {
                ConflictType = IdentReporter.ConflictType.OperandUnknown;
            }
            return retVal;
        }

        public override bool VerifySymbol(IIdentComparer compareTo)
        {
            bool retVal = false;
            ComplexAccessComparison toCompareWith = compareTo as ComplexAccessComparison;
            if (toCompareWith != null && base.VerifySymbol(compareTo))
            {
                retVal = ValidateComplexAccessSymbolically(toCompareWith);
                if (!retVal)
                {
                    ConflictType = toCompareWith.ConflictType = IdentReporter.ConflictType.OperandTypeDifferent;
                }
            }
            else
            {
                ConflictType = IdentReporter.ConflictType.OperandUnknown;
            }
            return retVal;
        }

        private bool ValidateComplexAccess(ComplexAccessComparison rhs)
        {
            return ComplexAccess.Section == rhs.ComplexAccess.Section &&
                   ValidateTopType(rhs) &&
                   ValidateAccessObjectsAbsolutely(rhs) &&
                   ValidateAccessModifiers(rhs);
        }

        private bool ValidateTopType(ComplexAccessComparison rhs)
        {
			// With this option present, UDT and STRUCT count as the same top type in either
			// direction; UDT against STRUCT returns true, while UDT against INT falls through to
			// the exact comparison and fails.
			if (m_ComparisonOptions["CheckUDTStructEqual"] != null)
			{
                if(ComplexAccess.TopType == TypeClass.UDT || ComplexAccess.TopType == TypeClass.STRUCT)
			    {
						if(rhs.ComplexAccess.TopType == TypeClass.UDT || rhs.ComplexAccess.TopType == TypeClass.STRUCT)
						{
							return true;
						}
				}
			}
			
            return ComplexAccess.TopType == rhs.ComplexAccess.TopType;
        }

        private bool ValidateComplexAccessSymbolically(ComplexAccessComparison rhs)
        {
            return ValidateAccessObjectsSymbolically(rhs);
        }

        private bool ValidateAccessModifiers(ComplexAccessComparison rhs)
        {
			// The presence of this key skips the comparison entirely, so accesses with different
			// modifiers pass.
			if (m_ComparisonOptions["CheckAccessModifiers"] != null)
			{
				return true; 
			}
			
			return ComplexAccess.AccessModifier == rhs.ComplexAccess.AccessModifier;
        }

        private bool ValidateAccessObjectsAbsolutely(ComplexAccessComparison rhs)
        {            
            int markLength;
            // Two null path arrays pass with a length of 0, so the loop below does nothing and
            // only the display string check can fail.
            bool isEqual = ValidateArrayLength(ComplexAccess.BaseAccessObjects, rhs.ComplexAccess.BaseAccessObjects,
                                               out markLength);
			
			bool checkUDEquality = m_ComparisonOptions["CheckUDTStructEqual"] != null;  
			
			if(isEqual && checkUDEquality)
			{
				// When UDT and STRUCT are treated as equal, the absolute display strings must
				// still match exactly before any indices are examined.
				if(!ComplexAccess.AbsDispString.Equals(rhs.ComplexAccess.AbsDispString))
				{
					isEqual = false;
				}
			}
			
			if(!isEqual)
			{
				return false;
			}
			
            for (int i = 0; isEqual && i < markLength; i++)
            {
                int indexLength;
				// The index lists of each path element must agree in nullness and length; a null
				// list on both sides passes with nothing to compare.
				isEqual = ValidateArrayLength(ComplexAccess.BaseAccessObjects[i].RefIdIndices, rhs.ComplexAccess.BaseAccessObjects[i].RefIdIndices, out indexLength);
				if(isEqual)
				{
	                for (int j = 0; isEqual && j < indexLength; j++)
	                {
	                    // Equal index identifiers pass at once; only differing ids lead to the
	                    // deeper checks below, which compare what the ids stand for.
	                    if (ComplexAccess.BaseAccessObjects[i].RefIdIndices[j] != rhs.ComplexAccess.BaseAccessObjects[i].RefIdIndices[j])
	                    {
							// With the option set, element bit sizes replace the comparison of
							// type id and type class.
							if(checkUDEquality)
							{
								if (!ComplexAccess.BaseAccessObjects[i].ElementBitSize.Equals(rhs.ComplexAccess.BaseAccessObjects[i].ElementBitSize))
								{
									isEqual = false;
								}
							}
							else
							{
		                        ISplSwType lhsType = ComplexAccess.BaseAccessObjects[i].Type;
		                        ISplSwType rhsType = rhs.ComplexAccess.BaseAccessObjects[i].Type;
		                        if (!lhsType.Rid.Equals(rhsType.Rid) || 
		                            !lhsType.TypeClass.Equals(rhsType.TypeClass))
		                        {
		                            isEqual = false;
		                        }
							}


                            // Each id is resolved through its own side's IdentManager. A constant
                            // gives its value string, an interface access gives its display text,
                            // and any other kind gives an empty string, so two such other
                            // identifiers always match here. Example: two different ids that both
                            // refer to the constant 3 give "3" and "3" and keep the result equal.
                            IIdent lhsIdent = ComplexAccess.IdentManager.Get(ComplexAccess.BaseAccessObjects[i].RefIdIndices[j]);
                            string lhsStr = string.Empty;
                            IConstant lhsConstant = lhsIdent as IConstant;
                            if (lhsConstant != null)
                            {
                                lhsStr = lhsConstant.ConstantValue.ValueString;
                            }
                            else if (lhsIdent is IInterfaceAccess)
                            {
                                lhsStr = lhsIdent.Display();
                            }

                            IIdent rhsIdent =rhs.ComplexAccess.IdentManager.Get(rhs.ComplexAccess.BaseAccessObjects[i].RefIdIndices[j]);
                            string rhsStr = string.Empty;
                            IConstant rhsConstant = rhsIdent as IConstant;
                            if (rhsConstant != null)
                            {
                                rhsStr = rhsConstant.ConstantValue.ValueString;
                            }
                            else if (rhsIdent is IInterfaceAccess)
                            {
                                rhsStr = rhsIdent.Display();
                            }
                            
							// This comparison can only turn the result false; it never undoes an
							// earlier mismatch in the type or bit size checks.
							if(!lhsStr.Equals(rhsStr))
							{
								isEqual = false;
							}
                        }
	                }
				}
            }
            return isEqual;
            
        }

        private bool ValidateAccessObjectsSymbolically(ComplexAccessComparison rhs)
        {
            int markLength;
            bool isEqual = ValidateArrayLength(ComplexAccess.BaseAccessObjects, rhs.ComplexAccess.BaseAccessObjects,
                                               out markLength);
            if (isEqual)
            {
                for (int i = 0; isEqual && i < markLength; i++)
                {
                    // Only the names at each position are compared; types, indices and offsets
                    // play no part in the symbolic mode.
                    if (ComplexAccess.BaseAccessObjects[i].Name != rhs.ComplexAccess.BaseAccessObjects[i].Name)
                    {
                        isEqual = false;
                    }
                }
            }
            return isEqual;
        }

        private static bool ValidateArrayLength<T>(T[] lhs, T[] rhs, out int length)
        {
            // True when both arrays are null or both are not null; one null and one set array
            // fails before lengths are read.
            bool isEqual = ((null != lhs && null != rhs) || (null == lhs && null == rhs));
            length = 0;
            if (isEqual && null != lhs)
            {
                isEqual = lhs.Length == rhs.Length;
                if (isEqual)
                {
                    length = lhs.Length;
                }
            }
            return isEqual;
        }

        private bool ValidateLocalAddress(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            IAddress lhs = Ident as IAddress;
            IAddress other = rhs.Ident as IAddress;
            // Applies only when both sides are addresses whose pointer destination lies in the
            // stack frame and both have storage; in every other case the check passes.
            if (null != lhs && OperandScope.IN_STACKFRAME == lhs.GetScopeOfPointerDestination() &&
                null != other && OperandScope.IN_STACKFRAME == other.GetScopeOfPointerDestination() &&
                null != lhs.GetWelratorStorage() && null != other.GetWelratorStorage())
            {
                IAddress other_conv_to_address = (IAddress) rhs.Ident;
                // The absolute offsets within the stack frame must be equal.
                retVal = lhs.GetWelratorStorage().AbsOffset == other_conv_to_address.GetWelratorStorage().AbsOffset;
            }
            return retVal;
        }

        private bool ValidateFCParaAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            if(null != ComplexAccess && (ComplexAccess as IInterfaceAccess).IsFCParaAccess())
            {
                IInterfaceAccess lhs = ComplexAccess as IInterfaceAccess;
                if(null != lhs)
                {
                    IInterfaceAccess other = rhs.ComplexAccess as IInterfaceAccess;
                    // With IgnoreLocalOffsets present, or when the other side is not an interface
                    // access, the parameter numbers are not compared and the check passes.
                    if (null != other && null == m_ComparisonOptions["IgnoreLocalOffsets"])
                    {
                        retVal = lhs.ParaNum == other.ParaNum;
                    }
                
                }
            }
            return retVal;
        }

        private bool ValidateFCFieldAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            // More than one path element means the access reaches below the parameter itself.
            // Relative offsets must then match even when IgnoreLocalOffsets is present, and a
            // right side that is not an interface access fails here, which is not the case in the
            // parameter check above.
            if(null != ComplexAccess && (ComplexAccess as IInterfaceAccess).IsFCParaAccess() && ComplexAccess.BaseAccessObjects.Length > 1)
            {
                IInterfaceAccess lhs = ComplexAccess as IInterfaceAccess;
                if(null != lhs)
                {
                    IInterfaceAccess other = rhs.ComplexAccess as IInterfaceAccess;
                    retVal = null != other && lhs.RelOffset == other.RelOffset;
                    
                }
            }
            return retVal;
        }

        private bool ValidateTempAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            if(null != ComplexAccess && IdentInfo.IsTempAccess(ComplexAccess))
            {
                IInterfaceAccess lhs = ComplexAccess as IInterfaceAccess;
                if(null != lhs)
                {
                    IInterfaceAccess other = rhs.ComplexAccess as IInterfaceAccess;
                    // Offsets are compared only when the right side is also a temporary access;
                    // otherwise, or under IgnoreLocalOffsets, the check passes.
                    if(null != other && IdentInfo.IsTempAccess(rhs.ComplexAccess) && null == m_ComparisonOptions["IgnoreLocalOffsets"])
                    {
                        retVal = lhs.AbsOffset == other.AbsOffset;
                    }
                }
            }
            return retVal;
        }

        private bool ValidateGlobalAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
			// A left global access requires a right global access with the same data block number,
			// area and bit size, and the same absolute offset unless IgnoreGlobalAccessOffsets is
			// present. A left side that is not global passes even when the right side is global.
			IGlobalAccess lhs = ComplexAccess as IGlobalAccess;
            if(null != lhs)
            {
                IGlobalAccess other = rhs.ComplexAccess as IGlobalAccess;
				retVal = null != other && lhs.DBNumber == other.DBNumber && lhs.AccessedArea == other.AccessedArea && lhs.BitSize == other.BitSize;
            	if(retVal && null == m_ComparisonOptions["IgnoreGlobalAccessOffsets"])
				{
					retVal = lhs.AbsOffset == other.AbsOffset;
				}
            }
            return retVal;
        }

        private bool ValidateFBParaStatAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            if(null != ComplexAccess && (ComplexAccess as IInterfaceAccess).IsFBParaStatAccess())
            {
                IInterfaceAccess lhs = ComplexAccess as IInterfaceAccess;
                if(null != lhs)
                {
                    IInterfaceAccess other = rhs.ComplexAccess as IInterfaceAccess;
                    // Absolute offsets are compared only when both sides are function block
                    // parameter or static accesses and offsets are not ignored.
                    if (null != other && other.IsFBParaStatAccess() && null == m_ComparisonOptions["IgnoreLocalOffsets"])
                    {
                        retVal = lhs.AbsOffset == other.AbsOffset;
                    }
                
                }
            }
            return retVal;
        }

        private bool ValidateFBFieldAccess(ComplexAccessComparison rhs)
        {
            bool retVal = true;
            // As with function fields, a path longer than one element requires equal relative
            // offsets, whatever the options say.
            if(null != ComplexAccess && (ComplexAccess as IInterfaceAccess).IsFBParaStatAccess() && ComplexAccess.BaseAccessObjects.Length > 1)
            {
                IInterfaceAccess lhs = ComplexAccess as IInterfaceAccess;
                if(null != lhs)
                {
                    IInterfaceAccess other = rhs.ComplexAccess as IInterfaceAccess;
                    retVal = null != other && lhs.RelOffset == other.RelOffset;
                    
                }
            }
            return retVal;
        }
    }
}
