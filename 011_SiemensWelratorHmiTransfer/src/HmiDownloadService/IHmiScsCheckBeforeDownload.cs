/*
 * Pre-download check phase of the HMI download service. Every method except Dispose takes an
 * integer id that ties the calls to one download; Init receives the command together with the
 * message, connection and load-data services and the target-specific behaviour.
 */
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Checks performed before the download
    /// </summary>
    internal interface IHmiScsCheckBeforeDownload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData, ITargetSpecificDownloadBehaviour targetBehaviour);

        void CheckBeforeDownload(int id, ITargetSpecificDownloadBehaviour targetBehaviour);

        bool CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList);

        void Dispose();

        bool ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList);
    }
}
