namespace TelriVio
{
	// Release paths of the wrappers: the managed rewrite holds no native objects, so they drop the wrapper's links to the device.
	public partial class ArchiveNotifierWrapper
	{
		private void evk() { m_dNotifier = null; m_OnNotifyDelegate = null; }
		private void evl() { }
	}

	public partial class DataSvcWrapper
	{
		private void evx() { CleanUp(); }
		private void evy() { }
	}

	public partial class ArchiveSvcWrapper
	{
		private void evt() { CleanUp(); DeleteDelegateCallbacksForNativeCaller(); }
		private void evu() { }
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
		private void ReleaseManagedResources() { cleanUp(); }
		private void ReleaseUnmanagedResources() { cleanUp(); }
	}
}
