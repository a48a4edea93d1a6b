using System;

namespace TelriVio
{
    #region class SlDriveObject
    /// <summary>Definition of the drive object (drive, do, drv, rdrv, dmo) structure.</summary>
    /// <version> Version 1.0 </version>
    public class SlDriveObject
    {
        #region public member data
        /// <summary>
        /// Kind of drive object this entry describes.
        /// </summary>
        public SlDriveType m_lDriveType;
        /// <summary>
        /// Handle of the drive the object belongs to.
        /// </summary>
        public int m_lDrvHandle;
        /// <summary>
        /// Bus address of the drive.
        /// </summary>
        public int m_lBusAddr;
        /// <summary>
        /// Slave address on that bus.
        /// </summary>
        public int m_lSlaveAddr;
        /// <summary>
        /// Drive object id, paired with m_szDoName.
        /// </summary>
        public int m_lDoId;
        /// <summary>
        /// Drive object type id.
        /// </summary>
        public int m_lDoTypeId;
        /// <summary>
        /// Drive object name.
        /// </summary>
        public string m_szDoName;
        /// <summary>
        /// Axis number assigned to the drive object.
        /// </summary>
        public int m_lAxNr;
        /// <summary>
        /// Axis name, paired with m_lAxNr.
        /// </summary>
        public string m_szAxName;
        #endregion
    }
    #endregion

    #region struct TopologyComponentPort
    /// <summary> Definition of the topology port structure. </summary>
    /// <version> Version 1.0 </version>
    public class TopologyComponentPort
    {
        /// <summary> Localy unique port number. </summary>
        public int portNo;
        /// <summary> The id of the component at the other side of the cable or EnDat id. </summary>
        public int targetComponentId;
        /// <summary> True = NX-E at this side of target, false = X at this side of target. Only valid for TopCptTypeCable target. </summary>
        public bool bNxConnection;
        /// <summary> Drive object name of hardware component. </summary>
        public string targetDriveObjName;
    }
    #endregion

    #region struct TopologyComponent
    /// <summary> Definition of the topology component structure. </summary>
    /// <version> Version 1.0 </version>
    public class TopologyComponent
    {
        /// <summary>
        /// Component id, referenced by TopologyComponentPort.targetComponentId.
        /// </summary>
        public int id;
        public string name;
        public int type;
        public int properties;
        /// <summary>
        /// Order number of the component.
        /// </summary>
        public string mlfb;
        public string envelopeMlfb;
        public string axisName;
        public int axisNo;
        public string driveObjName;
        public int driveObjId;
        public int driveObjTypeId;
        public string hwSerialNo;
        public string hwVersion;
        public int nodeIdIndex;
        /// <summary>
        /// Serial number part of the node id.
        /// </summary>
        public string nodeIdSerialNo;
        public int nodeIdManufacturer;
        public int nodeIdDqNo;
        public int nodeIdVersion;

        /// <summary> Formated string (FW source level, CPU id). </summary>
        public string futureProperties;

        /// <summary>
        /// Version fields are kept as raw integers as received.
        /// </summary>
        public int epromVersion;
        public int firmwareVersion;
        public int firmwareCardVersion;
        public int compareMode;
        public int state;
        /// <summary>
        /// Ports of this component; each names its cable partner by component id.
        /// </summary>
        public TopologyComponentPort[] ports;
    }
    #endregion
}
