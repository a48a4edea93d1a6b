using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;

using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Must be disposed to release the wrapper; the finalizer releases the wrapper but not the
    /// readiness worker.
    /// </summary>
    public class DrivesSvc : IDisposable
    {
        /// <summary>
        /// Same as the server overload with an empty name; a failed option check in InitClass
        /// propagates out of this constructor.
        /// </summary>
        public DrivesSvc()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.DrivesSvc");
            InitClass("");
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.DrivesSvc");
            return;
        }

        /// <summary>
        /// The server name is stored as Server and handed unchanged to the wrapper constructor in
        /// InitClass.
        /// </summary>
        public DrivesSvc(String server)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.DrivesSvc");
            InitClass(server);
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.DrivesSvc");
            return;
        }

        /// <summary>
        /// Finalizer path: only the wrapper is released here, because the readiness worker is
        /// disposed only when disposing is true.
        /// </summary>
        ~DrivesSvc()
        {
            Dispose(false);
            return;
        }

        /// <summary>
        /// Suppressing finalization after Dispose(true) keeps the finalizer from releasing the
        /// wrapper a second time; m_bIsDisposed also makes repeated calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.Dispose");
            Dispose(true);
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.Dispose");
            return;
        }

        /// <summary>
        /// Abandons a running list or save operation. The callbacks are cleared first so nothing
        /// reaches the client. The worker is then asked to stop, and its list and save completion
        /// handlers are detached so neither runs. Finally the busy flag is cleared so a new
        /// operation can start at once. CancelAsync only sets CancellationPending; wrapper calls
        /// already in progress are not interrupted by it.
        /// </summary>
        public void Cancel()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.Cancel");
            m_dListCompleted = null;
            m_dSaveCompleted = null;
            m_dSaveProgress = null;

            // Null when no operation is running, because every completion handler also drops the
            // worker.
            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.CancelAsync();
                m_BackgroundWorker.RunWorkerCompleted -= OnDriveListCompleted;
                m_BackgroundWorker.RunWorkerCompleted -= OnSaveCUsCompleted;
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.Cancel");
            return;
        }

        /// <summary>
        /// Holds the name passed to the constructor; the internal setter changes only this value,
        /// not the wrapper already created from it.
        /// </summary>
        public String Server 
        { 
            get { return m_sNcu; }
            internal set { m_sNcu = value; }
        }

        /// <summary>
        /// Queries the wrapper on every read and caches the answer in m_bDrivesAccessible. A
        /// wrapper failure is logged and rethrown as DrivesSvcException without an inner exception.
        /// </summary>
        public bool DrivesAccessible 
        {
            get 
            {
                Logging.StepIn(SvcEnum.DrivesSvc, "get DrivesAccessible");
                try
                {
                    m_bDrivesAccessible = m_DrivesWrapper.drivesAccessible();
                }
                catch (SlDrivesSvcException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, ex.ErrorNumber, "DrivesSvc.DrivesAccessible Exception = " + ex.Message);
                    throw new DrivesSvcException(ex.Message, ex.ErrorNumber, null);
                }
                Logging.StepOut(SvcEnum.DrivesSvc, "get DrivesAccessible = " + m_bDrivesAccessible.ToString());
                return m_bDrivesAccessible;
            }
            // Writes only the cache; the next read overwrites it from the wrapper.
            internal set { m_bDrivesAccessible = value;}
        }

        /// <summary>
        /// True only when the wrapper state is valid and neither firmware-update flag is set. The
        /// first read starts the shared readiness worker, which blocks in
        /// waitForDrivesReadyForConfig, waits a further second, then resets the wrapper state and
        /// clears m_bDrivesReadyBackgroundWorkerActive. A read after that starts the worker again.
        /// </summary>
        public bool DrivesReadyForConfig 
        {
            get
            {
                Logging.StepIn(SvcEnum.DrivesSvc, "get DrivesReadyForConfig");
                bool flReturn = false;
                try
                {
                    if (!m_bDrivesReadyBackgroundWorkerActive)
                    {
                        m_DrivesReadyBackgroundWorker.RunWorkerAsync();
                        m_bDrivesReadyBackgroundWorkerActive = true;
                    }

                    DrivesReadyForConfigState state = m_DrivesWrapper.getDrivesReadyForConfigState();
                    // Blocks the caller, polling every 5 ms, until the wrapper marks the state
                    // valid; this loop has no time limit.
                    while (!state.DataValid)
                    {
                        state = m_DrivesWrapper.getDrivesReadyForConfigState();
                        Thread.Sleep(5);
                    }

                    // Example: FirmwareUpdateCuLinkSlavesActive false and
                    // FirmwareUpdateDriveClickComponentsActive false gives true; either flag true
                    // leaves flReturn false.
                    if (!state.FirmwareUpdateCuLinkSlavesActive && !state.FirmwareUpdateDriveClickComponentsActive)
                    {
                        flReturn = true;
                    }
                }
                catch (SlDrivesSvcException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, ex.ErrorNumber, "Drives.DrivesReadyForConfig Exception = " + ex.Message);
                    throw new DrivesSvcException(ex.Message, ex.ErrorNumber, null);
                }
                Logging.StepOut(SvcEnum.DrivesSvc, "get DrivesReadyForConfig = " + flReturn.ToString());
                return flReturn;
            }
        }

        /// <summary>
        /// Same start-and-poll sequence as DrivesReadyForConfig with the test inverted: true when
        /// either firmware-update flag is set. For the same valid state, the two properties return
        /// opposite values.
        /// </summary>
        public bool IsFirmwareUpdateActive
        {
            get
            {
                Logging.StepIn(SvcEnum.DrivesSvc, "get IsFirmwareUpdateActive");
                bool flReturn = false;
                try
                {
                    if (!m_bDrivesReadyBackgroundWorkerActive)
                    {
                        m_DrivesReadyBackgroundWorker.RunWorkerAsync();
                        m_bDrivesReadyBackgroundWorkerActive = true;
                    }

                    DrivesReadyForConfigState state = m_DrivesWrapper.getDrivesReadyForConfigState();
                    while (!state.DataValid)
                    {
                        state = m_DrivesWrapper.getDrivesReadyForConfigState();
                        Thread.Sleep(5);
                    }


                    if (state.FirmwareUpdateCuLinkSlavesActive || state.FirmwareUpdateDriveClickComponentsActive)
                    {
                        flReturn = true;
                    }
                }
                catch (SlDrivesSvcException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, ex.ErrorNumber, "Drives.IsFirmwareUpdateActive Exception = " + ex.Message);
                    throw new DrivesSvcException(ex.Message, ex.ErrorNumber, null);
                }
                Logging.StepOut(SvcEnum.DrivesSvc, "get IsFirmwareUpdateActive = " + flReturn.ToString());
                return flReturn;
            }
        }

        /// <summary>
        /// Runs the same start-and-poll sequence, then returns the wrapper's progress value
        /// unchanged; a wrapper failure throws instead of returning the initial 0.
        /// </summary>
        public int FirmwareUpdateProgress
        {
            get
            {
                Logging.StepIn(SvcEnum.DrivesSvc, "get FirmwareUpdateProgress");
                int iReturn = 0;
                try
                {
                    if (!m_bDrivesReadyBackgroundWorkerActive)
                    {
                        m_DrivesReadyBackgroundWorker.RunWorkerAsync();
                        m_bDrivesReadyBackgroundWorkerActive = true;
                    }

                    DrivesReadyForConfigState state = m_DrivesWrapper.getDrivesReadyForConfigState();
                    while (!state.DataValid)
                    {
                        state = m_DrivesWrapper.getDrivesReadyForConfigState();
                        Thread.Sleep(5);
                    }

                    iReturn = state.FirmwareUpdateProgress;
                }
                catch (SlDrivesSvcException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, ex.ErrorNumber, "Drives.FirmwareUpdateProgress Exception = " + ex.Message);
                    throw new DrivesSvcException(ex.Message, ex.ErrorNumber, null);
                }
                Logging.StepOut(SvcEnum.DrivesSvc, "get FirmwareUpdateProgress = " + iReturn.ToString());
                return iReturn;
            }
        }

        /// <summary>
        /// Lists every kind of drive object.
        /// </summary>
        public Drive[] ListDrives()
        {
            return ListDrives(DriveType.NotSpecified);
        }

        /// <summary>
        /// Builds one flat Drive array from up to five wrapper queries, in the fixed order TYPE_CU,
        /// TYPE_COM, TYPE_DC, IO_COMP, TYPE_LM. A specific driveType queries only that one list.
        /// Unlike the properties, wrapper exceptions are not translated here and reach the caller,
        /// or the worker, exactly as thrown.
        /// </summary>
        public Drive[] ListDrives(DriveType driveType)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ListDrives, drivetype = " + driveType.ToString());
            Drive[] drives = null;
            // Array.Resize on a null reference allocates a new empty array, so the result is never
            // null, even for an unknown type.
            Array.Resize<Drive>(ref drives, 0);

            SlDriveObject[] slCU = null;
            SlDriveObject[] slCM = null;
            SlDriveObject[] slD = null;
            SlDriveObject[] slIO = null;
            SlDriveObject[] slLM = null;

            // Each source list starts as an empty array rather than null, so a list not queried
            // below still has Length 0 in the sum and the loops.
            Array.Resize<SlDriveObject>(ref slCU, 0);
            Array.Resize<SlDriveObject>(ref slCM, 0);
            Array.Resize<SlDriveObject>(ref slD, 0);
            Array.Resize<SlDriveObject>(ref slIO, 0);
            Array.Resize<SlDriveObject>(ref slLM, 0);

            switch (driveType)
            {
                case DriveType.NotSpecified:
                    slCU = m_DrivesWrapper.getDrives(SlDriveType.TYPE_CU);
                    slCM = m_DrivesWrapper.getDrives(SlDriveType.TYPE_COM);
                    slD = m_DrivesWrapper.getDrives(SlDriveType.TYPE_DC);
                    slIO = m_DrivesWrapper.getDrives(SlDriveType.IO_COMP);
                    slLM = m_DrivesWrapper.getDrives(SlDriveType.TYPE_LM);
                    break;
                case DriveType.ControlUnit:
                    slCU = m_DrivesWrapper.getDrives(SlDriveType.TYPE_CU);
                    break;
                case DriveType.ComModule:
                    slCM = m_DrivesWrapper.getDrives(SlDriveType.TYPE_COM);
                    break;
                case DriveType.Drive:
                    slD = m_DrivesWrapper.getDrives(SlDriveType.TYPE_DC);
                    break;
                case DriveType.IO:
                    slIO = m_DrivesWrapper.getDrives(SlDriveType.IO_COMP);
                    break;
                case DriveType.LineModule:
                    slLM = m_DrivesWrapper.getDrives(SlDriveType.TYPE_LM);
                    break;
                // An unknown enum value returns the empty array instead of throwing.
                default:
                    Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, "   Invalid drive type requested, drive type no.: " + Convert.ToInt32(driveType).ToString());
                    Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ListDrives");
                    return drives;
            }

            int drivesLength;
            // Example: one control unit and three drives give length 4, with the control unit at
            // index 0 and the drives at indices 1 to 3.
            drivesLength = slCU.Length + slCM.Length + slD.Length + slIO.Length + slLM.Length;
            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   " + drivesLength.ToString() + " found.");

            Array.Resize<Drive>(ref drives, drivesLength);

            // j is the running write index shared by all five loops, so each list continues where
            // the previous one ended.
            int j;
            j = 0;
            foreach (SlDriveObject d in slCU)
            {
                AddToDriveList(d, drives, j++);
            }

            foreach (SlDriveObject d in slCM)
            {
                AddToDriveList(d, drives, j++);
            }

            foreach (SlDriveObject d in slD)
            {
                AddToDriveList(d, drives, j++);
            }

            foreach (SlDriveObject d in slIO)
            {
                AddToDriveList(d, drives, j++);
            }

            foreach (SlDriveObject d in slLM)
            {
                AddToDriveList(d, drives, j++);
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ListDrives");
            return drives;
        }

        /// <summary>
        /// Lists every kind of drive object asynchronously.
        /// </summary>
        public Guid ListDrivesAsync(ListDrivesCompleted onCompleted)
        {
            return ListDrivesAsync(DriveType.NotSpecified, onCompleted);
        }

        /// <summary>
        /// Unlike the other starters, this one adds the callback with +=. The completion handler
        /// clears it after calling it, so it fires once per run. driveType reaches the worker as
        /// args[1]. The returned Guid is the one later passed to the callback. A second start
        /// before completion throws from SetBusy before any field changes.
        /// </summary>
        public Guid ListDrivesAsync(DriveType driveType, ListDrivesCompleted onCompleted)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ListDrivesAsync, drivetype = " + driveType.ToString());
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dListCompleted += onCompleted;
            
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnDriveListCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[] { BackgroundworkerAction.list, driveType });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ListDrivesAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Scans the full list for drives whose AxisNumber equals the argument. A match is copied
        /// with the Drive copy constructor, because every listed drive, matching or not, is
        /// disposed in the loop. When several drives match, the last one wins; no match returns
        /// null.
        /// </summary>
        public Drive SelectDrive(int machineAxisNumber)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.SelectDrive, machine axis no. = " + machineAxisNumber.ToString());
            Drive[] drives = ListDrives(DriveType.NotSpecified);
            Drive drive = null;

            foreach (Drive d in drives)
            {
                if (d.AxisNumber == machineAxisNumber)
                {
                    Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   " + d.DriveObjectName + " found.");
                    drive = new Drive(d);
                }
                d.Dispose();
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.SelectDrive");
            return drive;
        }

        /// <summary>
        /// Same as the number overload, but matches AxisName with string ==, which is ordinal, so
        /// case must match exactly.
        /// </summary>
        public Drive SelectDrive(String machineAxisName)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.SelectDrive, machine axis name = " + machineAxisName);
            Drive[] drives = ListDrives(DriveType.NotSpecified);
            Drive drive = null;

            foreach (Drive d in drives)
            {
                if (d.AxisName == machineAxisName)
                {
                    Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   " + d.DriveObjectName + " found.");
                    drive = new Drive(d);
                }
                d.Dispose();
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.SelectDrive");
            return drive;
        }

        /// <summary>
        /// The wrapper's reset takes two flags. This method passes (true, false), ResetNcu passes
        /// (false, true) and ResetNcuAndControlUnits passes (true, true). Failures are rethrown
        /// with the wrapper exception's own inner exception.
        /// </summary>
        public void ResetControlUnits()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ResetControlUnits");
            try
            {
                m_DrivesWrapper.reset(true, false);
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ResetControlUnits");
        }

        public void ResetNcu()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ResetNcu");
            try
            {
                m_DrivesWrapper.reset(false, true);
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ResetNcu");
        }

        public void ResetNcuAndControlUnits()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ResetNcuAndControlUnits");
            try
            {
                m_DrivesWrapper.reset(true, true);
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ResetNcuAndControlUnits");
        }

        /// <summary>
        /// Calls the wrapper's prepareForReset; this class does not require it to run before the
        /// reset methods.
        /// </summary>
        public void PrepareControlUnitsForReset()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.PrepareControlUnitsForReset");
            try
            {
                m_DrivesWrapper.prepareForReset();
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.PrepareControlUnitsForReset");
        }

        /// <summary>
        /// Blocking save through the wrapper's saveAll; SaveControlUnits makes the same call.
        /// </summary>
        public void Save()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.Save");
            try
            {
                m_DrivesWrapper.saveAll();
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.Save");
        }

        /// <summary>
        /// The progress and completion callbacks replace any stored ones rather than combining with
        /// them. The worker calls the wrapper's saveAllAsync with OnSaveProgress, and its int
        /// result becomes the DrivesSvcStatus passed to onCompleted. SaveControlUnitsAsync starts
        /// exactly the same work.
        /// </summary>
        public Guid SaveAsync(SaveProgress onProgress, SaveCompleted onCompleted)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.SaveAsync");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dSaveProgress = onProgress;
            m_dSaveCompleted = onCompleted;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnSaveCUsCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.save, null });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.SaveAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Makes the same wrapper call as Save.
        /// </summary>
        public void SaveControlUnits()
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.SaveControlUnits");
            try
            {
                m_DrivesWrapper.saveAll();
            }
            catch (SlDrivesSvcException ex)
            {
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, ex.InnerException);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.SaveControlUnits");
        }

        public Guid SaveControlUnitsAsync(SaveProgress onProgress, SaveCompleted onCompleted)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.SaveControlUnitsAsync");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dSaveProgress = onProgress;
            m_dSaveCompleted = onCompleted;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnSaveCUsCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.save, null });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.SaveControlUnitsAsync");
            return m_cbGuid;

        }

        /// <summary>
        /// Runs without a status callback; the Guid returned is the one the inner overload stored
        /// in m_cbGuid.
        /// </summary>
        public Guid StartDrivesDeviceConfigAsync(DrivesDeviceConfigFinished cbFinished)
        {
            StartDrivesDeviceConfigAsync(cbFinished, null);
            return m_cbGuid;
        }

        /// <summary>
        /// The worker starts device configuration and then polls its status, reporting each change
        /// through cbStatus, which may be null, on the worker thread. cbFinished receives the
        /// result once polling ends.
        /// </summary>
        public Guid StartDrivesDeviceConfigAsync(DrivesDeviceConfigFinished cbFinished, DrivesDeviceConfigStatus cbStatus)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.StartDrivesDeviceConfigAsync");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dDrivesDeviceConfigFinished = cbFinished;
            m_dDrivesDeviceConfigStatus = cbStatus;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnDrivesDeviceConfigFinished;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.driveDeviceConfig, null });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.StartDrivesDeviceConfigAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Must be called while a device configuration run is active, because it uses
        /// m_BackgroundWorker directly. cbFinished is added to the stored callback, so both the
        /// starter's callback and this one run when the worker finishes. The stop itself goes
        /// through the wrapper. CancelAsync only changes which line the worker logs, and the worker
        /// still returns 0.
        /// </summary>
        public void StopDrivesDeviceConfigAsync(DrivesDeviceConfigFinished cbFinished)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.StopDrivesDeviceConfigAsync");
            m_dDrivesDeviceConfigFinished += cbFinished;
            m_DrivesWrapper.stopDrivesDeviceConfig();
            m_BackgroundWorker.CancelAsync();
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.StopDrivesDeviceConfigAsync");
        }

        /// <summary>
        /// Target and actual reads share the worker action readTopology and differ only in args[1]:
        /// false here, true in ReadActualTopologyAsync. The callback receives the XML text left in
        /// m_sTopology, which is empty on failure.
        /// </summary>
        public Guid ReadTargetTopologyAsync(ReadTopologyFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ReadTargetTopologyAsync");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dReadTopologyFinished = cb;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnReadTopologyCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.readTopology, false });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ReadTargetTopologyAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Passes true, which bwReadTopology forwards to readTopologyComponents.
        /// </summary>
        public Guid ReadActualTopologyAsync(ReadTopologyFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ReadActualTopologyAsync");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dReadTopologyFinished = cb;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnReadTopologyCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.readTopology, true });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ReadActualTopologyAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Forwards to getTypeIdName with language before shortText, following the wrapper's
        /// parameter order.
        /// </summary>
        public string GetTypeInfo(int typeId, bool shortText, string language)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.GetTypeInfo");
            String s = "";
            try
            {
                s = m_DrivesWrapper.getTypeIdName(typeId, language, shortText);
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   info = " + s);
            }
            catch (SlDrivesSvcException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.DrivesSvc, ex.ErrorNumber, "   exception = " + ex.Message);
                throw new DrivesSvcException(ex.Message, ex.ErrorNumber, null);
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.GetTypeInfo");
            return s;
        }

        /// <summary>
        /// Maps five fixed codes to labels; any other value, negatives included, gives "Unknown".
        /// Example: 41 gives "Middle".
        /// </summary>
        public string GetCompareModeInfo(int compareMode)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.GetCompareModeInfo");
            string s = "Unknown";
            switch (compareMode)
            {
                case 32:
                    s = "Minimum";
                    break;
                case 33:
                    s = "Low";
                    break;
                case 41:
                    s = "Middle";
                    break;
                case 43962:
                    s = "Not valid";
                    break;
                case 65535:
                    s = "High";
                    break;
                default:
                    s = "Unknown";
                    break;
            }
            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   compareMode = " + s);
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.GetCompareModeInfo");
            return s;
        }

        /// <summary>
        /// Codes 0 to 3 map to fixed messages and anything else gives "Unknown". Example: 2 gives
        /// the message about the missing target topology.
        /// </summary>
        public string GetStateInfo(int state)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.GetStateInfo");
            String s = "Unknown";

            switch (state)
            {
                case 0:
                    s = "Topology ok.";
                    break;
                case 1:
                    s = "No Actual Topology available. First commissioning required.";
                    break;
                case 2:
                    s = "No target topology. Possible gateway failure.";
                    break;
                case 3:
                    s = "Failed to read topology.";
                    break;
                default:
                    s = "Unknown";
                    break;
            }
            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   state = " + s);
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.GetStateInfo");
            return s;
        }

        /// <summary>
        /// A null Drive in args[1] makes the worker call the wrapper's parameterless
        /// setFactorySettings.
        /// </summary>
        public Guid ActivateFactorySettingsAsync(ActivateFactorySettingsFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ActivateFactorySettingsAsync - all drives");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dActivateFactorySettingsFinished = cb;
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnFactorySettingCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.factorySettings, null });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ActivateFactorySettingsAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// drive.DriveObjectName is read for the log before SetBusy, so a null drive throws
        /// NullReferenceException before the instance is marked busy. The worker later reads
        /// DriveHandle and DriveObjectName from this same object on the worker thread.
        /// </summary>
        public Guid ActivateFactorySettingsAsync(Drive drive, ActivateFactorySettingsFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.ActivateFactorySettingsAsync - Drive: " + drive.DriveObjectName + ", axis: " + drive.AxisName);
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dActivateFactorySettingsFinished = cb;
            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnFactorySettingCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.factorySettings, drive });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.ActivateFactorySettingsAsync");
            return m_cbGuid;
        }

        /// <summary>
        /// Only targetNode.LogicalPath reaches the worker. After the wrapper's
        /// getASCIIParameterFile returns, the worker deletes empty .log files under that path. The
        /// callback receives only a status made from the worker's result.
        /// </summary>
        public Guid GetASCIIParameterFileAsync(Node targetNode, GetParameterFileFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.GetASCIIParameterFileAsync() ");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dGetParameterFileFinished = cb;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnParameterFileActionCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.getParameterFile, targetNode.LogicalPath });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.GetASCIIParameterFileAsync()");
            return m_cbGuid;
        }

        /// <summary>
        /// Mirror of the get: putASCIIParameterFile receives sourceNode.LogicalPath. The shared
        /// completion handler picks this callback when no get callback is stored.
        /// </summary>
        public Guid PutASCIIParameterFileAsync(Node sourceNode, PutParameterFileFinished cb)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.PutASCIIParameterFileAsync() ");
            SetBusy();

            m_cbGuid = Guid.NewGuid();
            m_dPutParameterFileFinished = cb;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += RunAsyncAction;
            m_BackgroundWorker.RunWorkerCompleted += OnParameterFileActionCompleted;
            m_BackgroundWorker.RunWorkerAsync(new object[2] { BackgroundworkerAction.putParameterFile, sourceNode.LogicalPath });

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.PutASCIIParameterFileAsync()");
            return m_cbGuid;
        }

        /// <summary>
        /// The option check runs first, so when it fails the constructor throws before any wrapper
        /// or worker exists. The finalizer still runs on such an object, and Dispose(false) finds
        /// the wrapper null. m_oBusy is a boxed copy of the false flag, made once here and used
        /// only as the lock object in SetBusy and ResetBusy.
        /// </summary>
        private void InitClass(string ncu)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.InitClass");

            //P66 option
            if (!LicenseSvc.CheckOption())
            {
                throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");
            }
            
            m_sNcu = ncu;
            m_bBusy = false;
            m_oBusy = m_bBusy;
            m_sNcu = ncu;
            m_DrivesWrapper = new SlDrivesSvcWrapper(ncu);
            // The readiness worker is created once and reused; only the readiness getters start
            // it.
            m_DrivesReadyBackgroundWorker = new BackgroundWorker();
            m_DrivesReadyBackgroundWorker.WorkerSupportsCancellation = true;
            m_DrivesReadyBackgroundWorker.DoWork += DrivesReadyForConfigWorker;
            m_DrivesReadyBackgroundWorker.RunWorkerCompleted += DrivesReadyForConfigWorker_Completed;
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.InitClass");
        }

        /// <summary>
        /// Creates a new Drive at index and copies the wrapper object's fields into it. index must
        /// be below the array length, which ListDrives guarantees by sizing the array to the sum of
        /// all lists. An unrecognised m_lDriveType leaves DriveType at the Drive constructor's
        /// default.
        /// </summary>
        private void AddToDriveList(SlDriveObject slD, Drive[] drivesList, int index)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.AddToDriveList at index = " + index.ToString() + ", drive object name = " + slD.m_szDoName);
            drivesList[index] = new Drive();

            switch (slD.m_lDriveType)
            {
                case SlDriveType.IO_COMP:
                    drivesList[index].DriveType = DriveType.IO;
                    break;
                case SlDriveType.TYPE_COM:
                    drivesList[index].DriveType = DriveType.ComModule;
                    break;
                case SlDriveType.TYPE_CU:
                    drivesList[index].DriveType = DriveType.ControlUnit;
                    break;
                case SlDriveType.TYPE_DC:
                    drivesList[index].DriveType = DriveType.Drive;
                    break;
                case SlDriveType.TYPE_LM:
                    drivesList[index].DriveType = DriveType.LineModule;
                    break;
                default:
                    break;
            }

            drivesList[index].AxisName = slD.m_szAxName;
            drivesList[index].AxisNumber = slD.m_lAxNr;
            drivesList[index].BusAddress = slD.m_lBusAddr;
            drivesList[index].DriveObjectId = slD.m_lDoId;
            drivesList[index].DriveObjectName = slD.m_szDoName;
            drivesList[index].DriveObjectTypeId = slD.m_lDoTypeId;
            drivesList[index].SlaveAddress = slD.m_lSlaveAddr;
            drivesList[index].DriveHandle = slD.m_lDrvHandle;

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.AddToDriveList");
        }

        /// <summary>
        /// Runs when the list worker finishes. The worker is disposed and busy is cleared before
        /// the client is called, so the client may start another operation from inside its
        /// callback. Reading e.Result rethrows any exception the worker raised, and by then the
        /// busy flag is already cleared.
        /// </summary>
        private void OnDriveListCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnDriveListCompleted");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            Drive[] drives = (Drive[])e.Result;
            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   " + drives.Length.ToString() + " drives found.");
           
            if (m_dListCompleted != null)
            {
                m_dListCompleted(m_cbGuid, drives);
                m_dListCompleted = null;
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnDriveListCompleted");
        }

        /// <summary>
        /// Called by the wrapper during saveAllAsync, with the percentage passed through unchanged.
        /// This class does no thread marshalling, so onProgress runs on whatever thread the wrapper
        /// calls from.
        /// </summary>
        private void OnSaveProgress(int percentage)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnSaveProgress, percentage = " + percentage.ToString());
            if (m_dSaveProgress != null)
            {
                m_dSaveProgress(m_cbGuid, percentage);
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (progress).");
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnSaveProgress");
        }

        /// <summary>
        /// Shared by SaveAsync and SaveControlUnitsAsync. The worker's int code is wrapped in a
        /// DrivesSvcStatus, and both save callbacks are cleared afterwards. When no completion
        /// callback is stored, e.Result is never read.
        /// </summary>
        private void OnSaveCUsCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnSaveCUsCompleted");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            if (m_dSaveCompleted != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dSaveCompleted(m_cbGuid, status);
                m_dSaveCompleted = null;
                m_dSaveProgress = null;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnSaveCUsCompleted");
        }


        /// <summary>
        /// Passes on the topology text that bwReadTopology produced on the worker thread, then
        /// empties it, so m_sTopology holds data only between the end of the worker and this call.
        /// The status is 0 after a successful read; otherwise it is the error number caught there.
        /// </summary>
        private void OnReadTopologyCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnReadTopologyCompleted");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            if (m_dReadTopologyFinished != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dReadTopologyFinished(m_cbGuid, m_sTopology, status);
                m_dReadTopologyFinished = null;
                m_sTopology = "";
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnReadTopologyCompleted");
        }

        /// <summary>
        /// Used by both factory-settings starters, with the same dispose, reset and notify order as
        /// the other handlers.
        /// </summary>
        private void OnFactorySettingCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnFactorySettingCompleted");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            if (m_dActivateFactorySettingsFinished != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dActivateFactorySettingsFinished(m_cbGuid, status);
                m_dActivateFactorySettingsFinished = null;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnFactorySettingCompleted");
        }

        /// <summary>
        /// The status callback is cleared even when no finished callback is stored. Because
        /// StopDrivesDeviceConfigAsync combines callbacks with +=, this one call can invoke several
        /// delegates in turn.
        /// </summary>
        private void OnDrivesDeviceConfigFinished(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnDrivesDeviceConfigFinished");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            if (m_dDrivesDeviceConfigFinished != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dDrivesDeviceConfigFinished(m_cbGuid, status);
                m_dDrivesDeviceConfigFinished = null;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }
            m_dDrivesDeviceConfigStatus = null;

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnDrivesDeviceConfigFinished");
        }
       
        /// <summary>
        /// One handler serves both get and put, and the get callback is checked first. Each starter
        /// sets only its own field and the branch taken clears it, so after a normal run the other
        /// field is already null.
        /// </summary>
        private void OnParameterFileActionCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.OnParameterFileActionCompleted");

            if (m_BackgroundWorker != null)
            {
                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }

            ResetBusy();

            if (m_dGetParameterFileFinished != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dGetParameterFileFinished(m_cbGuid, status);
                m_dGetParameterFileFinished = null;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }
            else if (m_dPutParameterFileFinished != null)
            {
                DrivesSvcStatus status = new DrivesSvcStatus((int)e.Result);
                m_dPutParameterFileFinished(m_cbGuid, status);
                m_dPutParameterFileFinished = null;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   client succesfully informed (completed).");
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.OnParameterFileActionCompleted");
        }

        /// <summary>
        /// Recursively deletes files of length 0 whose lower-cased extension is .log. Example:
        /// a.LOG of 0 bytes is deleted, while b.log of 10 bytes and c.txt of 0 bytes stay. An
        /// exception ends the work at the current level and is only logged as a warning. Each
        /// recursive call has its own catch, so a failure inside one subdirectory does not stop its
        /// siblings.
        /// </summary>
        private void DeleteZeroLengthLogFiles(String path)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "DrivesSvc.DeleteZeroLengthLogFiles");

            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] fis = di.GetFiles();

                foreach (FileInfo fi in fis)
                {
                    if (fi.Extension.ToLower() == ".log" && fi.Length == 0)
                    {
                        fi.Delete();
                    }
                }

                DirectoryInfo[] dis = di.GetDirectories();
                foreach(DirectoryInfo di2 in dis)
                {
                    DeleteZeroLengthLogFiles(di2.FullName);
                }

            }
            catch(Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, ex.Message);
            }

            Logging.StepOut(SvcEnum.DrivesSvc, "DrivesSvc.DeleteZeroLengthLogFiles");

        }

        /// <summary>
        /// With disposing true, the readiness worker is released as well; the wrapper is released
        /// on both paths, including from the finalizer. The flag makes later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bIsDisposed)
            {
                if (disposing)
                {
                    if (m_DrivesReadyBackgroundWorker != null)
                    {
                        m_DrivesReadyBackgroundWorker.Dispose();
                        m_DrivesReadyBackgroundWorker = null;
                    }
                }

                if (m_DrivesWrapper != null)
                {
                    m_DrivesWrapper.Dispose();
                    m_DrivesWrapper = null;
                }
            }
            m_bIsDisposed = true;
            return; 
        }

        /// <summary>
        /// Test-and-set under the m_oBusy lock, so two threads cannot both start an operation.
        /// Every starter calls this first, so a second start while busy throws
        /// DrivesSvcBusyException and leaves the running operation's Guid, callbacks and worker
        /// untouched.
        /// </summary>
        private void SetBusy()
        {
            Monitor.Enter(m_oBusy);
            try
            {
                if (m_bBusy)
                {
                    throw new DrivesSvcBusyException("Instance busy !");
                }
                m_bBusy = true;
            }
            finally
            {
                Monitor.Exit(m_oBusy);
            }
        }

        /// <summary>
        /// Clears the flag under the same lock so that the next start can proceed; called by every
        /// completion handler and by Cancel.
        /// </summary>
        private void ResetBusy()
        {
            Monitor.Enter(m_oBusy);
            m_bBusy = false;
            Monitor.Exit(m_oBusy);
        }

        /// <summary>
        /// Passed as args[0] to RunAsyncAction to select the work; the values run from 0 to 7 in
        /// declaration order.
        /// </summary>
        private enum BackgroundworkerAction : int
        {
            none = 0,
            list,
            save,
            readTopology,
            factorySettings,
            driveDeviceConfig,
            getParameterFile,
            putParameterFile
        };

        /// <summary>
        /// DoWork handler for every asynchronous operation, running on the worker thread. args[1]
        /// carries each starter's operand: a DriveType for list, a bool for readTopology, a Drive
        /// or null for factorySettings, a logical path for the parameter-file actions, and null for
        /// save and driveDeviceConfig. Every branch except list stores a result that the completion
        /// handlers cast with (int).
        /// </summary>
        private void RunAsyncAction(Object sender, DoWorkEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "BW: DrivesSvc.RunAsyncAction");

            Object[] args = (Object[])e.Argument;
            BackgroundworkerAction action = (BackgroundworkerAction)args[0];

            if (action == BackgroundworkerAction.list)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: list drives ...");
                Drive[] drives = ListDrives((DriveType)args[1]);
                e.Result = drives;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: " + drives.Length.ToString() + " drives found.");
            }
            else if (action == BackgroundworkerAction.save)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: save drives ...");
                // The wrapper calls OnSaveProgress while it works; its int return, logged in hex,
                // is the save result code.
                int r = m_DrivesWrapper.saveAllAsync(new SlSaveProgress(OnSaveProgress));
                e.Result = r;
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: save done, error = 0x" + r.ToString("X"));
            }
            else if (action == BackgroundworkerAction.readTopology)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: read topology ...");
                // Turns the boxed flag back into a bool; the target read passes false and the
                // actual read passes true.
                bool actualTopology = Convert.ToBoolean(args[1]);
                e.Result =  bwReadTopology(actualTopology);
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: read topology done.");
            }
            else if (action == BackgroundworkerAction.factorySettings)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: set factory settings ...");
                Drive drive = (Drive)args[1];
                // A null drive comes from the overload that takes no drive.
                if (drive == null)
                {
                    int r = m_DrivesWrapper.setFactorySettings();
                    e.Result = r;
                    Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: set factory settings for all CU's, error = 0x" + r.ToString("X"));
                }
                else
                {
                    int r = m_DrivesWrapper.setFactorySettings(drive.DriveHandle, drive.DriveObjectName);
                    e.Result = r;
                    Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: set factory settings, error = 0x" + r.ToString("X"));
                }
            }
            else if (action == BackgroundworkerAction.driveDeviceConfig)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: drives device config ...");
                int r = m_DrivesWrapper.startDrivesDeviceConfig();
                // Polling starts only when the start call returned 0; any other value becomes the
                // result without polling.
                if (r == 0)
                {
                    int deviceConfigStatus = m_DrivesWrapper.getDrivesDeviceConfigStatus();
                    int deviceConfigStatus_Old = deviceConfigStatus;
                    // Loops while the status is positive, so 0 or a negative value ends it. Only a
                    // change from the previous reading is reported, so the reading taken before
                    // the loop is never reported. Example: readings 2, 2, 1, 0 (the first before
                    // the loop) report 1 and then 0, sleeping 100 ms after each positive reading
                    // but not after the 0. If the first reading is 0, nothing is reported.
                    while (deviceConfigStatus > 0)
                    {
                        deviceConfigStatus = m_DrivesWrapper.getDrivesDeviceConfigStatus();
                        if (deviceConfigStatus != deviceConfigStatus_Old)
                        {
                            DrivesSvcStatus status = new DrivesSvcStatus();
                            // The raw status is cast straight to DeviceConfigActivity, so the enum
                            // values must match the wrapper's numeric codes.
                            status.DeviceConfigStatus = (Siemens.Elsavel.Operate.Services.DeviceConfigActivity)deviceConfigStatus;
                            deviceConfigStatus_Old = deviceConfigStatus;
                            if (m_dDrivesDeviceConfigStatus != null)
                            {
                                m_dDrivesDeviceConfigStatus(m_cbGuid, status);
                            }
                            Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: drives device config, new status = " + status.DeviceConfigStatus.ToString());
                        }

                        if (deviceConfigStatus != 0)
                        {
                            Thread.Sleep(100);
                        }
                    }

                    // Cancellation is checked only after polling ends and changes only the log
                    // line; the result below is 0 either way.
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: drives device config canceled !");
                    }
                    else
                    {
                        Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: drives device config finished !");
                    }
                    e.Result = 0;
                }
                else
                {
                    e.Result = r;
                    Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: drives device config start failed, error = 0x" + r.ToString("X"));
                }
            }
            else if (action == BackgroundworkerAction.getParameterFile)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: get drives parameter files ...");
                String path = (String)args[1];
                if (args.Length > 2)
                {
                    Drive drive = (Drive)args[2];
                    e.Result = m_DrivesWrapper.getASCIIParameterFile(path, drive.DriveHandle);
                }
                else
                {
                    e.Result = m_DrivesWrapper.getASCIIParameterFile(path);
                }
                // Runs after the wrapper returns, whatever its result, on the same path that was
                // handed to it.
                DeleteZeroLengthLogFiles(path);
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: get drives parameter files done. Result = " + e.Result.ToString());
            }
            else if (action == BackgroundworkerAction.putParameterFile)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: put drives parameter files ...");
                String path = (String)args[1];
                if (args.Length > 2)
                {
                    Drive drive = (Drive)args[2];
                    e.Result = m_DrivesWrapper.putASCIIParameterFile(path, drive.DriveHandle);
                }
                else
                {
                    e.Result = m_DrivesWrapper.putASCIIParameterFile(path);
                }
                // Same clean-up as after the get, on the path handed to putASCIIParameterFile.
                DeleteZeroLengthLogFiles(path);
                Logging.Log(TraceLevel.Verbose, SvcEnum.DrivesSvc, 0, "   BW: put drives parameter files done. Result = " + e.Result.ToString());
            }
            Logging.StepOut(SvcEnum.DrivesSvc, "BW: DrivesSvc.RunAsyncAction");
        }

        /// <summary>
        /// Runs on the worker thread and leaves its XML in m_sTopology for OnReadTopologyCompleted,
        /// returning 0 or an error number. If a fixed test file exists in the application base
        /// directory, target and actual XML are first built from it and written next to it.
        /// m_sTopology is cleared after each write, so only the wrapper read below decides the
        /// result.
        /// </summary>
        private int bwReadTopology(bool actualTopology)
        {
            int localErrorCode = 0;
            try
            {
                string internalTopologyInputFile = AppDomain.CurrentDomain.BaseDirectory
                + "SiemensInternalTopologyTest.txt";
                // The output names drop the last four characters of the input path, its .txt
                // extension, and append Target.xml or Actual.xml.
                if (File.Exists(internalTopologyInputFile))
                {
                    XmlTopologyBuilder builder = new XmlTopologyBuilder();
                    // Called with false for the Target file and with true for the Actual file.
                    TopologyComponent[] components = builder.MakeComponentsFromFileInfo(internalTopologyInputFile, false);
                    m_sTopology = builder.MakeXmlTopology(components);


                    //save xml files
                    File.WriteAllText(internalTopologyInputFile.Substring(0, internalTopologyInputFile.Length - 4) + "Target.xml", m_sTopology);
                    m_sTopology = "";

                    components = builder.MakeComponentsFromFileInfo(internalTopologyInputFile, true);
                    m_sTopology = builder.MakeXmlTopology(components);

                    File.WriteAllText(internalTopologyInputFile.Substring(0, internalTopologyInputFile.Length - 4) + "Actual.xml", m_sTopology);
                    m_sTopology = "";
                }

                // A wrapper failure leaves an empty topology and returns the wrapper's error
                // number instead of throwing.
                try
                {
                    TopologyComponent[] components2 = m_DrivesWrapper.readTopologyComponents(actualTopology);
                    XmlTopologyBuilder builder2 = new XmlTopologyBuilder();
                    m_sTopology = builder2.MakeXmlTopology(components2);
                    localErrorCode = 0;
                }
                catch (SlDrivesSvcException ex)
                {
                    m_sTopology = "";
                    localErrorCode = ex.ErrorNumber;
                }
            }
            catch (DrivesSvcException ex)
            {
                // Catches DrivesSvcException raised anywhere in the block. Other exception types
                // are not caught; they end the worker and surface when OnReadTopologyCompleted
                // reads e.Result.
                m_sTopology = "";
                localErrorCode = ex.ErrorNumber;
                Logging.Log(TraceLevel.Warning, SvcEnum.DrivesSvc, 0, "   BW: read topology, error = 0x" + ex.ErrorNumber.ToString("X"));
            }

            return localErrorCode;
        }

        /// <summary>
        /// Blocks in the wrapper's waitForDrivesReadyForConfig, then pauses, so the completion
        /// handler's reset of the wrapper state comes at least a second after the wait returns; the
        /// getters can keep reading the state during that time.
        /// </summary>
        private void DrivesReadyForConfigWorker(Object sender, DoWorkEventArgs e)
        {
            Logging.StepIn(SvcEnum.DrivesSvc, "BW: DrivesSvc.DrivesReadyForConfigWorker");
            m_DrivesWrapper.waitForDrivesReadyForConfig();

            // Wait 1 second
            Thread.Sleep(1000);

            Logging.StepOut(SvcEnum.DrivesSvc, "BW: DrivesSvc.DrivesReadyForConfigWorker");
        }

        /// <summary>
        /// Clears the wrapper's ready state and the active flag, so the next readiness getter
        /// starts a fresh wait.
        /// </summary>
        private void DrivesReadyForConfigWorker_Completed(Object sender, RunWorkerCompletedEventArgs e)
        {
            m_DrivesWrapper.resetDrivesReadyForConfigState();
            m_bDrivesReadyBackgroundWorkerActive = false;
        }

        // [private fields]
        private String m_sNcu = "";
        /// <summary>
        /// Id of the most recent asynchronous start. Each start overwrites it and every callback
        /// receives it, so it identifies the operation only because one runs at a time.
        /// </summary>
        private Guid m_cbGuid;
        
        /// <summary>
        /// True from SetBusy in a starter until ResetBusy in a completion handler or in Cancel.
        /// </summary>
        private bool m_bBusy;
        /// <summary>
        /// Boxed once in InitClass and used only as the lock object for m_bBusy.
        /// </summary>
        private Object m_oBusy;
        /// <summary>
        /// Set by Dispose(bool) so that a second call does nothing.
        /// </summary>
        private bool m_bIsDisposed;

        /// <summary>
        /// Created in InitClass and released in Dispose(bool); null after disposal.
        /// </summary>
        private SlDrivesSvcWrapper m_DrivesWrapper;
        /// <summary>
        /// Written by bwReadTopology on the worker thread; read and emptied by
        /// OnReadTopologyCompleted.
        /// </summary>
        private string m_sTopology;

        /// <summary>
        /// Last value read by DrivesAccessible, or the value most recently written through its
        /// internal setter.
        /// </summary>
        private bool m_bDrivesAccessible;
        private BackgroundWorker m_DrivesReadyBackgroundWorker;
        /// <summary>
        /// Set by a readiness getter when it starts the worker; cleared by
        /// DrivesReadyForConfigWorker_Completed.
        /// </summary>
        private bool m_bDrivesReadyBackgroundWorkerActive;

        /// <summary>
        /// There is one delegate field per kind of asynchronous operation. Each is set by its
        /// starter and cleared by its completion handler after the call.
        /// </summary>
        private ListDrivesCompleted m_dListCompleted;
        private SaveProgress m_dSaveProgress;
        private SaveCompleted m_dSaveCompleted;
        private ReadTopologyFinished m_dReadTopologyFinished;
        private ActivateFactorySettingsFinished m_dActivateFactorySettingsFinished;
        private DrivesDeviceConfigFinished m_dDrivesDeviceConfigFinished;
        private DrivesDeviceConfigStatus m_dDrivesDeviceConfigStatus;
        private GetParameterFileFinished m_dGetParameterFileFinished;
        private PutParameterFileFinished m_dPutParameterFileFinished;
        /// <summary>
        /// Worker of the current asynchronous operation, null when none is running; each starter
        /// replaces it, and the completion handler or Cancel disposes it.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;

    } //class


} //namespace
