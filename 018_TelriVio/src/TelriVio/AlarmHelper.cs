using System;

namespace TelriVio
{
    #region class SlSource
    /// <summary> Definition of the SlSource class.</summary>
    /// <version> Version 1.0 </version>
    public class SlSource
    {
        /// <summary> The ID of the alarm source. </summary>
        public int id;
        /// <summary> The alarm source name. </summary>
        public string name;
    }
    #endregion

    #region class SlAlarm
    /// <summary> Definition of the SlAlarm class.</summary>
    /// <version> Version 1.0 </version>
    public class SlAlarm
    {
        /// <summary> The alarm number. </summary>
        public int id;
        /// <summary> The alarm message. </summary>
        public string message;
        /// <summary> The time stamp. </summary>
        public DateTime timeStamp;
        /// <summary> The ID of the alarm source. </summary>
        public int sourceId;
        /// <summary> The channel or DST file the alarm belongs to, or -1 </summary>
        public int instance;
        /// <summary> The reaction state. </summary>
        public int alarmState;
        /// <summary> The importance state. </summary>
        public int priority;
        /// <summary> Stores the state and the confirmation method. </summary>
        public int quality;
        /// <summary> Array of alarm parameters. </summary>
        public string[] @params;
        /// <summary> The alarm location in the source file. </summary>
        public int location;
        /// <summary> The alarm comment. </summary>
        public string comment;
        /// <summary> The help file name. </summary>
        public string helpFile;
        /// <summary> The alarm category number. </summary>
        public int category;
        /// <summary> Disappear cancel group number. </summary>
        public int cancelGroup;
        /// <summary> Indicates how the alarm can be cleared. </summary>
        public int clearInfo;
    }
    #endregion

    /// <summary>
    /// A helper class to help us with the alarm object constructed in the adapter assembly.
    /// </summary>
    internal class SlAlarmHelper : IDisposable
    {
        /// <summary>
        /// Source ids that CompliesToServerSpec matches events against; must be set before that
        /// method is called.
        /// </summary>
        private SlSource[] m_Sources;

        #region constructors and destructors
        #region public SlAlarmHelper()
        /// <summary> Constructor of the class SlAlarmHelper. </summary>
        public SlAlarmHelper()
            : base()
        {

        }
        #endregion

        #region Dispose()
        /// <summary> Disposes this object. </summary>
        private void DoDispose()
        {
            // nothing to do in the moment...
        }

        #endregion

        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object. </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Nothing is released on the finalizer path, as the helper holds no native resources.
            if (disposing)
            {
                // Currently a no-op; cleanup added later belongs in DoDispose.
                DoDispose();
            }
        }
        #endregion

        #region Dispose()
        /// <summary> Releases all resources used by this object. </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Prevents a redundant finalizer run once disposed explicitly.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

        #region public CompliesToServerSpec(SlAeEvent* e)
        /// <summary> Decides if the event in parameter e complies to current server spec.</summary>
        public unsafe bool CompliesToServerSpec(SlAeEvent* e)
        {
            // Stays false when m_Sources is empty, so no event complies.
            bool bRetVal = false;

            // search the list of alarm source ids we've build to see if we have our own data
            // and we can construct a wrapper alarm object out of the adapter alarm object or not.
            for (int i = 0; i < m_Sources.Length; i++)
            {
                // Reads the source id from the native event; the same id for every iteration.
                int id = (int)e->GetSourceId();
                // Linear search; first matching source id wins, duplicates do not matter.
                if (m_Sources[i].id == id)
                {
                    bRetVal = true;
                    // A match is final, so the remaining sources are skipped.
                    break;
                }
            }

            // True only if the event's source id is among the known sources.
            return bRetVal;
        }
        #endregion
    }
}
