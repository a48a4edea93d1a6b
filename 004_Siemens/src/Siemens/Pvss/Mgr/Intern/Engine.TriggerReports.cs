/*
 * Runs maintenance triggers for the engine. These are a meta report of text groups, object models,
 * functions and command definitions written to HTML and CSV files under the project's Log folder,
 * a consistency check and a customization report that hand off to native code, a dump of session
 * connection subscriptions to a text file, and a dropper test that writes data-point values. Each
 * trigger is an internal static method that takes the same InvSrvMngrTriggerInternals object,
 * which carries the system number and name, the trigger argument and progress state. The report
 * and check methods read functions through Cache. triggerReportFunctions first builds lookup
 * tables, then passes them to its rprt helpers in a fixed order between rprtStart and rprtStop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    public partial class Engine : IPvssMgrEngine
    {
        #region method

        /// <summary>
        /// Builds the meta report in stages. It collects text groups and a map from mapper function
        /// names to the functions that hold them, then opens ReportMeta.htm and
        /// ReportMetaRangeToShort.csv. It calls rprtStart, the text group, object model, function
        /// and command definition sections, and rprtStop, then logs a summary of the counts as a
        /// warning trace. The progress calls report steps 1 to 4 out of 5.
        /// </summary>
        internal static void triggerReportFunctions(InvSrvMngrTriggerInternals invSrv)
        {
            // The regex is built on the first call only and kept in the static field for later
            // calls.
            if (object.ReferenceEquals(null, s_RegexSystemTypes))
            {
                // Matches names that start with GMS_ or Gms followed by one of the listed words,
                // or that contain Network, Driver, Printer or Server anywhere.
                // IgnorePatternWhitespace drops the padding spaces, and IgnoreCase lets a name
                // such as "gms_mail" match as well.
                s_RegexSystemTypes = new Regex("(" +      // Regex1(
                "   ^GMS_(Aggregator|BACNET_EO_BA_FDR|Comark|Fep|FolderSupervision|HDB|Icons|Library|Mail|Pager|RENO|SiB|SMS|SNMP_SCALANCE_X204-2|SNMP_UPS|Station|TEXT_GROUP|View|WMI)" +
                "|   ^Gms(DynamicLinkProvider|LicenseMode|RENO)" +
                "|   (Network|Driver|Printer|Server)" +
                ")",  // )1
                RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.ExplicitCapture | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase
                );
            }

            // Text groups of the own system, keyed by their name data-point id; the functions
            // below are taken from invSrv.m_System instead. Dictionary.Add throws on a duplicate
            // key, so two ids with the same m_NameDpId abort the report.
            Dictionary<string, TextGroup> container = new Dictionary<string, TextGroup>();
            TxGroupId[] txGroupIds = Cache.GetTxGroupIds(SystemLookup.OwnSystem.SystemNumber);
            for (int i = 0, iN = txGroupIds.Length; i < iN; ++i)
            {
                TxGroupId txGroupId = txGroupIds[i];
                TxGroupRaw txGroupRaw = Cache.GetTxGroupRaw(txGroupId, 0);
                container.Add(txGroupId.m_NameDpId, new TextGroup(txGroupRaw));
            }

            // unusedFunctionNames starts empty and is handed to rprtFunctions and rprtCmdDefs.
            // unusedMapperNames maps a mapper's FunctionName to the names of every function
            // carrying such a mapper: functions A and B both holding a mapper for "X" give "X" ->
            // [A, B].
            Dictionary<string, List<string>> unusedFunctionNames = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> unusedMapperNames = new Dictionary<string, List<string>>();
            // Both flags are true here, while the two report passes below fetch the ids separately
            // with (true, false) for BLOCK_TYPE and (false, true) for BLOCK_SEMANTIC.
            FunctionId[] fntIds = Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, true);
            for (int i = 0, iN = fntIds.Length; i < iN; ++i)
            {
                FunctionId fntId = fntIds[i];
                Function fnt = Cache.InternalGetFunction(fntId, false);
                if (object.ReferenceEquals(null, fnt))
                {
                    fnt = Cache.InternalGetFunction(fntId, false);
                }
                else if (!object.ReferenceEquals(null, fnt.Mappers))
                {
                    // A function holding two mappers with the same FunctionName adds its own name
                    // twice to that list.
                    Mapper[] mappers = fnt.Mappers;
                    for (int j = 0, jN = mappers.Length; j < jN; ++j)
                    {
                        string fntName = mappers[j].FunctionName;
                        List<string> listFntName = null;
                        if (!unusedMapperNames.TryGetValue(fntName, out listFntName))
                        {
                            listFntName = new List<string>();
                            unusedMapperNames.Add(fntName, listFntName);
                        }
                        listFntName.Add(fnt.Name);
                    }
                }
            }

            // Both writers start null so the finally block can tell which of them were opened; if
            // the second file cannot be opened, the first is still disposed.
            StreamWriter srm = null;
            StreamWriter srmrts = null;
            try
            {
                // The project path is used as a plain prefix, so it has to end with a separator.
                // FileMode.Create replaces an earlier report, and FileShare.ReadWrite lets other
                // processes open the file while it is being written.
                string fname4ReportAll = String.Format(CultureInfo.InvariantCulture, "{0}Log/ReportMeta.htm", ManagerInfo.s_OnInit.ProjectCurrent.Path);
                srm = new StreamWriter(new FileStream(fname4ReportAll, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                srmrts = new StreamWriter(new FileStream(String.Format(CultureInfo.InvariantCulture, "{0}Log/ReportMetaRangeToShort.csv", ManagerInfo.s_OnInit.ProjectCurrent.Path), FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                rprtStart(srm, srmrts);

                // cntText and cntTextUnused are filled by rprtTextGroups through ref. All three
                // counters are passed to rprtStop.
                int cntText = 0;
                int cntTextUnused = 0;
                int cntTextGroupUnused = 0;

                // statObjMdl collects the counts of the BLOCK_TYPE pass and statFnt those of the
                // BLOCK_SEMANTIC pass; their cntFunction, cntMapper, cntProperty and
                // cntCommandRule values make up the summary below.
                Statistics statObjMdl = new Statistics();
                Statistics statFnt = new Statistics();
                invSrv.notifyProgress(0, 5, 1);
                rprtTextGroups(srm, ref cntText, ref cntTextUnused);
                invSrv.notifyProgress(0, 5, 2);
                // Both passes share unusedMapperNames, unusedFunctionNames and container, so the
                // second pass sees whatever the first pass changed in them.
                rprtFunctions(srm, srmrts, "BLOCK_TYPE", Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, false), unusedMapperNames, unusedFunctionNames, container, statObjMdl);
                invSrv.notifyProgress(0, 5, 3);
                rprtFunctions(srm, srmrts, "BLOCK_SEMANTIC", Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, false, true), unusedMapperNames, unusedFunctionNames, container, statFnt);

                invSrv.notifyProgress(0, 5, 4);
                // Command definitions are reported after both function passes, so
                // unusedFunctionNames already holds whatever those passes put into it.
                rprtCmdDefs(srm, invSrv, Cache.GetCmdDefIds(invSrv.m_System._systemNumber), unusedFunctionNames);

                foreach (var idAndData in container.Values)
                {
                    if (true == idAndData.usedInModel)
                    {
                        ++cntTextGroupUnused;
                    }
                }
                // rprtStop is the last write to the report files; the writers stay open until the
                // finally block.
                rprtStop(srm, invSrv, statObjMdl, statFnt, container.Count, cntText, cntTextUnused, cntTextGroupUnused);

                // One count per line follows the file name, e.g. "#Object Models = 12" then
                // "#Functions = 40"; the text is traced as a warning without a stack.
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(CultureInfo.InvariantCulture, "Object Models and Functions are reported in {0}", fname4ReportAll);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n  #Object Models = {0}", statObjMdl.cntFunction);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #Mappers in Object Models = {0}", statObjMdl.cntMapper);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #Properties in Object Models = {0}", statObjMdl.cntProperty);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #CommandRules in Object Models = {0}", statObjMdl.cntCommandRule);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n  #Functions = {0}", statFnt.cntFunction);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #Mappers in Functions = {0}", statFnt.cntMapper);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #Properties in Functions = {0}", statFnt.cntProperty);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n    #CommandRules in Functions = {0}", statFnt.cntCommandRule);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n  #Text Groups = {0}", container.Count);
                sb.AppendFormat(CultureInfo.InvariantCulture, "\n  #Texts in Text Groups = {0}", cntText);
                TrcWrp.WarNoStack(sb.ToString());
            }
            finally
            {
                // Disposing each StreamWriter flushes it and closes its FileStream. This also runs
                // when a report step throws, and that exception still propagates to the caller.
                if (!object.ReferenceEquals(null, srm))
                {
                    srm.Dispose();
                }
                if (!object.ReferenceEquals(null, srmrts))
                {
                    srmrts.Dispose();
                }
            }
        }

        #region customization

        /// <summary>
        /// Starts the consistency check. It publishes the function list in invSrv.m_FunctionIds,
        /// sets the progress maximum and passes invSrv to native CheckConsistency on a freshly
        /// allocated 120-byte block.
        /// </summary>
        internal static unsafe void triggerCheckConsistency(InvSrvMngrTriggerInternals invSrv)
        {
            invSrv.increment(true);

            List<FunctionId> fntIds = new List<FunctionId>(Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, true));
            invSrv.m_FunctionIds = fntIds;

            // increment = required # of messages / call to increment indicating progress.
            int increment = fntIds.Count << 1;
            // The shift by one doubles the function count, so 30 functions give a progress maximum
            // of 60.
            invSrv.m_Progress.m_Max = increment;


            // The block is freed here only when CheckConsistency throws; after a normal return it
            // stays allocated. If the allocation yields null, nothing is called and nothing is
            // freed.
            HlwaCheckConsistency* _dummy = (HlwaCheckConsistency*)NativeHalf.@new(120UL);
            bool constructed = false;
            try
            {
                if (_dummy != null)
                {
                    NativeHalf.CheckConsistency(_dummy, invSrv);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHalf.delete(_dummy, 120UL);
                }
            }
        }

        /// <summary>
        /// Removes earlier Customization*.htm and Customization*.xml files from the project's Log
        /// folder, then queues every function that has more than one replica flag set. The queue
        /// and the system name are passed to native ReportCustomization on a 192-byte block.
        /// </summary>
        internal static unsafe void triggerReportCustomization(InvSrvMngrTriggerInternals invSrv)
        {
            string fpath = String.Format(CultureInfo.InvariantCulture, "{0}Log/", ManagerInfo.s_OnInit.ProjectCurrent.Path);
            // GetFiles throws if the Log folder does not exist, and that is not caught here. A
            // file that cannot be deleted is skipped silently, so one locked file does not stop
            // the run.
            string[] fnames = Directory.GetFiles(fpath, "Customization*.htm");
            for (int i = 0; i < fnames.Length; ++i)
            {
                string fname = fnames[i];
                try
                {
                    File.Delete(fname);
                }
                catch (Exception)
                {
                }
            }
            // Same cleanup for the XML variants of the customization reports.
            fnames = Directory.GetFiles(fpath, "Customization*.xml");
            for (int i = 0; i < fnames.Length; ++i)
            {
                string fname = fnames[i];
                try
                {
                    File.Delete(fname);
                }
                catch (Exception)
                {
                }
            }

            FunctionId[] fntIds = Cache.InternalGetFunctionIds(invSrv.m_System._systemNumber, true, true);
            Queue<string> repIncongruent = new Queue<string>();
            for (int i2 = 0; i2 < fntIds.Length; ++i2)
            {
                FunctionId fntId = fntIds[i2];
                // Functions that Cache returns as null are skipped and never queued.
                Function fnt = Cache.InternalGetFunction(fntId, false);
                if (!object.ReferenceEquals(null, fnt))
                {
                    // Function names must be found more than once in FMT specification Object Edit3.
                    int ctReplicaEntries = 0;

                    {
                        // Counts the set entries in ReplicaAvailable: [true, false, true] gives 2
                        // and queues the function, while one set entry or none does not.
                        for (int i3 = 0, i3N = fnt.ReplicaAvailable.Length; i3 < i3N; ++i3)
                        {
                            if (true == fnt.ReplicaAvailable[i3])
                            {
                                ++ctReplicaEntries;
                            }
                        }
                        if (1 < ctReplicaEntries)
                        {
                            repIncongruent.Enqueue(fntId.NameDpIdAndAbove); // createon replica needs absolute path.
                        }
                    }
                }
            }
            // Same ownership rule as in triggerCheckConsistency: the 192-byte block is deleted
            // here only if ReportCustomization throws.
            HlwaReportReplica* _dummyRepInconKeys = (HlwaReportReplica*)NativeHalf.@new(192UL);
            bool constructed = false;
            try
            {
                if (_dummyRepInconKeys != null)
                {
                    NativeHalf.ReportCustomization(_dummyRepInconKeys, invSrv, invSrv.m_System._name, null, repIncongruent);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeHalf.delete(_dummyRepInconKeys, 192UL);
                }
            }
        }
        #endregion customization
        #region file dump
        /// <summary>
        /// Write session connection subscription information to a log file.
        /// </summary>
        static internal void triggerReportSessConnSub(InvSrvMngrTriggerInternals invSrv)
        {
            // Picks a file name not yet in use and writes the dump into it. On failure it writes
            // the exception text into the same file instead of rethrowing.
            StreamWriter sw = null;
            string fName;
            int retries = 0;
            // CmdLineArgs.s_Argv0Full is inserted into the name as it stands. If the name exists,
            // a counter in parentheses is tried from 1 upward: with SessConnSubX.txt and
            // SessConnSubX(1).txt present, the dump goes to SessConnSubX(2).txt.
            fName = String.Format(CultureInfo.InvariantCulture, "{0}Log/SessConnSub{1}.txt", ManagerInfo.s_OnInit.ProjectCurrent.Path, CmdLineArgs.s_Argv0Full);
            if (true == File.Exists(fName))
            {
                while (true == File.Exists(fName))
                {
                    ++retries;
                    fName = String.Format(CultureInfo.InvariantCulture, "{0}Log/SessConnSub{1}({2}).txt", ManagerInfo.s_OnInit.ProjectCurrent.Path, CmdLineArgs.s_Argv0Full, retries);
                }
            }
            Exception excp = null;
            sw = null;
            try
            {
                // Passing false for append creates or truncates the file. If this constructor
                // throws, sw stays null and the catch block writes nothing.
                sw = new StreamWriter(fName, false, Encoding.Default);
                Facade.Singleton.dumpSessionConnectionSubscription(sw);
            }
            catch (Exception e)
            {
                // The exception is kept in excp but not rethrown, so the caller does not see a
                // failed dump; only the file records it.
                excp = e;
                if (!object.ReferenceEquals(null, sw))
                {
                    sw.WriteLine(Siemens.Pvss.Mgr.Types.PvssMgrException.ToString(excp));
                }
            }
            finally
            {
                if (!object.ReferenceEquals(null, sw))
                {
                    // Close already releases the writer and its stream; the Dispose call after it
                    // has no further effect on a StreamWriter.
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        #endregion file dump
        #region unit test
        /// <summary>
        /// Links three DropperHlwaDpSetSimple objects with catenate, e2 onto e1 and e1 onto e3. It
        /// fills them with data-point values chosen by m_TriggerArg and launches e3 with a null fmt
        /// and progress.
        /// </summary>
        static internal void triggerUnitTest(InvSrvMngrTriggerInternals invSrv)
        {
            {
                DropperHlwaDpSetSimple e1 = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
                DropperHlwaDpSetSimple e2 = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
                // e3 is the only dropper launched below, so e1 and e2 take part only through these
                // links.
                e1.catenate(e2);
                DropperHlwaDpSetSimple e3 = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
                e3.catenate(e1);
                VisitFmt fmt = null;
                Progress progress = null;
                // Only trigger arguments 1 and 2 write; any other value launches the empty chain,
                // which writes nothing and releases the droppers' registrations.
                switch (invSrv.m_TriggerArg)
                {
                    case 1:
                        // Case 1 writes several of the same elements from more than one dropper
                        // with distinct magnitudes: e2 in the tens, e1 in the hundreds and
                        // thousands, and e3 only 1000. The value types follow the element names:
                        // int, uint (U suffix), double and string.
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpeGmsInt1:_original.._value", 10));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpeGmsUint1:_original.._value", 11U));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpeGmsReal:_original.._value", 12.0));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpePvssInt:_original.._value", 20));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpePvssUint1:_original.._value", 21U));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpePvssFloat1:_original.._value", 22.0));
                        e2.Add(new DpVariant("Engine_DropperVariant1.DpePvssText1:_original.._value", "Text1"));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpeGmsInt1:_original.._value", 100));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpeGmsUint1:_original.._value", 110U));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpeGmsReal1:_original.._value", 120.0));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssInt:_original.._value", 200));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssUint1:_original.._value", 210U));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssFloat1:_original.._value", 220.0));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssText1:_original.._value", "Text2"));
                        e3.Add(new DpVariant("Engine_DropperVariant1.DpeGmsInt1:_original.._value", 1000));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpeGmsUint1:_original.._value", 1100U));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpeGmsReal1:_original.._value", 1200.0));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssInt1:_original.._value", 2000));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssUint1:_original.._value", 2100U));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssFloat1:_original.._value", 2200.0));
                        e1.Add(new DpVariant("Engine_DropperVariant1.DpePvssText1:_original.._value", "Text3"));
                        e3.launch(fmt, progress);
                        break;
                    case 2:
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpeGmsInt1:_original.._value", 10));
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpeGmsUint1:_original.._value", 11U));
                        // Case 2 mixes _original.._value writes with _general.._string_01 writes
                        // on e2 and e1, each of those carrying the text "non-existent general
                        // config".
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpeGmsReal1:_general.._string_01", "non-existent general config"));
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpePvssInt1:_general.._string_01", "non-existent general config"));
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpePvssUint1:_original.._value", 21U));
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpePvssFloat1:_original.._value", 22.0));
                        e2.Add(new DpVariant("Engine_DropperVariant2.DpePvssText1:_original.._value", "Text1"));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpeGmsInt1:_original.._value", 100));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpeGmsUint1:_original.._value", 110U));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpeGmsReal1:_original.._value", 120.0));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssInt1:_general.._string_01", "non-existent general config"));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssUint1:_original.._value", 210U));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssFloat1:_original.._value", 220.0));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssText1:_original.._value", "Text2"));
                        e3.Add(new DpVariant("Engine_DropperVariant2.DpeGmsInt1:_original.._value", 1000));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpeGmsUint1:_original.._value", 1100U));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpeGmsReal1:_original.._value", 1200.0));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssInt1:_original.._value", 2000));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssUint1:_original.._value", 2100U));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssFloat1:_original.._value", 2200.0));
                        e1.Add(new DpVariant("Engine_DropperVariant2.DpePvssText1:_original.._value", "Text3"));
                        e3.launch(fmt, progress);
                        break;
                    default:
                        e3.launch(fmt, progress);
                        break;
                }
            }
        }
        #endregion unit test

        #endregion method
    }	// class Engine
}	// namespace Siemens.Pvss.Mgr.Intern
