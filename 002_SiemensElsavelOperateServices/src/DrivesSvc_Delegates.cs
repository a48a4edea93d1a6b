using System;

namespace Siemens.Elsavel.Operate.Services
{

  #region Public delegates

  /// <summary>
  /// 
  /// Defines the signature of the delegate GetParameterFileFinished.
  ///
  /// </summary>

  public delegate void GetParameterFileFinished(Guid guid, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate PutParameterFileFinished.
  ///
  /// </summary>

  public delegate void PutParameterFileFinished(Guid guid, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate DrivesDeviceConfigFinished.
  ///
  /// </summary>

  public delegate void DrivesDeviceConfigFinished(Guid guid, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate DrivesDeviceConfigStatus.
  ///
  /// </summary>

  public delegate void DrivesDeviceConfigStatus(Guid guid, DrivesSvcStatus status);
 

  /// <summary>
  /// 
  /// Defines the signature of the delegate ActivateFactorySettingsFinished.
  ///
  /// </summary>

  public delegate void ActivateFactorySettingsFinished(Guid guid, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate ReadTopologyFinished.
  ///
  /// </summary>

  public delegate void ReadTopologyFinished(Guid guid, String topology, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate SaveCompleted.
  ///
  /// </summary>

  public delegate void SaveCompleted(Guid guid, DrivesSvcStatus status);


  /// <summary>
  /// 
  /// Defines the signature of the delegate SaveProgress.
  ///
  /// </summary>

  public delegate void SaveProgress(Guid guid, int percentage);

  #endregion
}
