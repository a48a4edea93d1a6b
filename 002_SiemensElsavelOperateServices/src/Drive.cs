/*
 * A plain holder for the identity and bus addressing of one drive object, with a copy constructor
 * and a Dispose that releases nothing.
 */
using System;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// One drive object of the drive system.
  /// </summary>
  public class Drive : IDisposable
  {
    public Drive()
    {
    }

    /// <summary>Copies the values of another drive.</summary>
    public Drive(Drive drive)
    {
      // Copies all nine properties one by one. A null drive throws NullReferenceException here,
      // and the two strings are shared as references, not cloned.
      DriveType = drive.DriveType;
      AxisName = drive.AxisName;
      AxisNumber = drive.AxisNumber;
      BusAddress = drive.BusAddress;
      DriveObjectId = drive.DriveObjectId;
      DriveObjectName = drive.DriveObjectName;
      DriveObjectTypeId = drive.DriveObjectTypeId;
      SlaveAddress = drive.SlaveAddress;
      DriveHandle = drive.DriveHandle;
    }

    public DriveType DriveType { get; set; }
    public string AxisName { get; set; }
    public int AxisNumber { get; set; }
    public int BusAddress { get; set; }
    public int DriveObjectId { get; set; }
    public string DriveObjectName { get; set; }
    public int DriveObjectTypeId { get; set; }
    public int SlaveAddress { get; set; }
    public int DriveHandle { get; set; }

    public void Dispose()
    {
    }
  }
}
