using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Extender class for server credentials
    /// </summary>
    class ServerCredentialsExtender : ExtenderBase
    {
        //Property adapter object reference for Server name.
        private IPropertyAdapter m_ServerName;

        //Property adapter object reference for Database name.
        private IPropertyAdapter m_Database;

        //Property adapter object reference for User name.
        private IPropertyAdapter m_UserName;
        
        //Property adapter object reference for Password.
        private IPropertyAdapter m_Password; 
        
        //Static Array list of serve credentials properties.
        private static List<string> s_Properties = new List<string>(new string[]                        {
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database",
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.ServerName",
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.UserName",
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password"
                                                                                        });
        /// <summary>
        /// Constructor for Server Credentials Extender class
        /// </summary>
        /// <param name="coreObject">CoreObject</param>
        public ServerCredentialsExtender(ICoreObject coreObject)
        {
            // Each credential has its own adapter on the same core object, and these are returned
            // by the indexer below.
            m_ServerName = new ServerAdapter(coreObject);
            m_Database = new DatabaseAdapter(coreObject);
            m_UserName = new UserNameAdapter(coreObject);
            m_Password = new PasswordAdapter(coreObject);
        }

        /// <summary>
        /// Returns the Property list of the class.
        /// </summary>
        public override IList<string> Properties
        {
            get
            {
                // The static list is shared by all instances, so any change to it affects every
                // extender.
                return s_Properties;
            }
        }

        /// <summary>
        /// returns the PropertyAdapter based on the property name.
        /// </summary>
        /// <param name="name">Property name</param>
        /// <returns>Property adapter</returns>
        public override IPropertyAdapter this[string name]
        {
            get
            {
                // Names must match the strings in s_Properties exactly, including case.
                switch(name)
                {
                    case "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database":
                        return m_Database;
                    case "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.ServerName":
                        return m_ServerName;
                    case "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.UserName":
                        return m_UserName;
                    case "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password":
                        return m_Password;
                }

                // Any unknown name gives null, so callers must check the result.
                return null;
            }
        }
    }
}
