using Common.Data;
using Siemens.ProcessHistorian.Api.v4;
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// This class contains of the common properties and methods to 
    /// initialize the Screen.
    /// </summary>
    public static class ProcessHistorianHelper
    {
        #region Members

        /// <summary>
        /// Current DSS ClientId.
        /// </summary>
        public static ClientId DssClientId { get; set; }
        
        /// <summary>
        /// Current DSN ClientId.
        /// </summary>
        public static ClientId DsnClientId { get; set; }
        
        /// <summary>
        /// Current PH session.
        /// </summary>
        public static ISession Session { get; set; }

        /// <summary>
        /// This reference will be always same as the attached Control's session.
        /// This is important because we need to always dispose the attached
        /// session. As the current session may not always be the attached 
        /// session.
        /// </summary>
        public static ISession SavedSession { get; set; }
        
        /// <summary>
        /// Data storage object.
        /// </summary>
        public static IDataStorage DataStorage { get; set; }
        
        /// <summary>
        /// Current Tag.
        /// </summary>
        public static ITag Tag { get; set; }
        
        /// <summary>
        /// Current Logging Tag.
        /// </summary>
        public static IHmiLoggingTag HmiLoggingTag { get; set; }
        
        /// <summary>
        /// Tag Client Id
        /// </summary>
        public static ClientId TagId { get; set; }

        /// <summary>
        /// Current Tag Name.
        /// </summary>
        public static string TagName { get; set; }

        /// <summary>
        /// Current DataSource Name.
        /// </summary>
        public static string DataSourceName { get; set; }

        /// <summary>
        /// Default Data Storage name.
        /// </summary>
        public static string DefaultDataStorageName { get; set; }

        /// <summary>
        /// Default Data source name.
        /// </summary>
        public static string DefaultDataSourceName { get; set; }

        /// <summary>
        /// Session connection state.
        /// </summary>
        public static SessionConnectionState PhSessionConnectionState { get; set; }

        #endregion Members

        #region Private members..

        private static bool m_isPhApiInitilized;

        private const string DefaultDssID = "FE87AD9D9D4D4F10831663D9DD1EC21C";
        private const string DefaultDsnID = "AF85003CC5494183BCBDE2E4E5CCD710";
        private const string DefaultDataSource = "TestDataSource";
        private const string DefaultDataStorage = "DefaultDataStorage";

        #endregion Private members..

        #region Constructor

        /// <summary>
        /// Runs once, on first use of the class. If initialization of the API fails, this only
        /// writes a trace line, so later calls to CreateSession may throw and end up in the catch
        /// of OpenSession.
        /// </summary>
        static ProcessHistorianHelper()
        {
            try
            {
                if (!m_isPhApiInitilized)
                {
                    PhApi.Initialize();
                    m_isPhApiInitilized = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("PH API Initialization Failed." +
                    Environment.NewLine + "Exception : " + ex.Message + ".",
                    "WinCC IDB");
            }

            // Until a tree node is opened, these default identifiers and the default data source
            // are used.
            DssClientId = ClientId.FromHexString(DefaultDssID);
            DsnClientId = ClientId.FromHexString(DefaultDsnID);

            DefaultDataSourceName = DefaultDataSource;
            DefaultDataStorageName = DefaultDataStorage;

            DataStorage = null;
            DataSourceName = null;
            Session = null;
            SavedSession = null;
        }

        #endregion Constructor

        #region Methods..

        /// <summary>
        /// This method will get the session with the PH server using the current
        /// DataSource (default if none is set) and default DataStorage.
        /// </summary>
        /// <returns>The function returns true if connection is successful.</returns>
        public static bool OpenSession(bool saveCurrentSession)
        {
            try
            {
                // Disposes the live session only when it differs from the saved one, so the
                // session owned by the attached control stays alive. If no session exists yet,
                // Session and SavedSession are both null, so the null session is never
                // dereferenced here.
                if (SavedSession != Session)
                {
                    Session.Dispose();
                }

                Session = PhApi.CreateSession(DssClientId, DsnClientId, DataSourceName ?? DefaultDataSourceName);

                // The timeout is in milliseconds, so 30 * 1000 gives 30 seconds. On failure the
                // new, unconnected session stays in Session and the method returns false.
                if (!Session.Connect(30 * 1000))
                {
                    System.Diagnostics.Trace.WriteLine("Could not establish connection with PH Server! ");
                    return false;
                }

                PhSessionConnectionState = Session.ConnectionState;

                if (saveCurrentSession)
                {
                    // The old saved session is disposed before it is replaced. It can be the same
                    // object as the session disposed above, if that one was saved earlier.
                    if (SavedSession != null)
                    {
                        SavedSession.Dispose();
                        SavedSession = null;
                    }

                    SavedSession = Session;
                }

                // DataStorage is set only after a successful connect, so when an exception is
                // logged it still shows the previous value.
                DataStorage = Session.GetDataStorage(DefaultDataStorageName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DataStorage : " + DataStorage);
                System.Diagnostics.Trace.WriteLine("Something went wrong while connecting to PH." +
                    Environment.NewLine + "Exception : " + ex.Message + ".",
                    "WinCC IDB");

                return false;
            }

            return true;
        }

        /// <summary>
        /// This method will Open a Session with current Tag's DSS, DSN and DataSourceName.
        /// If there is an existing PH session then it will be disposed and new session with new Tag's 
        /// DSS, DSN and DataSource will be established.
        /// </summary>
        /// <returns>Returns true if session is opened else false.</returns>
        public static bool OpenSessionForNode(PHTreeNodeItem phDataTreeNodeTag, bool saveCurrentSession)
        {
            // The session is reused only when DSS, DSN and data source name all match and it is
            // still connected. Otherwise the node's identifiers become current before OpenSession
            // is called.
            if (!IsSessionOpen(phDataTreeNodeTag.DssNodeId, phDataTreeNodeTag.DsnNodeId, phDataTreeNodeTag.DataSourceName))
            {
                DsnClientId = phDataTreeNodeTag.DsnNodeId;
                DssClientId = phDataTreeNodeTag.DssNodeId;
                DataSourceName = phDataTreeNodeTag.DataSourceName;

                if (OpenSession(saveCurrentSession) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This method will check, using given Dss, Dsn and DataSourceName,
        /// if there is an open session.
        /// </summary>
        public static bool IsSessionOpen(ClientId dssClientId, ClientId dsnClientId, string dataDourceNodeName)
        {
            // The ClientId values are compared with ==, and DataSourceName is null until a node
            // has been opened.
            if (dssClientId == DssClientId && dsnClientId == DsnClientId &&
                dataDourceNodeName == DataSourceName && Session != null &&
                Session.ConnectionState == SessionConnectionState.Connected)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This will save the current Session object to a special reference  
        /// object.
        /// </summary>
        public static void SaveSession()
        {
            // When SavedSession is the same object as Session, it is not disposed and the
            // reference is simply assigned again.
            if (SavedSession != null && SavedSession != Session)
            {
                SavedSession.Dispose();
                SavedSession = null;
            }

            SavedSession = Session;
        }

        /// <summary>
        /// This method will dispose the Saved PH session that is nothing but
        /// The current control's PH session. Hence, while disposing this 
        /// session, we have to make sure that it not same as the live session. 
        /// </summary>
        public static void DisposeSavedSession()
        {
            // The live session is never disposed here, even when it is the saved one. In that case
            // SavedSession keeps its reference.
            if (SavedSession != null && SavedSession != Session)
            {
                SavedSession.Dispose();
                SavedSession = null;
            }
        }

        /// <summary>
        /// This method will check wether the PH server is alive or not.
        /// </summary>
        /// <returns>Returns true if the PH server is still connected.</returns>
        public static bool IsPhServerAlive()
        {
            if (Session == null)
            {
                return false;
            }

            // This refreshes the cached PhSessionConnectionState as a side effect of checking the
            // server.
            PhSessionConnectionState = Session.ConnectionState;
            if (PhSessionConnectionState == SessionConnectionState.Connected)
            {
                return true;
            }
            return false;
        }

        #endregion Methods..
    }
}
