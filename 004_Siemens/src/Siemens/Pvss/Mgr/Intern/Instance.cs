/*
 * Holds one entry of a result: a datapoint id and its original index. It also carries either
 * function data, meaning a Function and extended properties, or a client message built from a Gms
 * error number. Each constructor sets all six fields, and the ones it does not take start as null.
 */
using Siemens.Pvss.Mgr.Types;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class Instance
    {
        public DpIdentifier m_DpId;
        public int m_IndexOrig;
        public Attributes m_Attributes;
        public PropertyExtend[] m_PropertiesExtend;
        public Function m_FunctionType;
        public ClientMessageImpl m_ClientMessageImpl;

        public Instance(DpIdentifier dpIdOrig, int indexOrig)
        {
            m_DpId = dpIdOrig;
            m_IndexOrig = indexOrig;
            m_Attributes = null;
            m_PropertiesExtend = null;
            m_FunctionType = null;
            m_ClientMessageImpl = null;
        }

        public Instance(DpIdentifier dpIdOrig, int indexOrig, ClientMessageImpl cmi)
        {
            m_DpId = dpIdOrig;
            m_IndexOrig = indexOrig;
            m_Attributes = null;
            m_PropertiesExtend = null;
            m_FunctionType = null;
            m_ClientMessageImpl = cmi;
        }

        /// <summary>
        /// The message is always created here from the error number and arguments. Any earlier
        /// value of m_ClientMessageImpl is dropped.
        /// </summary>
        public Instance(DpIdentifier dpIdOrig, int indexOrig, int gmsErrorNr, params object[] arr)
        {
            m_DpId = dpIdOrig;
            m_IndexOrig = indexOrig;
            m_Attributes = null;
            m_PropertiesExtend = null;
            m_FunctionType = null;
            m_ClientMessageImpl = null;

            m_ClientMessageImpl = new ClientMessageImpl();
            m_ClientMessageImpl.SetClientMessageEx(gmsErrorNr, arr);
        }

        public Instance(DpIdentifier dpIdOrig, int indexOrig, Function functionType, PropertyExtend[] propertiesExtend)
        {
            m_DpId = dpIdOrig;
            m_IndexOrig = indexOrig;
            m_Attributes = null;
            m_PropertiesExtend = propertiesExtend;
            m_FunctionType = functionType;
            m_ClientMessageImpl = null;
        }

        /// <summary>
        /// Each call replaces the message with a new ClientMessageImpl, so a second call discards
        /// the first error rather than adding to it. The other fields stay as they were.
        /// </summary>
        public void setClientMessage(int gmsErrorNr, params object[] arr)
        {
            m_ClientMessageImpl = new ClientMessageImpl();
            m_ClientMessageImpl.SetClientMessageEx(gmsErrorNr, arr);
        }
    }
}
