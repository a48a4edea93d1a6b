/*
 * Translates trip identifiers between the native Trip API's one-byte codes and the managed
 * TripSvcWrapperTripEvents enum, and tears down the native trip service on disposal.
 * MakeNetApiTripIds decodes a byte buffer into a caller-supplied enum array, and
 * MakeOperateTripIds encodes an enum array into a byte buffer; in both, the managed array's Length
 * sets how many bytes are touched, so the buffer must hold at least that many. The mappings are
 * not exact inverses: three enum values accept two codes each on decode but emit one on encode.
 * Explicit Dispose disconnects and unregisters before deleting the native service; finalization
 * only deletes it.
 */
using System;

namespace TelriVio
{
    #region public class SlTripSvcWrapper
    /// <summary>
    /// C# wrapper for the ELSAVEL Solution Line Trip API.
    /// </summary>
    /// <version> Version 1.0 </version>
    public partial class SlTripSvcWrapper : IDisposable
    {
        #region private data
        // Trip service API object
        private unsafe SlTrp* m_pSlQTrpSvc;
        // object to handle status changed event
        private TripSvcStatusChanged m_pTripSvcStatusChanged;
        /// <summary>
        /// Raw native pointer held beside m_pSlQTrpSvc; the garbage collector neither tracks nor
        /// frees what it points to.
        /// </summary>
        private unsafe SlTripSvcWrapperCb* m_pSlTripSvcWrapperCb;
        // delegate to handle new trip objects
        private OnStatusChangedDelegate m_OnStatusChangedDelegate;
        #endregion

        #region private method
        /// <summary>
        /// Decode the trip id the NetApi works with to a henceforth public accessible trip id in native c#.
        /// </summary>
        /// <param name="buffer2TripProcess">The netapi string will be interpreted as byte values</param>
        /// <param name="nApiTripId">The netapi string, the c# wrapper gets the buffer message as either (expected) value</param>
        private unsafe void MakeNetApiTripIds(TripSvcWrapperTripEvents[] buffer2TripProcess, byte* nApiTripId)
        {
            // process the tripId
            for (int i = 0; i < buffer2TripProcess.Length; ++i)
            {
                // Reads the i-th byte of the native buffer; *(p + i) is the same as p[i]. The loop
                // bound comes from the managed array alone, so the buffer must have at least
                // buffer2TripProcess.Length bytes, and an empty array reads none. For example a
                // buffer {1, 19, 7} yields DriveAxisSimoTransition, SpindleMinToSpinMax, Invalid.
                switch (*(nApiTripId + i))
                {
                    // Code 1 is written back as 1 by MakeOperateTripIds, so it survives a
                    // decode-then-encode round trip; the same holds for 2, 3, 5, 8, 11, 19, 20,
                    // 21, 22, 27, 35, 40, 42 and 46.
                    case 1:
                        {
                            // DriveAxisSimoTransition
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.DriveAxisSimoTransition;
                            break;
                        }
                    case 2:
                        {
                            // DriveAxisTIsTransition
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.DriveAxisTIsTransition;
                            break;
                        }
                    case 3:
                        {
                            // DriveAxisTIsExceeded
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.DriveAxisTIsExceeded;
                            break;
                        }
                    // Codes 4, 6 and 7 have no case and fall to default; only codes named by case
                    // labels decode to a real event.
                    case 5:
                        {
                            // PlcCycleTimeExceeded
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.PlcCycleTimeExceeded;
                            break;
                        }
                    case 8:
                        {
                            // SafetyIntegratedPlcStop
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SafetyIntegratedPlcStop;
                            break;
                        }
                    case 11:
                        {
                            // SafetyIntegratedSSL
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SafetyIntegratedSSL;
                            break;
                        }
                    case 12:
                    // Two native codes share one event here: both 12 and 38 decode to
                    // DriveAxisIsrCycleTimeTransition, but MakeOperateTripIds encodes it as 38
                    // only. So a byte of 12 comes back as 38 after decode then encode, and the
                    // difference between the two codes is lost on the managed side.
                    case 38:
                        {
                            // DriveAxisIsrCycleTimeTransition, DriveAxisIsrCycleTimeTransitionBySi
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.DriveAxisIsrCycleTimeTransition;
                            break;
                        }
                    case 13:
                    // Same collapse as above: 13 and 43 both decode to
                    // DriveAxisIsrCycleTimeExceeded, which encodes back as 43, so 13 becomes 43 on
                    // a round trip.
                    case 43:
                        {
                            // DriveAxisIsrCycleTimeExceeded, DriveAxisIsrCycleTimeExceededBySi
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.DriveAxisIsrCycleTimeExceeded;
                            break;
                        }
                    case 19:
                        {
                            // SpindleMinToSpinMax
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SpindleMinToSpinMax;
                            break;
                        }
                    case 20:
                        {
                            // PlcCycleTimeUndercut
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.PlcCycleTimeUndercut;
                            break;
                        }
                    case 21:
                        {
                            // SinamicsDriveShutdown
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SinamicsDriveShutdown;
                            break;
                        }
                    // Code 22 round-trips unchanged; codes 23 to 26 have no case and decode to
                    // Invalid.
                    case 22:
                        {
                            // NckAlarmControl771_1
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.NckAlarmControl771_1;
                            break;
                        }
                    case 27:
                        {
                            // PlatformDiagAlarmEE11_1
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.PlatformDiagAlarmEE11_1;
                            break;
                        }
                    case 32:
                    // 32 and 41 both decode to SafetyIntegratedOverrun; the encoder writes 41 for
                    // it, so a 32 in the input returns as 41.
                    case 41:
                        {
                            // SafetyIntegratedOverrun, SafetyIntegratedOverrunBrake
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SafetyIntegratedOverrun;
                            break;
                        }
                    // Code 35 decodes to SSLPowerEnabled, an enum value distinct from
                    // SafetyIntegratedSSL (code 11); the two are not merged.
                    case 35:
                        {
                            // SSLPowerEnabled
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SSLPowerEnabled;
                            break;
                        }
                    case 40:
                        {
                            // SafetyIntegratedSafeDeceleration
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.SafetyIntegratedSafeDeceleration;
                            break;
                        }
                    // 42 and 46 are the highest codes listed; every byte above 46 goes to default.
                    case 42:
                        {
                            // PlcUserAlarmControl8010
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.PlcUserAlarmControl8010;
                            break;
                        }
                    case 46:
                        {
                            // PlcDiagAlarm160050_110
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.PlcDiagAlarm160050_110;
                            break;
                        }
                    // Any byte matched by no case label, including 0 and gaps such as 4 or
                    // anything above 46, becomes Invalid. Every array slot is therefore assigned
                    // on each pass, so earlier contents of a reused array never survive. Invalid
                    // encodes to 0 in MakeOperateTripIds, and 0 decodes back to Invalid.
                    default:
                        {
                            buffer2TripProcess[i] = TripSvcWrapperTripEvents.Invalid;
                            break;
                        }
                }// switch (nApiTripId[i])
            }// for
        }
        #endregion
  
        /// <summary>
        /// Decode the trip ids the SL can work with to the the NetApi works with.
        /// </summary>
        /// <param name="buffer2TripProcess">Buffer contains trip events</param>
        /// <param name="nApiTripId">The netapi string, the c# wrapper gets the buffer message as either (expected) value</param>
        private unsafe void MakeOperateTripIds(TripSvcWrapperTripEvents[] buffer2TripProcess, byte* nApiTripId)
        {
            // process the tripId
            for (int i = 0; i < buffer2TripProcess.Length; ++i)
            {
                // Encodes the i-th enum value into the i-th byte of the native buffer, writing
                // exactly buffer2TripProcess.Length bytes, so the buffer must be at least that
                // long. Each value has one output code, for example {SpindleMinToSpinMax,
                // SafetyIntegratedOverrun} becomes {19, 41}.
                switch (buffer2TripProcess[i])
                {
                    // 1 is the code the decoder maps to this value, so this entry and the other
                    // single-code entries below are exact inverses of MakeNetApiTripIds.
                    case TripSvcWrapperTripEvents.DriveAxisSimoTransition:
                        {
                            // DriveAxisSimoTransition
                            nApiTripId[i] = 1;
                            break;
                        }
                    case TripSvcWrapperTripEvents.DriveAxisTIsTransition:
                        {
                            // DriveAxisTIsTransition
                            nApiTripId[i] = 2;
                            break;
                        }
                    case TripSvcWrapperTripEvents.DriveAxisTIsExceeded:
                        {
                            // DriveAxisTIsExceeded
                            nApiTripId[i] = 3;
                            break;
                        }
                    case TripSvcWrapperTripEvents.PlcCycleTimeExceeded:
                        {
                            // PlcCycleTimeExceeded
                            nApiTripId[i] = 5;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SafetyIntegratedPlcStop:
                        {
                            // SafetyIntegratedPlcStop
                            nApiTripId[i] = 8;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SafetyIntegratedSSL:
                        {
                            // SafetyIntegratedSSL
                            nApiTripId[i] = 11;
                            break;
                        }
                    // The decoder accepts 12 or 38 for this value; the encoder always chooses 38,
                    // so input that arrived as 12 leaves as 38.
                    case TripSvcWrapperTripEvents.DriveAxisIsrCycleTimeTransition:
                        {
                            // DriveAxisIsrCycleTimeTransition
                            nApiTripId[i] = 38;
                            break;
                        }
                    // Emits 43, not 13, though both decode to this value.
                    case TripSvcWrapperTripEvents.DriveAxisIsrCycleTimeExceeded:
                        {
                            // DriveAxisIsrCycleTimeExceeded
                            nApiTripId[i] = 43;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SpindleMinToSpinMax:
                        {
                            // SpindleMinToSpinMax
                            nApiTripId[i] = 19;
                            break;
                        }
                    case TripSvcWrapperTripEvents.PlcCycleTimeUndercut:
                        {
                            // PlcCycleTimeUndercut
                            nApiTripId[i] = 20;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SinamicsDriveShutdown:
                        {
                            // SinamicsDriveShutdown
                            nApiTripId[i] = 21;
                            break;
                        }
                    case TripSvcWrapperTripEvents.NckAlarmControl771_1:
                        {
                            // NckAlarmControl771_1
                            nApiTripId[i] = 22;
                            break;
                        }
                    case TripSvcWrapperTripEvents.PlatformDiagAlarmEE11_1:
                        {
                            // PlatformDiagAlarmEE11_1
                            nApiTripId[i] = 27;
                            break;
                        }
                    // Emits 41, not 32, though both decode to this value.
                    case TripSvcWrapperTripEvents.SafetyIntegratedOverrun:
                        {
                            // SafetyIntegratedOverrun
                            nApiTripId[i] = 41;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SSLPowerEnabled:
                        {
                            // SafetyIntegratedSSLPowerEnabled
                            nApiTripId[i] = 35;
                            break;
                        }
                    case TripSvcWrapperTripEvents.SafetyIntegratedSafeDeceleration:
                        {
                            // SafetyIntegratedSafeDeceleration
                            nApiTripId[i] = 40;
                            break;
                        }
                    case TripSvcWrapperTripEvents.PlcUserAlarmControl8010:
                        {
                            // PlcUserAlarmControl8010
                            nApiTripId[i] = 42;
                            break;
                        }
                    case TripSvcWrapperTripEvents.PlcDiagAlarm160050_110:
                        {
                            // PlcDiagAlarm16_050_110
                            nApiTripId[i] = 46;
                            break;
                        }
                    // Invalid, and any enum value without a case here, is written as 0. The
                    // decoder has no case for 0, so it returns as Invalid, which keeps that pair
                    // stable across round trips.
                    default:
                        {
                            nApiTripId[i] = 0;
                            break;
                        }
                }// switch (buffer2TripProcess[i])
            }// for
        }

        #region C# constructors and destructors
        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit Dispose disconnects and unregisters, then deletes the native trip service;
            // the finalizer path deletes the native trip service only.
            if (disposing)
            {
                // dispose managed resources
                DoDisconnectAndUnregister();
                // Both branches end in DeleteTripSvc, so the native trip service is deleted
                // whichever path runs; here it comes last, after disconnecting and unregistering.
                DeleteTripSvc();
            }
            else
            {
                // On the finalizer thread other managed objects may already have been finalized,
                // so, following the standard dispose pattern, this branch skips
                // DoDisconnectAndUnregister and only deletes native state.
                DeleteTripSvc();
            }
        }
        #endregion

        #region Dispose()
        /// <summary> Disposes this object. </summary>
        public void Dispose()
        {
            // Remove the dispose responsibility from the Garbage Collector 
            // for this object and call Dispose(true) to solve all resources. 
            Dispose(true);
            // Suppresses finalization; DeleteTripSvc was already reached by Dispose(true).
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
    #endregion
}
