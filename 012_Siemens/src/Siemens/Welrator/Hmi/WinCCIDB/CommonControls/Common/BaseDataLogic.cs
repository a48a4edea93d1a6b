using System;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;


namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Konkreter Data-Logic zu einem Datenobjekt-Extender. Der Name setzt sich aus dem Extender-Namen
    /// und der Endung "DataLogic" zusammen. Eine von dieser Klasse abgeleitete Klasse ist also so aufgebaut:
    ///
    /// Extender-Klassen-Name + "DataLogic" = z.B. DerivedDataLogic.
    /// </summary>
    public class BaseDataLogic<T>
        : IBusinessLogicObject, IServiceProvider
    {
        /// <summary>
        /// The extender is fixed here and cannot be replaced later, while CoreObject stays
        /// settable.
        /// </summary>
        public BaseDataLogic(T extender, ICoreObject coreObject)
        {
            m_ExtFwdInstance = extender;
            CoreObject = coreObject;
        }

        private T m_ExtFwdInstance;
        public virtual ICoreObject CoreObject
        {
            get { return m_CoreObject; }
            set { m_CoreObject = value; }
        }
        private ICoreObject m_CoreObject;

        public virtual object GetService(Type serviceType)
        {
            // Only an exact match on T is served; a base type or interface of the extender gets
            // null.
            if (serviceType == typeof(T))
            {
                return m_ExtFwdInstance;
            }
            return null;
        }
    }
}
