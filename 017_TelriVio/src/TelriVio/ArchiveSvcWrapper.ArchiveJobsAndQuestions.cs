/*
 * Drives archive jobs on the NC device and turns their reports and questions into
 * ArchiveWrapperStatus callbacks for the client. Each public job method first calls Begin, which
 * stores the job's callback and overwrite flag and starts a new request id, then hands Report and
 * Ask to the device's archive call. Report routes each report through an On handler into Post,
 * which builds the status from the shared fields m_lActRequestId, m_lRetCode and m_sItem. Ask
 * blocks the job's thread on m_Answered until ConfirmArchiveServerRequest or CancelAsync releases
 * it. The fields hold one job at a time, so a new Begin replaces the previous job's settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NcServices;

namespace TelriVio
{
	public partial class ArchiveWrapperStatus
	{
		/// <summary>
		/// A status without an error carries empty error arrays; with an error it carries one error
		/// number, the return code, and one message. A null target becomes an empty string, so
		/// m_sTargets always holds one entry.
		/// </summary>
		internal ArchiveWrapperStatus(int requestId, StatusType status, int retCode, int percentage, string target, string error)
		{
			m_lRequestId = requestId;
			m_Status = status;
			m_lRetCode = retCode;
			m_nPercentage = percentage;
			m_sTargets = new[] { target ?? "" };
			m_lErrorNos = error == null ? new int[0] : new[] { retCode };
			m_sErrorMsgs = error == null ? new string[0] : new[] { error };
			m_sDescriptionWarning = "";
		}
	}

	/// <summary>
	/// Archive service: create setup, PLC upgrade, user and paper tape archives, read archives back, and their entries.
	/// Each step reaches the client as an ArchiveWrapperStatus; questions wait for ConfirmArchiveServerRequest.
	/// </summary>
	public unsafe partial class ArchiveSvcWrapper
	{
		/// <summary>
		/// As an auto-reset event it releases one waiting Ask and then resets, so each question
		/// needs its own answer.
		/// </summary>
		private readonly AutoResetEvent m_Answered = new AutoResetEvent(false);
		private bool m_bAnswer;
		/// <summary>
		/// Begin sets it to 0 and an error report sets it to the group failure code; every later
		/// status of the job carries it.
		/// </summary>
		private int m_lRetCode;
		private string m_sItem;

		public ArchiveSvcWrapper()
		{
			CreateDelegateCallbacksForNativeCaller();
		}

		/// <summary>
		/// Starts a job by storing its settings and giving it the next request id, which every
		/// status of this job carries.
		/// </summary>
		private void Begin(string archive, SlArchiveNewStatus newStatus, bool forceOverwrite)
		{
			m_sArchivePath = archive;
			m_dNewStatus = newStatus;
			m_bForceOverwrite = forceOverwrite;
			m_lRetCode = 0;
			++m_lActRequestId;
		}

		private void Post(StatusType type, int percentage, string item, string error)
		{
			// The callback is copied to a local so the call cannot hit null if CleanUp clears the
			// field between the check and the call. Without a callback the status is dropped.
			SlArchiveNewStatus newStatus = m_dNewStatus;
			if (newStatus != null)
				newStatus(new ArchiveWrapperStatus(m_lActRequestId, type, m_lRetCode, percentage, item, error));
		}

		private void Report(ArchiveReport report, int percentage, string item)
		{
			m_sItem = item;
			switch (report)
			{
				case ArchiveReport.Progress: OnProgress(m_lActRequestId, percentage, null); break;
				// The failure code is set before OnError, so both the error status and the later
				// completed status carry it.
				case ArchiveReport.Error: m_lRetCode = (int)SlCapErrorEnum.SL_CAP_ERROR_COMMON_GROUP_FAILURE; OnError(m_lActRequestId, null); break;
				case ArchiveReport.Info: OnInfo(m_lActRequestId, null); break;
				case ArchiveReport.Canceled: OnCanceled(m_lActRequestId); break;
				// Any other report counts as completion and is posted with 100 percent.
				default: OnCompleted(m_lActRequestId, m_lRetCode); break;
			}
		}

		/// <summary>Asks the client; overwriting is confirmed at once when the job forces it.</summary>
		private bool Ask(ArchiveQuestion question, string info)
		{
			m_sItem = info;
			// A forced overwrite returns true without posting or waiting. Every other question is
			// posted, and the thread then waits for the answer.
			if (question == ArchiveQuestion.Overwrite)
			{
				if (m_bForceOverwrite) return true;
				OnAskOverwrite(m_lActRequestId, null);
			}
			else
				OnAskReadArchive(m_lActRequestId, default(SlSpArchiveType_Enum), null);
			// Blocks the job's thread until ConfirmArchiveServerRequest or CancelAsync sets
			// m_Answered.
			m_Answered.WaitOne();
			return m_bAnswer;
		}

		public void ConfirmArchiveServerRequest(bool confirm)
		{
			// The answer is stored before the event is set, so the released Ask reads it.
			m_bAnswer = confirm;
			m_Answered.Set();
		}

		private static string[] ComponentEntries(Enum[] components, bool includeHmi, bool includeCompileCycles)
		{
			// Plc adds the device variable paths that start with DB (case-sensitive) or /Plc (any
			// case), with a prefix: DB10.DBW2 becomes PLC:DB10.DBW2.
			var entries = new List<string>();
			// The API leaves a null entry for a component it does not map (NotSpecified).
			foreach (SetupArchiveComponent c in (components ?? new Enum[0]).Where(c => c != null))
			{
				// Ncu and NcuAndCompensationData both add the NC files below //NC. A component
				// that matches no branch adds nothing.
				if (c == SetupArchiveComponent.Ncu || c == SetupArchiveComponent.NcuAndCompensationData)
					entries.AddRange(ArchiveService.NcFiles("//NC"));
				else if (c == SetupArchiveComponent.Plc)
					entries.AddRange(NcDevice.Variables.Paths().Where(p => p.StartsWith("DB") || p.StartsWith("/Plc", StringComparison.OrdinalIgnoreCase)).Select(p => "PLC:" + p));
				else if (c == SetupArchiveComponent.DrivesAscii || c == SetupArchiveComponent.DrivesBinary)
					entries.AddRange(ArchiveService.DriveEntries(c == SetupArchiveComponent.DrivesBinary));
				else if (c == SetupArchiveComponent.Hmi || c == SetupArchiveComponent.CompileCycles)
					entries.AddRange(ArchiveService.NcFiles(c == SetupArchiveComponent.Hmi ? FileTree.HmiDir : FileTree.CompileCycleDir));
			}
			return entries.ToArray();
		}

		public void CreateSetupArchiveAsync(string archive, Enum[] components, string[] additionalFiles, SlArchiveNewStatus newStatus, string server, bool forceOverwrite, string creator, string comment)
		{
			Begin(archive, newStatus, forceOverwrite);
			// Additional files follow the component entries unchanged, and a null list adds none.
			string[] entries = ComponentEntries(components, false, false).Concat(additionalFiles ?? new string[0]).ToArray();
			NcDevice.Archives.Create(archive, (int)ArchiveTypeWrapper.Setup, entries, creator, comment, Report, Ask);
		}

		public void CreatePlcUpgradeArchiveAsync(string archive, SlArchiveNewStatus newStatus, string server, bool forceOverwrite, string creator, string comment)
		{
			Begin(archive, newStatus, forceOverwrite);
			NcDevice.Archives.Create(archive, (int)ArchiveTypeWrapper.PlcUpgrade, ComponentEntries(new Enum[] { SetupArchiveComponent.Plc }, false, false), creator, comment, Report, Ask);
		}

		public void CreateUserArchiveAsync(string archive, string[] userFiles, bool includeHmi, bool includeCompileCycles, SlArchiveNewStatus newStatus, string server, bool forceOverwrite, string creator, string comment)
		{
			Begin(archive, newStatus, forceOverwrite);
			// Paths that start with // are normalized by FileTree; all other paths pass unchanged.
			NcDevice.Archives.Create(archive, (int)ArchiveTypeWrapper.Standard, (userFiles ?? new string[0]).Select(f => f.StartsWith("//") ? FileTree.Normalize(f) : f).ToArray(), creator, comment, Report, Ask);
		}

		public void CreatePaperTapeArchiveAsync(string archive, string[] components, SlArchiveNewStatus newStatus, bool iso, bool crlf, string server, bool forceOverwrite)
		{
			Begin(archive, newStatus, forceOverwrite);
			NcDevice.Archives.CreatePaperTape(archive, components ?? new string[0], crlf, Report, Ask);
		}

		public void ReadArchiveAsync(string archive, SlArchiveNewStatus newStatus, string server, bool forceOverwrite)
		{
			Begin(archive, newStatus, forceOverwrite);
			NcDevice.Archives.Read(archive, Report, Ask);
		}

		public void CancelAsync(SlArchiveCanceled canceled)
		{
			m_dCanceled = canceled;
			// After cancelling the device job, a pending question is answered with false, so an
			// Ask blocked on m_Answered returns and the job can end.
			NcDevice.Archives.Cancel();
			ConfirmArchiveServerRequest(false);
		}

		public ArchiveTypeWrapper GetArchiveType(string archive)
		{
			// Only a file on this computer is accepted; a missing file throws with the
			// unknown-variable code.
			if (!System.IO.File.Exists(archive))
				throw new ArchiveSvcException(archive + " not found", (int)SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE);
			return (ArchiveTypeWrapper)NcDevice.Archives.TypeOf(archive);
		}

		public void GetArchiveEntriesAsync(string archive, SlArchiveEntries entries)
		{
			m_dEntriesList = entries;
			m_sArchivePath = archive;
			// The request id is advanced on the pool thread, and m_sArchivePath is read only when
			// the work item runs. A call made before then changes which archive gets listed.
			ThreadPool.QueueUserWorkItem(state => OnEntryListCompleted(++m_lActRequestId, default(SlSpArchiveType_Enum), null, 0));
		}

		private void OnCompleted(int lRequestID, int lRetCode) { Post(StatusType.Completed, 100, m_sItem, null); }
		private void OnListCompleted(int lRequestID, SlSpErrorVector* rErrorVec, int lRetCode) { Post(StatusType.ListCompleted, 100, m_sItem, null); }
		private void OnInputListCompleted(int lRequestID, QStringList* rstrInputList, int lRetCode) { Post(StatusType.InputListCompleted, 100, m_sItem, null); }
		private void OnProgress(int lRequestID, int lPercentage, QString* rstrInput) { Post(StatusType.Progress, lPercentage, m_sItem, null); }
		private void OnInfo(int lRequestID, SlSpInfo* rInfo) { Post(StatusType.Info, 0, m_sItem, null); }
		/// <summary>
		/// The message names the failing item, and the error number is m_lRetCode as Report set it.
		/// </summary>
		private void OnError(int lRequestID, SlSpError* rError) { Post(StatusType.Error, 0, m_sItem, "failed: " + m_sItem); }
		private void OnDescriptionwarning(int lRequestID, SlSpDescriptionWarning* rWarning) { Post(StatusType.Descriptionwarning, 0, m_sItem, null); }
		private void OnAskOverwrite(int lRequestID, QString* rstrDestination) { Post(StatusType.AskOverwrite, 0, m_sItem, null); }
		private void OnAskReadArchive(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QString* rstrInfo) { Post(StatusType.AskReadArchive, 0, m_sItem, null); }
		private void OnAskEvent(int lRequestID, int lQuestionId) { Post(StatusType.AskEvent, 0, m_sItem, null); }
		private void OnAskNckVersionType(int lRequestID, int lNr, QString* rstrInfo) { Post(StatusType.AskNckVersionType, 0, m_sItem, null); }
		private void OnAskNewAbsFile(int lRequestID, QString* rstrCurAbsFile) { Post(StatusType.AskNewAbsFile, 0, m_sItem, null); }
		private void OnModifiedGUDs(int lRequestID, QStringList* rstrGudList) { Post(StatusType.ModifiedGUDs, 0, m_sItem, null); }

		private void OnCanceled(int lRequestID)
		{
			// The status is posted before the cancel callback runs.
			Post(StatusType.Canceled, 0, m_sItem, null);
			if (m_dCanceled != null)
				m_dCanceled();
		}

		private void OnEntryListCompleted(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QStringList* rstrEntryList, int lRetCode)
		{
			if (m_dEntriesList != null)
				m_dEntriesList(NcDevice.Archives.Entries(m_sArchivePath) ?? new string[0]);
		}

		private void CleanUp()
		{
			// After this, Post drops every status, and no entry or cancel callback runs.
			m_dNewStatus = null;
			m_dEntriesList = null;
			m_dCanceled = null;
		}
	}
}
