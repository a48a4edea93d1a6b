/*
 * Abstract base for download operations that holds an HMI device and a working context, rejects
 * null for either at construction, and hands both to subclasses through protected properties.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Transfer.BEI;
using Siemens.Welrator.Hmi.Transfer.IntegrityCheck;
using Siemens.Welrator.Hmi.Utah.Run.Service;

namespace Siemens.Welrator.Hmi.Transfer
{
  /// <summary>
  /// Base class for download operations.
  /// </summary>
  internal abstract class HmiDownloadBase
  {    
    /// <summary>
    /// Backing field for Device; the constructor sets it, and afterwards only the protected setter
    /// can change it.
    /// </summary>
    Siemens.Welrator.Hmi.Utah.Device.IHmiDevice m_device;
    IWorkingContext m_WorkingContext;
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="device">hmi device object</param>
    /// <param name="workingContext">working context</param>
    public HmiDownloadBase(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, IWorkingContext workingContext)
    {
      // The device is checked first, so if both arguments are null the exception names device.
      if (device == null)
      {
        throw new ArgumentNullException("device");
      }
      if (workingContext == null)
      {
        throw new ArgumentNullException("workingContext");
      }
      Device = device;
      WorkingContext = workingContext;
    }

    /// <summary>
    /// Working context.
    /// </summary>
    protected IWorkingContext WorkingContext
    {
      get
      {
        return m_WorkingContext;
      }
      // Unlike the constructor, this setter does no null check, so a subclass can store null here.
      set
      {
        m_WorkingContext = value;
      }
    }

    /// <summary>
    /// Device.
    /// </summary>
    protected Siemens.Welrator.Hmi.Utah.Device.IHmiDevice Device
    {
      get
      {
        return m_device;
      }
      set
      {
        m_device = value;
      }
    }
  }
}
