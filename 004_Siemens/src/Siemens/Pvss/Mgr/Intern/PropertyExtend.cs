/*
 * Extends a client message with a property name and its function and mapper. A second set of Br
 * fields, which start empty, holds the same kinds of data. Instances sort first by the base
 * message comparison and then by property name.
 */
using System;
using System.Linq;

using Siemens.Pvss.Types;
using Siemens.Gms.Mgr.Func;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class PropertyExtend : ClientMessageImpl, IComparable<PropertyExtend>
    {
        public string m_PropertyName;
        public string m_PropertyNameCut; // stripped @IXF or #IXF symbol
        public Function m_Function;
        public Mapper m_Mapper;
        public string m_BrNameDpIdAndAbove;
        public string m_BrPropertyNameCut; // stripped @IXF or #IXF symbol
        public Function m_BrFunction;
        public Mapper m_BrMapper;

        /// <summary>
        /// The name is stored as given, and null is allowed. All other fields start as null.
        /// </summary>
        public PropertyExtend(string propertyName)
        {
            string str;
            if (ReferenceEquals(null, propertyName))
            {
                str = null;
            }
            else
            {
                str = propertyName;
            }
            m_PropertyName = str;
            m_PropertyNameCut = null;
            m_Function = null;
            m_Mapper = null;
            m_BrNameDpIdAndAbove = null;
            m_BrPropertyNameCut = null;
            m_BrFunction = null;
            m_BrMapper = null;
        }

        public PropertyExtend(string propertyNameCut, Mapper mapper, Function function)
        {
            m_PropertyName = string.Concat("@", propertyNameCut);
            m_PropertyNameCut = propertyNameCut;
            m_Function = function;
            m_Mapper = mapper;
            m_BrNameDpIdAndAbove = null;
            m_BrPropertyNameCut = null;
            m_BrFunction = null;
            m_BrMapper = null;
        }

        public virtual int CompareTo(PropertyExtend that)
        {
            if (ReferenceEquals(null, that))
            {
                return 1;
            }
            int cmp = base.CompareTo((ClientMessageImpl)that);
            if (0 == cmp)
            {
                cmp = string.CompareOrdinal(m_PropertyName, that.m_PropertyName);
            }
            return cmp;
        }
    }
}
