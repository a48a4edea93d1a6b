using System;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate ListAsyncCompleted.
  /// </summary>
  public delegate void ListAsyncCompleted(Guid guid, Node[] nodes, FileSvcStatus status);

  /// <summary>
  /// Defines the signature of the delegate AsyncCompleted.
  /// </summary>
  public delegate void AsyncCompleted(Guid guid, FileSvcStatus status);
  
  /// <summary>
  /// Defines the signature of the delegate AsyncMultiFilesCompleted.
  /// </summary>
  public delegate void AsyncMultiFilesCompleted(Guid guid, FileSvcStatus[] status);
  
  /// <summary>
  /// Defines the signature of the delegate AsyncCanceled.
  /// </summary>
  public delegate void AsyncCanceled(Guid guid);

  /// <summary>
  /// Defines the signature of the delegate AsyncProgress.
  /// </summary>
  public delegate void AsyncProgress(Guid guid, int percentage);

  /// <summary>
  /// Defines the signature of the delegate NewBlockTransferData.
  /// </summary>
  public delegate void NewBlockTransferData(Guid guid, byte[] data);

  /// <summary>
  /// Defines the signature of the delegate ProvideBlockTransferData.
  /// </summary>
  public delegate void ProvideBlockTransferData(Guid guid, FileSvcStatus status);

  /// <summary>
  /// Defines the signature of the delegate ListDrivesCompleted.
  /// </summary>
  public delegate void ListDrivesCompleted(Guid guid, Drive[] drives);

  /// <summary>
  /// Defines the signature of the delegate DeviceMounted.
  /// </summary>
  public delegate void DeviceMounted(string devicePath);

  /// <summary>
  /// Defines the signature of the delegate DeviceUnMounted.
  /// </summary>
  public delegate void DeviceUnMounted(string devicePath);
  #endregion
}
