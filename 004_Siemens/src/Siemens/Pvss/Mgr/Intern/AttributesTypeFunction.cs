/*
 * Holds one Attributes value together with one Function in public fields, both set only by the
 * constructor.
 */
#region using
using Siemens.Gms.Mgr.Func;
using PvssTypes = Siemens.Pvss.Types;
#endregion

namespace Siemens.Pvss.Mgr.Intern {
    class AttributesTypeFunction {
        public PvssTypes.Attributes m_Attributes;
        public Function             m_TypeFunction;


        /// <summary>
        /// Stores both arguments unchecked, so either field may end up null.
        /// </summary>
        public AttributesTypeFunction(PvssTypes.Attributes attributes, Function typeFunction) {
            m_Attributes = attributes;
            m_TypeFunction = typeFunction;
        }
    }
}
