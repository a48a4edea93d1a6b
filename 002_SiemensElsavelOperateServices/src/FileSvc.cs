/*
 * Runs one asynchronous file job at a time through a wrapper bound to one server name, and turns
 * the wrapper's raw callbacks into FileSvcStatus results tagged with the job's guid. Each job
 * method logs, claims the busy flag through SetBusy, stores the caller's callback in a field, and
 * then starts the wrapper call with a private handler. The handlers clear the busy flag before
 * calling back, so a callback may start the next job. Progress reports leave the flag set. Cancel
 * does not claim the flag, but its completion clears it.
 */
using System;
using System.Diagnostics;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// Asynchronous file jobs on the NC's file tree, its devices and this computer: list a directory, copy and delete
  /// nodes, cancel the running job. One job runs at a time; each returns a guid that its callbacks carry.
  /// </summary>
  public class FileSvc : IDisposable
  {
    private readonly string m_Server;
    private FileSvcWrapper m_Wrapper;
    private Guid m_Guid;
    /// <summary>
    /// Guarded by m_oBusy. It is set by SetBusy and cleared only by the completion,
    /// multi-completion and cancel handlers.
    /// </summary>
    private bool m_bBusy;
    private readonly object m_oBusy = new object();
    private bool m_bForceOverwrite;
    /// <summary>
    /// Path reported in the status of the running job: the directory for a list, the target for a
    /// copy, the node for a delete, and null for a multi-copy.
    /// </summary>
    private string m_sPath;
    private ListAsyncCompleted m_ListCompleted;
    private AsyncCompleted m_Completed;
    private AsyncProgress m_Progress;
    private AsyncCanceled m_Canceled;
    private AsyncMultiFilesCompleted m_MultiCompleted;

    public FileSvc()
      : this("")
    {
    }

    public FileSvc(string server)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.FileSvc(" + server + ")");
      // A null server becomes an empty string, so Server never returns null.
      m_Server = server ?? "";
      m_Wrapper = new FileSvcWrapper(m_Server);
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.FileSvc");
    }

    /// <summary>Whether copy jobs overwrite existing targets.</summary>
    public bool ForceOverwrite
    {
      get { return m_bForceOverwrite; }
      set { m_bForceOverwrite = value; }
    }

    public string Server
    {
      get { return m_Server; }
    }

    /// <summary>Lists the nodes of a directory.</summary>
    public Guid ListAsync(Node directory, ListAsyncCompleted listCompleted)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.ListAsync(" + directory.LogicalPath + ")");
      SetBusy(directory.LogicalPath);
      m_ListCompleted = listCompleted;
      m_Wrapper.List(directory.LogicalPath, new SlListCompleted(OnListCompleted));
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.ListAsync");
      return m_Guid;
    }

    /// <summary>Copies a node; progress reports the percentage done.</summary>
    public Guid CopyAsync(Node source, Node target, AsyncCompleted completed, AsyncProgress progress)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.CopyAsync(" + source.LogicalPath + ", " + target.LogicalPath + ")");
      SetBusy(target.LogicalPath);
      m_Completed = completed;
      m_Progress = progress;
      // The overwrite flag is read now, so changing ForceOverwrite later has no effect on a copy
      // already started.
      m_Wrapper.Copy(source.LogicalPath, target.LogicalPath, m_bForceOverwrite, new SlCompleted(OnCompleted), new SlProgress(OnProgress));
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.CopyAsync");
      return m_Guid;
    }

    /// <summary>Copies several nodes, sources[i] to targets[i]; the callback gets one status per node.</summary>
    public Guid CopyAsync(Node[] sources, Node[] targets, AsyncMultiFilesCompleted completed)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.CopyAsync(" + sources.Length + " nodes)");
      // Checked before SetBusy, so a length mismatch throws without leaving the instance busy.
      if (sources.Length != targets.Length)
        throw new ArgumentException("sources and targets differ in length");
      SetBusy(null);
      m_MultiCompleted = completed;
      m_Wrapper.MultiCopy(Array.ConvertAll(sources, n => n.LogicalPath), Array.ConvertAll(targets, n => n.LogicalPath), m_bForceOverwrite, new SlMultiFuncCompleted(OnMultiCompleted));
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.CopyAsync");
      return m_Guid;
    }

    public Guid DeleteAsync(Node node, AsyncCompleted completed)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.DeleteAsync(" + node.LogicalPath + ")");
      SetBusy(node.LogicalPath);
      m_Completed = completed;
      m_Wrapper.Delete(node.LogicalPath, new SlCompleted(OnCompleted));
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.DeleteAsync");
      return m_Guid;
    }

    /// <summary>Cancels the running job.</summary>
    public void CancelAsync(AsyncCanceled canceled)
    {
      Logging.StepIn(SvcEnum.FileSvc, "FileSvc.CancelAsync");
      m_Canceled = canceled;
      m_Wrapper.Cancel(new SlCanceled(OnCanceled));
      Logging.StepOut(SvcEnum.FileSvc, "FileSvc.CancelAsync");
    }

    public void Dispose()
    {
      if (m_Wrapper != null)
        m_Wrapper.Dispose();
      // The wrapper is dropped after disposal. A second Dispose does nothing, while any later job
      // call throws NullReferenceException.
      m_Wrapper = null;
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the check-and-set of the flag is locked. A job started while another runs throws
    /// FileSvcBusyException and starts nothing, and each accepted job gets a fresh guid.
    /// </summary>
    private void SetBusy(string path)
    {
      lock (m_oBusy)
      {
        if (m_bBusy)
          throw new FileSvcBusyException("Instance busy !");
        m_bBusy = true;
      }
      m_sPath = path;
      m_Guid = Guid.NewGuid();
    }

    private void ResetBusy()
    {
      lock (m_oBusy)
        m_bBusy = false;
    }

    /// <summary>
    /// Ok is true only for error 0; error 5 gives Ok false and ErrorNo 5.
    /// </summary>
    private FileSvcStatus MakeStatus(int error, string path)
    {
      FileSvcStatus status = new FileSvcStatus();
      status.Ok = error == 0;
      status.ErrorNo = error;
      status.Path = path;
      return status;
    }

    private void OnListCompleted(string[] paths, int error)
    {
      // A null path array gives zero nodes, and each path becomes a Node on this instance's
      // server.
      Node[] nodes = Array.ConvertAll(paths ?? new string[0], p => new Node(p, m_Server));
      ResetBusy();
      Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   list of " + m_sPath + ": " + nodes.Length + " nodes, error " + error);
      if (m_ListCompleted != null)
        m_ListCompleted(m_Guid, nodes, MakeStatus(error, m_sPath));
    }

    private void OnCompleted(int error)
    {
      ResetBusy();
      if (m_Completed != null)
        m_Completed(m_Guid, MakeStatus(error, m_sPath));
    }

    private void OnProgress(int percentage)
    {
      if (m_Progress != null)
        m_Progress(m_Guid, percentage);
    }

    /// <summary>
    /// Pairs errors[i] with paths[i]: errors { 0, 3 } give two statuses, the first Ok and the
    /// second with ErrorNo 3. The request id is not used.
    /// </summary>
    private void OnMultiCompleted(int requestId, int[] errors, string[] paths)
    {
      ResetBusy();
      FileSvcStatus[] status = new FileSvcStatus[errors.Length];
      for (int i = 0; i < errors.Length; i++)
        status[i] = MakeStatus(errors[i], paths[i]);
      if (m_MultiCompleted != null)
        m_MultiCompleted(m_Guid, status);
    }

    private void OnCanceled(int requestId)
    {
      ResetBusy();
      if (m_Canceled != null)
        m_Canceled(m_Guid);
    }
  }
}
