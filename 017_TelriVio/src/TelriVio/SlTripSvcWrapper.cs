/*
 * Declares the trip service delegates and converts trip codes between a native byte array and the
 * managed TripSvcWrapperTripEvents enum. MakeNetApiTripIds reads native bytes into enum values and
 * MakeOperateTripIds writes enum values back as bytes; the caller supplies both arrays, and the
 * managed array's length sets how many bytes are read or written. Several native codes collapse to
 * one enum value, so a byte read and written back does not always come out unchanged. Dispose
 * releases the native trip service held in m_pSlQTrpSvc.
 */
using System;

namespace TelriVio
{

public delegate void OnStatusChangedDelegate(bool isRecording);

/// <summary>
/// Handler delegate to receive new file archive from the server. &lt;BR>
/// &lt;BR>
/// </summary>
public delegate void SlCompleted(int nRequestId);

/// <summary>
/// Handler delegate to receive cancel events for file archive processing. &lt;BR>
/// &lt;BR>
/// </summary>
public delegate void SlCanceled(int nRequestId);

/// <summary>
/// Trip service helper class. &lt;BR>
/// &lt;BR>
/// </summary>
public partial class SlTripSvcWrapper : IDisposable
{
    /// <summary>
    /// The actual runtime service interface. &lt;BR>
    /// &lt;BR>
    /// </summary>
    private unsafe SlTrp *m_pSlQTrpSvc;

    /// <summary>
    /// HMI request ID. &lt;BR>
    /// &lt;BR>
    /// </summary>
    private int m_lAsyncHandle;

    private TripSvcStatusChanged m_pTripSvcStatusChanged;
    private unsafe SlTripSvcWrapperCb *m_pSlTripSvcWrapperCb;

    private OnStatusChangedDelegate m_OnStatusChangedDelegate;

    /// <summary>
    /// Fills lTripId in place from pTripArray; pTripArray must point at no fewer bytes than lTripId
    /// has elements, since nothing else bounds the read.
    /// </summary>
    private unsafe void MakeNetApiTripIds(TripSvcWrapperTripEvents[] lTripId, byte *pTripArray)
    {
        // i runs from 0 to lTripId.Length - 1, so an empty managed array reads nothing through the
        // pointer.
        for (var i = 0; i < lTripId.Length; i++)
        {
            // Each byte selects one enum value, e.g. byte 3 gives eTRIP_TYPE_NO_CONTROL_CLOCK and
            // byte 46 gives eTRIP_TYPE_NF1_NO_BLOCK.
            switch (pTripArray[i])
            {
                case 1:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_NO_FEEDRATE;
                    break;

                case 2:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_NO_PATH_DATA;
                    break;

                case 3:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NO_CONTROL_CLOCK;
                    break;

                case 5:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_OSCILLATOR_SUSPENDED;
                    break;

                case 8:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_CLOCK_RATE_VIOLATED;
                    break;

                case 11:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_INTERPOLATION_ERROR;
                    break;

                // 46 sits out of numeric order; the switch matches by value, so the order of the
                // cases does not change the result.
                case 46:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_NO_BLOCK;
                    break;

                // Two native codes share one enum value here: both 12 and 38 become
                // eTRIP_TYPE_NF1_FAST_INIT_FAILED.
                case 12:
                case 38:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_FAST_INIT_FAILED;
                    break;

                // Likewise 13 and 43 both map to eTRIP_TYPE_DB_OVERFLOW.
                case 13:
                case 43:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_DB_OVERFLOW;
                    break;

                case 19:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_BB_SIZE_OSCILLATOR_INIT_FAILED;
                    break;

                case 21:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_BAD_PART_DISTANCE;
                    break;

                case 42:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_OSCILLATOR_ALLOCATE_BUFFER_FAILURE_OTHER_CLASSES;
                    break;

                case 22:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_MEM_FAULT;
                    break;

                case 27:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_DRIVE_CLOCK_RATE_INIT_FAILED;
                    break;

                case 35:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_TRACE_INIT_FAILED;
                    break;

                case 20:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_OIL_HEATING_RUNNING_MEM_CFG_CORE_OS_FAILED;
                    break;

                case 40:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_TOTAL_STARTUP_FAIL_NCK_NRT_INIT_FAIL;
                    break;

                // 32 and 41 both map to eTRIP_TYPE_DATA_CP2017.
                case 32:
                case 41:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_DATA_CP2017;
                    break;

                // Any byte not listed, including 0 and codes such as 4 or 255, becomes
                // eTRIP_TYPE_NONE.
                default:
                    lTripId[i] = TripSvcWrapperTripEvents.eTRIP_TYPE_NONE;
                    break;
            }
        }
    }

    /// <summary>
    /// Inverse of MakeNetApiTripIds: writes one byte per element of lTripId into pTripArray, which
    /// must have room for lTripId.Length bytes.
    /// </summary>
    private unsafe void MakeOperateTripIds(TripSvcWrapperTripEvents[] lTripId, byte *pTripArray)
    {
        // An empty lTripId writes nothing and leaves pTripArray untouched.
        for (var i = 0; i < lTripId.Length; i++)
        {
            // The switch is on the enum value and has a default, so exactly one byte is written
            // for every element.
            switch (lTripId[i])
            {
                // Example: eTRIP_TYPE_IPO_NO_FEEDRATE writes 1, which MakeNetApiTripIds maps back
                // to the same enum value.
                case TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_NO_FEEDRATE:
                    pTripArray[i] = 1;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_NO_PATH_DATA:
                    pTripArray[i] = 2;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NO_CONTROL_CLOCK:
                    pTripArray[i] = 3;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_OSCILLATOR_SUSPENDED:
                    pTripArray[i] = 5;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_CLOCK_RATE_VIOLATED:
                    pTripArray[i] = 8;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_INTERPOLATION_ERROR:
                    pTripArray[i] = 11;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_NO_BLOCK:
                    pTripArray[i] = 46;
                    break;

                // For merged codes the larger native value is written: a byte of 12 read in comes
                // back out as 38, and 13 comes back as 43.
                case TripSvcWrapperTripEvents.eTRIP_TYPE_NF1_FAST_INIT_FAILED:
                    pTripArray[i] = 38;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_DB_OVERFLOW:
                    pTripArray[i] = 43;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_BB_SIZE_OSCILLATOR_INIT_FAILED:
                    pTripArray[i] = 19;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_IPO_BAD_PART_DISTANCE:
                    pTripArray[i] = 21;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_OSCILLATOR_ALLOCATE_BUFFER_FAILURE_OTHER_CLASSES:
                    pTripArray[i] = 42;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_MEM_FAULT:
                    pTripArray[i] = 22;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_DRIVE_CLOCK_RATE_INIT_FAILED:
                    pTripArray[i] = 27;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_TRACE_INIT_FAILED:
                    pTripArray[i] = 35;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_OIL_HEATING_RUNNING_MEM_CFG_CORE_OS_FAILED:
                    pTripArray[i] = 20;
                    break;

                case TripSvcWrapperTripEvents.eTRIP_TYPE_NCK_TOTAL_STARTUP_FAIL_NCK_NRT_INIT_FAIL:
                    pTripArray[i] = 40;
                    break;

                // Written as 41, so a native 32 read earlier is returned as 41.
                case TripSvcWrapperTripEvents.eTRIP_TYPE_DATA_CP2017:
                    pTripArray[i] = 41;
                    break;

                // eTRIP_TYPE_NONE and any other value not listed are written as 0, which
                // MakeNetApiTripIds reads back as eTRIP_TYPE_NONE.
                default:
                    pTripArray[i] = 0;
                    break;
            }
        }
    }

    // IDisposable
    protected virtual unsafe void Dispose(bool disposing)
    {
        // The managed path cleans up through CleanUp first; both paths then dispose the native
        // trip service, and the pointer is nulled so a repeated dispose does not free it twice.
        if (disposing)
            // Dispose, clean up managed objects
            CleanUp();
        if (m_pSlQTrpSvc != null)
        {
            // Dispose, clean up unmanaged objects
            m_pSlQTrpSvc->Dispose();
            m_pSlQTrpSvc = null;
        }
    }

    /// <summary>
    /// IDisposable implementation. &lt;BR>
    /// Frees the used resources. &lt;BR> 
    /// &lt;BR>
    /// </summary>
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in Dispose(ByVal disposing As Boolean) above.
        Dispose(true);
        // Tells the runtime not to finalize this object, since Dispose(true) has already run
        // CleanUp and disposed the trip service.
        GC.SuppressFinalize(this);
    }
}
}
