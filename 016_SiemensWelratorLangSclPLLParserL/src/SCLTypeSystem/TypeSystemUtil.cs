/*
 * Groups stateless type-compatibility rules. It checks whether a source type or assignment kind
 * may convert implicitly to the targets named in each method, whether a symbolic constant fits an
 * ANY target, and which type categories take a bit-number constant or count as date types. It also
 * orders candidate type lists. One instance is built by the static constructor and reached through
 * GetInstance. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    class TypeSystemUtil
    {
        private static readonly TypeSystemUtil m_Instance;
        static TypeSystemUtil()
        {
            m_Instance = new TypeSystemUtil();
        }
        private TypeSystemUtil()
        {
        }

        public static TypeSystemUtil GetInstance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Starts as true and flips to false only when the source TypeClass is ANY, Timer or
        /// Remote, so a POINTER source, for example, yields true.
        /// </summary>
        public bool IsSourceTypeImplicitlyConvertableToAny(ISplType sourceType)
        {
            bool isSourceTypeImplicitlyConvertableToAny = true;
            TypeClass typeClass = sourceType.TypeClass;
            switch (typeClass)
            {
                case TypeClass.ANY:
                case TypeClass.Timer:
                case TypeClass.Remote:
                    isSourceTypeImplicitlyConvertableToAny = false;
                    break;
            }

            return isSourceTypeImplicitlyConvertableToAny;
        }

        /// <summary>
        /// A value that is not a symbolic constant is always accepted, whatever sourceType is. A
        /// symbolic constant is accepted only for the seven DataTypes listed, so a REAL constant
        /// returns true and any unlisted DataType returns false.
        /// </summary>
        public bool IsSymbolicConstantValidToAny(DataType sourceType, SCL_SYNTAXINFOTYPE siType)
        {
            bool bIsSymbolicConstantValidToAny = false;
            if(UtilityClass.GetInstance.IsSymbolicConstant(siType))
            {
                switch(sourceType)
                {
                    case DataType.BYTE:
                    case DataType.DINT:
                    case DataType.DWORD:
                    case DataType.INT:
                    case DataType.REAL:
                    case DataType.UDINT:
                    case DataType.WORD:
                        bIsSymbolicConstantValidToAny = true;
                        break;
                }
            }else
            {
                bIsSymbolicConstantValidToAny = true;
            }

            return bIsSymbolicConstantValidToAny;
        }

        /// <summary>
        /// The result depends only on the assignment kind: Direct gives false, and any other
        /// AssignmentType gives true.
        /// </summary>
        public bool IsSourceTypeImplicitlyConvertableToPointer(Constructs.DataTypes.AssignmentType assignmentType)
        {
            bool isSourceTypeImplicitlyConvertableToAny = false ;
            if(assignmentType == Constructs.DataTypes.AssignmentType.Direct)
            {
                isSourceTypeImplicitlyConvertableToAny = false;
            }else
            {
                isSourceTypeImplicitlyConvertableToAny = true;
            }
            
            return isSourceTypeImplicitlyConvertableToAny;
        }

        /// <summary>
        /// Only a Direct assignment whose source TypeClass is ANY is rejected. A non-Direct
        /// assignment is accepted without reading sourceType at all.
        /// </summary>
        public bool IsSourceTypeImplicitlyConvertableToVariant(ISplType sourceType, Constructs.DataTypes.AssignmentType assignmentType)
        {
            bool isSourceTypeImplicitlyConvertableToAny = true;
            if(assignmentType == Constructs.DataTypes.AssignmentType.Direct)
            {
                TypeClass typeClass = sourceType.TypeClass;
                if (typeClass == TypeClass.ANY)
                {
                    isSourceTypeImplicitlyConvertableToAny = false;
                }
            }else
            {
                isSourceTypeImplicitlyConvertableToAny = true;
            }

            return isSourceTypeImplicitlyConvertableToAny;
        }

        /// <summary>
        /// Direct is always rejected, and a non-Direct assignment is accepted only when the source
        /// TypeClass is POINTER.
        /// </summary>
        public bool IsSourceTypeImplicitlyConvertableToVariantRef(ISplType sourceType, Constructs.DataTypes.AssignmentType assignmentType)
        {
            bool isSourceTypeImplicitlyConvertableToAny = true;
            if(assignmentType == Constructs.DataTypes.AssignmentType.Direct)
            {
                isSourceTypeImplicitlyConvertableToAny = false;
            }else
            {
                if (sourceType.TypeClass != TypeClass.POINTER)
                {
                    isSourceTypeImplicitlyConvertableToAny = false;
                }
            }

            return isSourceTypeImplicitlyConvertableToAny;
        }

        /// <summary>
        /// Accepts only ANY, P_ANY or DB_ANY sources, so a Remote source returns false.
        /// </summary>
        public bool IsSourceTypeImplicitlyConvertableToRemote(ISplType sourceType)
        {
            bool isSourceTypeImplicitlyConvertableToRemote = false;
            if (sourceType.TypeClass == TypeClass.ANY ||
                sourceType.TypeClass == TypeClass.P_ANY ||
                sourceType.TypeClass == TypeClass.DB_ANY)
            {
                isSourceTypeImplicitlyConvertableToRemote = true;
            }

            return isSourceTypeImplicitlyConvertableToRemote;
        }

        /// <summary>
        /// Each test treats TypeCategories as flags and requires every bit of the named category to
        /// be set, not just an overlap. A category holding only part of a composite flag's bits
        /// fails that test.
        /// </summary>
        public bool IsValidTypeForBitNumConstant(SclTypeNode leftTypeNode)
        {
            bool isValidTypeForBitNumConstant = false;

            if ((leftTypeNode.TypeCategory & TypeCategories.AnyMagnitude) ==  TypeCategories.AnyMagnitude ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit ||
                (leftTypeNode.TypeCategory & TypeCategories.AnyParameter) == TypeCategories.AnyParameter)
            {
                isValidTypeForBitNumConstant = true;
            }

            return isValidTypeForBitNumConstant;
        }

        /// <summary>
        /// Uses the same all-bits test: the node counts as special only if its category contains
        /// every AnyDate bit.
        /// </summary>
        public bool IsSpecialType(SclTypeNode typeNode)
        {
            if ((typeNode.TypeCategory & TypeCategories.AnyDate) == TypeCategories.AnyDate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sorts the given list in place in ascending ConversionRank and returns that same list.
        /// List.Sort is unstable, so entries with equal ranks may end up in any order.
        /// </summary>
        internal List<SclTypeNode> SortTypesBasedOnConversionRank(List<SclTypeNode> typesList)
        {
            typesList.Sort((list1, list2) => list1.ConversionRank.CompareTo(list2.ConversionRank));

            return typesList;
        }

        /// <summary>
        /// The comparer swaps its operands, which gives descending Size: sizes 1, 4, 2 become 4, 2,
        /// 1, also sorted in place.
        /// </summary>
        internal List<SclTypeNode> SortTypesBasedOnSize(List<SclTypeNode> typesList)
        {
            typesList.Sort((list1, list2) => list2.Size.CompareTo(list1.Size));

            return typesList;
        }
    }
}
