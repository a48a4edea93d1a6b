#region Using directives
using System;

#endregion

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// The Siemens.Elsavel.Operate.Services.TraceDataRecorderBinData contains the TraceData, the hmi has 
	/// requested with the Siemens.Elsavel.Operate.Services.TraceDataRecorder.GetTraceData Method.
	/// </summary>
    public class TraceDataRecorderBinData
    {
        /// <summary>
        /// References all the collected datasets(TraceDataRecorderDataset) as an array. The collected data from 
        /// the NCK are processed in the c++ dll. A dataset is a point of time, where all the requested data can 
        /// be gathered from the NCK. Depending on the type of data and the time needed for collecting the data,
        /// a dataset is no longer a point of time. If there are non valid data inside the dataset, indicated by 
        /// the corresponding interval in the array Error, the whole dataset will be resetted.
        /// </summary>
        public TraceDataRecorderDataset[] Data;
        /// <summary>
        /// References all the intervals, where errors occured (TraceDataRecorderErrorInterval) as an array.  
        /// </summary>
        public TraceDataRecorderErrorInterval[] Error;
	}

	/// <summary>
	/// The Siemens.Elsavel.Operate.Services.TraceDataBin contains datasets which consist of the recordingtime 
	/// of the dataset, an array of ids which contains the data types which are recorded and an array for the data.
	/// For each data type is one Object entry in the array Values.
	/// </summary>
    public class TraceDataRecorderDataset
    {
        /// <summary>
        /// The recordingtime of the dataset, when the dataset is collected.
        /// </summary>
        public double TimeOffset;
        /// <summary>
        /// References the ids of the collected datatyps as an array. For each data type is one id entry 
        /// in the array. The order of the ids is the same as in the comming Tracedatarecorderexecutionconfiguration 
        /// and the numerical order of the recordingids in the Tracedatarecorderexecutionconfiguration. The id 
        /// is passed to the hmi with a Siemens.Elsavel.Operate.Services.TraceDataRecorder.TraceDatasAvailableEventArgs
        /// after a Siemens.Elsavel.Operate.Services.TraceDataRecorder.TraceDatasReady event. The data of an id can 
        /// be request via the Siemens.Elsavel.Operate.Services.TraceDataRecorder.GetTraceData Method.
        /// </summary>
        public int[] Ids;
        /// <summary>
        /// References the dataset as an array. For each data type is one Object entry in the array.
        /// The order of the datatypes is the same as in the comming Tracedatarecorderexecutionconfiguration.
        /// </summary>
        public object[] Values;
	}

	/// <summary>
	/// Contains information about an errorinterval which is happend during the gathering of the tracedata.
	/// </summary>
    public class TraceDataRecorderErrorInterval
    {
        /// <summary>
        /// The recording time, when the error occured during the gathering of the tracedata.
        /// </summary>
        public double TimeOffset;
        /// <summary>
        /// Number of datasets, which could not be collected successfully, due to an error.
        /// </summary>
        public long ErrorNo;
	}
}
