/*
 * Gives access to the NC device's file tree and to files on this computer. It covers node info,
 * existence checks, access masks, device state, mount notices, and asynchronous list, copy and
 * delete jobs. IsLocal decides for each path whether the local file system or NcDevice.Files
 * handles it, and NC paths go through ProvideServerPath. Each job takes the next request id, runs
 * on the thread pool and reports through callback fields, which the next job of the same kind
 * replaces. Cancel marks the newest request, and CopyFile checks that mark before it writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using NcServices;

namespace TelriVio
{
	public partial class WrapperNode
	{
		internal WrapperNode(FileNode node)
		{
			// RealPath equals Path. The base name is the text after the last '/', or the whole
			// path when it has no '/'.
			m_strPath = node.Path;
			m_strRealPath = node.Path;
			m_bFolder = node.IsDirectory;
			m_strBaseName = node.Path.Substring(node.Path.LastIndexOf('/') + 1);
			m_strAccessMask = node.AccessMask;
			m_nSize = node.Data.Length;
			m_dtLastWriteTimestamp = node.LastWrite;
			m_dtCreatedTimestamp = node.Created;
			m_wstrDescription = "";
		}

		public string GetPath() { return m_strPath; }
		public string GetRealPath() { return m_strRealPath; }
		public bool GetIsFolder() { return m_bFolder; }
		public string GetBaseName() { return m_strBaseName; }
		public string GetAccessMask() { return m_strAccessMask; }
		public int GetSize() { return m_nSize; }
		public DateTime GetLastWriteTime() { return m_dtLastWriteTimestamp; }
	}

	/// <summary>
	/// File service: nodes, access rights, devices and asynchronous list, copy and delete jobs on the NC's file tree.
	/// Paths with a drive letter (C:/...) are files of this computer.
	/// </summary>
	public unsafe partial class FileSvcWrapper
	{
		public enum SlDriveTypeEnum
		{
			SL_DRIVE_TYPE_DRIVE_UNKNOWN = 0,
			SL_DRIVE_TYPE_DRIVE_FIXED = 1,
			SL_DRIVE_TYPE_DRIVE_REMOVABLE = 2,
			SL_DRIVE_TYPE_DRIVE_REMOTE = 3,
			SL_DRIVE_TYPE_DRIVE_CDROM = 4,
			SL_DRIVE_TYPE_DRIVE_RAMDISK = 5
		}

		private Action<string, bool> m_MountListener;
		private string[] m_ListResult;
		private string m_sEventPath;

		public FileSvcWrapper(string server)
		{
			// A null server becomes an empty string.
			m_Server = server ?? "";
			CreateDelegateCallbacksForNativeCaller();
		}

		private static FileSvcException Error(string path, int ncError)
		{
			// Device errors go through the data service mapping, so file and data errors share
			// codes.
			int code = (int)DataSvcWrapper.ToCapError(ncError);
			return new FileSvcException(path + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code), code);
		}

		private static bool IsLocal(string path)
		{
			// && binds tighter than ||. A drive-letter path such as C:/tmp/a.mpf is local, and so
			// is a single-slash path such as /tmp/a. Paths like //NC/MPF.DIR and /_N_MPF_DIR are
			// not local.
			return path.Length > 1 && path[1] == ':' || path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/_N_");
		}

		public WrapperNode GetNodeInfo(string path)
		{
			FileNode node = NcDevice.Files.Find(ProvideServerPath(path));
			if (node == null)
				throw Error(path, NcError.NotFound);
			return new WrapperNode(node);
		}

		public bool Exists(string path)
		{
			// A local path exists when either a file or a directory is there.
			return IsLocal(path) ? File.Exists(path) || Directory.Exists(path) : NcDevice.Files.Find(ProvideServerPath(path)) != null;
		}

		public bool IsPathNC(string path)
		{
			// The path is normalized first, then compared with //NC in any case.
			return FileTree.Normalize(path).StartsWith("//NC", StringComparison.OrdinalIgnoreCase);
		}

		public void SetAccessLevels(string path, string accessMask)
		{
			int error = NcDevice.Files.SetAccessMask(ProvideServerPath(path), accessMask);
			if (error != NcError.None)
				throw Error(path, error);
		}

		private DeviceInfo Device(string name)
		{
			// An unknown device throws, so every drive query below fails for it.
			DeviceInfo dev = NcDevice.Files.Device(name);
			if (dev == null)
				throw Error(name, NcError.NotFound);
			return dev;
		}

		public int GetDriveType(string device) { return Device(device).Type; }

		public bool DriveMounted(string device) { return Device(device).Mounted; }

		public long DiskUsedSpace(string device) { return NcDevice.Files.UsedSpace(Device(device)); }

		public long DiskFreeSpace(string device)
		{
			DeviceInfo dev = Device(device);
			// An unmounted device reports 0 free space; a mounted one reports its capacity minus
			// the used space.
			return dev.Mounted ? dev.Capacity - NcDevice.Files.UsedSpace(dev) : 0;
		}

		/// <summary>Reports each mount and unmount of the device.</summary>
		public bool RegisterForNotifies(string device, SlMounted mounted, SlUnmounted unmounted)
		{
			// Called only to throw for an unknown device before anything is registered.
			Device(device);
			m_dMounted = mounted;
			m_dUnmounted = unmounted;
			m_MountListener = (path, isMounted) =>
			{
				// The path goes through m_sEventPath because the mount handlers get no path
				// argument.
				m_sEventPath = path;
				if (isMounted) OnMounted(null); else OnUnmounted(null);
			};
			NcDevice.Files.AdviseMount(device, m_MountListener);
			return true;
		}

		public bool UnregisterFromNotifies()
		{
			if (m_MountListener != null)
				NcDevice.Files.UnadviseMount(m_MountListener);
			m_MountListener = null;
			return false;
		}

		/// <summary>Lists a directory; the paths reach listCompleted with the error code.</summary>
		public int List(string path, SlListCompleted listCompleted)
		{
			m_dListCompleted = listCompleted;
			// The id is taken before the job is queued, so the caller gets it at once and Cancel
			// can target it.
			int request = ++m_nActRequestId;
			ThreadPool.QueueUserWorkItem(state =>
			{
				FileNode[] nodes = NcDevice.Files.List(ProvideServerPath(path));
				// A null listing becomes an empty list reported with the not-found code. The paths
				// reach OnListCompleted through m_ListResult.
				m_ListResult = nodes == null ? new string[0] : nodes.Select(n => n.Path).ToArray();
				OnListCompleted(request, null, nodes == null ? (int)DataSvcWrapper.ToCapError(NcError.NotFound) : 0);
			});
			return request;
		}

		/// <summary>Copies a file between the NC, its devices and this computer; an existing target is overwritten only with forceOverwrite.</summary>
		public int Copy(string source, string target, bool forceOverwrite, SlCompleted completed, SlProgress progress)
		{
			m_dCompleted = completed;
			m_dProgress = progress;
			m_bForceOverwrite = forceOverwrite;
			int request = ++m_nActRequestId;
			ThreadPool.QueueUserWorkItem(state => OnCompleted(request, CopyFile(request, source, target)));
			return request;
		}

		private int CopyFile(int request, string source, string target)
		{
			byte[] data;
			int error = NcError.None;
			if (IsLocal(source))
			{
				// A missing local source ends the copy with the not-found code before anything is
				// read.
				if (!File.Exists(source)) return (int)DataSvcWrapper.ToCapError(NcError.NotFound);
				data = File.ReadAllBytes(source);
			}
			else
				error = NcDevice.Files.Get(ProvideServerPath(source), out data);
			if (error != NcError.None) return (int)DataSvcWrapper.ToCapError(error);
			// Half progress is reported once the source has been read.
			OnProgress(request, 50);
			if (Exists(target))
			{
				// OnAskOverwrite does nothing, so the force flag alone decides. Without it, an
				// existing target yields the access-denied code.
				OnAskOverwrite(request, null, null);
				if (!m_bForceOverwrite) return (int)DataSvcWrapper.ToCapError(NcError.AccessDenied);
			}
			// A cancelled job stops here, before its target is written, and OnCompleted drops the
			// -1 result.
			if (request == m_nPrevCancelRequestId) return -1;
			if (IsLocal(target))
				File.WriteAllBytes(target, data);
			else
				error = NcDevice.Files.Put(ProvideServerPath(target), data);
			OnProgress(request, 100);
			// A local write leaves error as None, so its result is the mapping of success.
			return (int)DataSvcWrapper.ToCapError(error);
		}

		public int Delete(string path, SlCompleted completed)
		{
			m_dCompleted = completed;
			int request = ++m_nActRequestId;
			ThreadPool.QueueUserWorkItem(state => OnCompleted(request, (int)DataSvcWrapper.ToCapError(NcDevice.Files.Delete(ProvideServerPath(path)))));
			return request;
		}

		/// <summary>Copies several files; multiFuncCompleted gets the error of each.</summary>
		public int MultiCopy(string[] sources, string[] targets, bool forceOverwrite, SlMultiFuncCompleted multiFuncCompleted)
		{
			m_dMultiFuncCompleted = multiFuncCompleted;
			m_bForceOverwrite = forceOverwrite;
			int request = ++m_nActRequestId;
			ThreadPool.QueueUserWorkItem(state =>
			{
				// Pairs are copied in index order, so targets needs at least as many entries as
				// sources. All copies share one request id, so a Cancel skips the write of every
				// remaining copy, and their -1 results reach the callback unfiltered.
				int[] errors = new int[sources.Length];
				for (int i = 0; i < sources.Length; i++)
					errors[i] = CopyFile(request, sources[i], targets[i]);
				if (m_dMultiFuncCompleted != null)
					m_dMultiFuncCompleted(request, errors, targets);
			});
			return request;
		}

		/// <summary>Cancels the running job; it stops before it writes its target.</summary>
		public void Cancel(SlCanceled canceled)
		{
			m_dCanceled = canceled;
			// Marks the newest request as cancelled and reports the cancel at once, before the job
			// reaches its check.
			m_nPrevCancelRequestId = m_nActRequestId;
			OnCanceled(m_nActRequestId);
		}

		private unsafe void OnListCompleted(int nRequestId, NodeInfoList* rNodes, int errCode)
		{
			if (m_dListCompleted != null) m_dListCompleted(m_ListResult, errCode);
		}

		private void OnCompleted(int nRequestId, int errCode)
		{
			// -1 marks a cancelled copy, which gets no completion callback.
			if (errCode == -1) return;
			if (m_dCompleted != null) m_dCompleted(errCode);
		}

		private void OnProgress(int nRequestId, int nProgressDone)
		{
			if (m_dProgress != null) m_dProgress(nProgressDone);
		}

		/// <summary>Overwriting is answered by the force flag of the job.</summary>
		private unsafe void OnAskOverwrite(int nRequestId, NodeInfo* rSrcNode, NodeInfo* rDestNode)
		{
		}

		private void OnCanceled(int nRequestId)
		{
			if (m_dCanceled != null) m_dCanceled(nRequestId);
		}

		private unsafe void OnMounted(QString* strLogicalPath)
		{
			if (m_dMounted != null) m_dMounted(m_sEventPath);
		}

		private unsafe void OnUnmounted(QString* strLogicalPath)
		{
			if (m_dUnmounted != null) m_dUnmounted(m_sEventPath);
		}

		private unsafe void OnListExtCompleted(int nRequestId, NodeInfoExtList* rNodes, int errCode)
		{
			// Extended listings end like plain ones, with the paths stored in m_ListResult.
			OnListCompleted(nRequestId, null, errCode);
		}

		private unsafe void OnErrorListCompleted(int lRequestId, SlErrorArray* rErrorArray, int errCode)
		{
			// An error-list completion is reported like the completion of a single job.
			OnCompleted(lRequestId, errCode);
		}
	}
}
