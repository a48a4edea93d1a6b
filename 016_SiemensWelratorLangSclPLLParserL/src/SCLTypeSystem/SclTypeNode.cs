/*
 * Describes SCL types as value records: SclTypeName pairs a full name with an optional short name
 * and gives them value equality. SclTypeNode bundles such a name with the syntax-info kind,
 * category, platform type, size, numeric range, conversion rank, base type and three lists of
 * implicit conversion targets. Both are read-only through their properties once built, but the
 * list objects themselves stay mutable. Copies of a node share the same list instances, because
 * only the references are copied.
 */
using System;
using System.Runtime.CompilerServices;
using Siemens.Welrator.Lang.API.TypeSystem;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.API;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    public struct SclTypeName
    {
        /// <summary>
        /// With this constructor the short name stays null, so this name equals another only if
        /// that one also has a null short name.
        /// </summary>
        public SclTypeName(string pfullName)
        {
            m_FullName = pfullName;
            m_ShortName = null;
        }
        public SclTypeName(string pfullName, string pshortName)
        {
            m_FullName = pfullName;
            m_ShortName = pshortName;
        }
        public string FullTypeName
        {
            get
            {
                return m_FullName;
            }
        }
        public string ShortTypeName
        {
            get
            {
                return m_ShortName;
            }
        }
        /// <summary>
        /// Both strings are compared by value with ordinal string equality, and two null short
        /// names count as equal. Example: ("INT","I") and ("INT",null) are unequal because their
        /// short names differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is SclTypeName))
                return false;
            SclTypeName Point2 = (SclTypeName)obj;

            if (m_FullName != Point2.m_FullName) return false;
            if (m_ShortName != Point2.m_ShortName) return false;

            return true;
        }
        public static bool operator ==(SclTypeName point1, SclTypeName point2)
        {
            return point1.Equals(point2);
        }
        public static bool operator !=(SclTypeName point1, SclTypeName point2)
        {
            return !point1.Equals(point2);
        }
        /// <summary>
        /// Hashes only the full name, which stays consistent with Equals because equal values share
        /// it. The two names from the example above get the same hash. The full name must not be
        /// null, or this throws NullReferenceException, for instance on default(SclTypeName).
        /// </summary>
        public override int GetHashCode()
        {
            return m_FullName.GetHashCode();
        }

        private string m_FullName;
        private string m_ShortName;
    }

    public struct SclTypeNode
    {
        /// <summary>
        /// The two conversion lists are stored by reference, not copied, so later changes the
        /// caller makes to them show through this node. Each new node gets its own empty green-mode
        /// list.
        /// </summary>
        public SclTypeNode(SclTypeName name, SCL_SYNTAXINFOTYPE siType, TypeCategories typeCategory, ISplType dataType, uint size, List<ISplType> implicitConversionTypeList, 
                        List<ISplType> extendedModeImplicitConversionTypeList, double minValue, double maxValue, int conversionRank, ISplType baseType)
        {
            m_TypeName = name;
            m_siType = siType;
            m_TypeCategory = typeCategory;
            m_SplType = dataType;
            m_Size = size;
            m_ImplicitConversionTypeList = implicitConversionTypeList;
            m_ExtendedModeImplicitConversionTypeList = extendedModeImplicitConversionTypeList;
            m_ExtendedGreenModeImplicitConversionTypeList = new List<ISplType>();
            m_MinValue = minValue;
            m_MaxValue = maxValue;
            m_ConversionRank = conversionRank;
            m_BaseType = baseType;
        }
        public string FullTypeName 
        {
            get 
            {
                return m_TypeName.FullTypeName;
            }
        }
        public string ShortTypeName
        {
            get
            {
                return m_TypeName.ShortTypeName;
            }
        }
        public SCL_SYNTAXINFOTYPE SIType
        {
            get
            {
                return m_siType;
            }
        }
        public TypeCategories TypeCategory
        {
            get
            {
                return m_TypeCategory;
            }
        }
        public ISplType SplType 
        {
            get 
            {
                return m_SplType;
            }
        }
        public ISplType BaseType
        {
            get
            {
                return m_BaseType;
            }
        }
        public uint Size 
        {
            get
            {
                return m_Size;
            }
        }
        internal List<ISplType> ImplicitConversionTypeList
        {
            get
            {
                return m_ImplicitConversionTypeList;
            }
        }
        internal List<ISplType> ExtendedModeImplicitConversionTypeList
        {
            get
            {
                return m_ExtendedModeImplicitConversionTypeList;
            }
        }
        /// <summary>
        /// Unlike the other two lists, this one is public and starts empty. Entries added through
        /// any copy of the node appear in all copies, since they share the list.
        /// </summary>
        public List<ISplType> ExtendedGreenModeImplicitConversionTypeList
        {
            get
            {
                return m_ExtendedGreenModeImplicitConversionTypeList;
            }
        }
        public double MinValue
        {
            get
            {
                return m_MinValue;
            }
        }
        public double MaxValue
        {
            get
            {
                return m_MaxValue;
            }
        }
        /// <summary>
        /// The stored int rank is widened to double on read.
        /// </summary>
        public double ConversionRank
        {
            get
            {
                return m_ConversionRank;
            }
        }

        /// <summary>
        /// In default(SclTypeNode) the constructor is bypassed, so all reference fields, including
        /// the three lists, are null.
        /// </summary>
        private SclTypeName m_TypeName;
        private SCL_SYNTAXINFOTYPE m_siType;
        private TypeCategories m_TypeCategory;
        private ISplType m_SplType;
        private uint m_Size;
        private List<ISplType> m_ImplicitConversionTypeList;
        private List<ISplType> m_ExtendedModeImplicitConversionTypeList;
        private List<ISplType> m_ExtendedGreenModeImplicitConversionTypeList;
        private double m_MinValue;
        private double m_MaxValue;
        private int m_ConversionRank;
        private ISplType m_BaseType;
    }
}
