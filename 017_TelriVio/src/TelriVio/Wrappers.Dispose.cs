/*
 * Release hooks of the wrappers, run in two passes: the managed pass drops callbacks and
 * unsubscribes from the device, and the native pass has nothing to free.
 */
namespace TelriVio
{
	// Release paths of the wrappers: the managed rewrite holds no native objects, so they drop the wrapper's links to the device.
	public partial class ArchiveNotifierWrapper
	{
		/// <summary>
		/// Drops both the client notifier and the delegate that forwarded to it.
		/// </summary>
		private void ReleaseManaged() { m_dNotifier = null; m_OnNotifyDelegate = null; }
		private void ReleaseNative() { }
	}

	public partial class DataSvcWrapper
	{
		private void ReleaseManaged() { CleanUp(); }
		private void ReleaseNative() { }
	}

	public partial class ArchiveSvcWrapper
	{
		private void ReleaseManaged() { CleanUp(); DeleteDelegateCallbacksForNativeCaller(); }
		private void ReleaseNative() { }
	}

	public partial class DomainSvcWrapper
	{
		private void DisposeManagedResources() { }
		private void DisposeAllResources() { }
	}

	public partial class PiSvcWrapper
	{
		private void DisposeManagedResources() { }
		private void DisposeAllResources() { }
	}

	public partial class FileSvcWrapper
	{
		private void DisposeManagedResources() { UnregisterFromNotifies(); DeleteDelegateCallbacksForNativeCaller(); }
		private void DisposeAllResources() { }
	}

	public partial class SlToolMngmntSvcWrapper
	{
		/// <summary>
		/// Both passes run cleanUp, so a wrapper released through both passes runs it twice.
		/// </summary>
		private void ReleaseManagedResources() { cleanUp(); }
		private void ReleaseUnmanagedResources() { cleanUp(); }
	}
}
