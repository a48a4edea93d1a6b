/*
 * Translates between standard system library names and their GUIDs in both directions, using two
 * fixed lookup tables built once when the class is first used. GetGuid searches the name-keyed
 * table and GetName searches the GUID-keyed one. Each method answers absent or unknown input with
 * an empty value (Guid.Empty or string.Empty) instead of throwing, so callers test the result
 * rather than catch exceptions. The two tables are kept separately and are not exact inverses.
 * Some names share one GUID, and the GUID-keyed table holds extra GUIDs that also map to
 * MODBUS_TCP and HSC. A round trip can therefore end on a different name or GUID than the one it
 * started from.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    /// <summary>
    ///  Provides name and GUID mapping.
    /// </summary>
    internal static class LibraryGuidMapper
    {
        /// <summary>
        ///  Gets the GUID for the specified library name.
        /// </summary>
        /// <param name="libraryName">The name of the library.</param>
        /// <returns>GUID of the library name.</returns>
        public static Guid GetGuid(string libraryName)
        {
            // Dictionary.TryGetValue throws ArgumentNullException for a null key, so this guard
            // turns a null name into the same quiet not-found result as an unknown name.
            if (libraryName == null)
            {
                // Guid.Empty serves as the not-found marker because no table entry carries it.
                // GetName treats it as having no name, so GetName(GetGuid(null)) yields
                // string.Empty without any lookup.
                return Guid.Empty;
            }

            // Receives the stored GUID when the lookup succeeds; on failure TryGetValue sets it to
            // default, which is Guid.Empty, although that value is never returned from this path.
            Guid result;
            // The table uses the default string comparer, so matching is ordinal, case-sensitive
            // and on the whole string. "modbus" or "MODBUS " with a trailing space is not found,
            // and "MODBUS" and "MODBUS_TCP" are distinct keys. Several names share a GUID. For
            // example, "fmx51" and "FM351" both return 8CA29A7E-3E59-47B0-951E-61F1B1365DC2, and
            // "FMx52" and "FMy52" both return DA8944C2-CD82-4FEF-A864-954AFF42A917.
            if (!LibraryGuidsDictionary.TryGetValue(libraryName, out result))
            {
                // An unknown name gives the same Guid.Empty as a null name, so callers cannot tell
                // the two cases apart from the result.
                return Guid.Empty;
            }

            // The stored GUID is returned as is. Passing it to GetName may give back a different
            // spelling: GetGuid("fmx50_2") followed by GetName yields "FM_CNTLI", because the
            // GUID-keyed table holds one name per GUID.
            return result;
        }

        /// <summary>
        ///  Gets the name for the specified library GUID.
        /// </summary>
        /// <param name="libraryGuid">The library guid.</param>
        /// <returns>Name of the specified library guid.</returns>
        public static string GetName(Guid libraryGuid)
        {
            // Guid.Empty is not a key in the GUID-keyed table, so the lookup would fail anyway.
            // The early return makes the not-found marker from GetGuid map straight back to the
            // empty name.
            if (libraryGuid == Guid.Empty)
            {
                // The method returns string.Empty, never null, so callers can use the result
                // directly. An empty string means no known library.
                return string.Empty;
            }

            // Receives the stored name on success; on failure TryGetValue leaves it null, which is
            // why the failure branch returns string.Empty explicitly instead of this variable.
            string result;
            // Guid equality compares the full 128-bit value, so the letter case or format of the
            // text a caller parsed the GUID from does not matter. Several GUIDs map to one name.
            // 134BE666-DA27-437C-A56A-673B0F5FB38F, 14445C9B-5A96-4525-A582-85A91B2C1AA3,
            // C9237758-8545-438E-8E27-BBD256750FFC and EA02667B-D326-456B-97C8-7A2D58E28E6E all
            // return "MODBUS_TCP", yet GetGuid("MODBUS_TCP") returns only the first. Likewise
            // 8B443EB4-10F5-4537-9A6A-9C4D62F24B38 returns "HSC", while GetGuid("HSC") gives
            // 41FC793F-7F69-4B61-B007-439C765FD1A2.
            if (!LibraryNamesDictionary.TryGetValue(libraryGuid, out result))
            {
                // A GUID absent from the table gives the same empty string as Guid.Empty input.
                // Names that exist only in the name-keyed table, such as "fmx51", "fmx50_2" and
                // "FMy52", are never returned by this method.
                return string.Empty;
            }

            // The name is returned exactly as stored, including its spaces, punctuation and letter
            // case, for example "MODBUS ( RTU )" or "Mpi communication". Passing it back to
            // GetGuid therefore matches the same key under its case-sensitive comparison.
            return result;
        }

        /// <summary>
        ///  Dictionary contains all standard system libraries and their GUIDs.
        /// </summary>
        private static readonly Dictionary<string, Guid> LibraryGuidsDictionary = new Dictionary<string, Guid> {
            { "300C_Functions", new Guid("4BCAB818-5D57-4E05-BF73-FBA03294518B") },
            { "300C_Functions_C", new Guid("FAC782D2-0C32-40D0-9537-CD35A912352A") },
            { "Additional functions", new Guid("1808C7A3-5B1A-4726-8A49-38EC87CF72BA") },
            { "Additional instructions", new Guid("F437FD0C-C327-462B-B126-C5EC0CDEBF27") },
            { "Adressing", new Guid("A4076B0E-1D14-4389-AC6F-428AF23B4C92") },
            { "Alarming", new Guid("89467DA1-1F5D-42DF-876C-551D02630EE7") },
            { "Auxiliary_Functions", new Guid("39FAD7A5-4906-482E-BFB5-3A29E110B1B6") },
            { "Bit logic operations", new Guid("CB92000A-8987-459A-BA5E-6FBD988BF328") },
            { "BMC", new Guid("0F5539A7-4DFE-4B0D-BCF5-0789CAE35AA2") },
            { "Communication iSlave_iDevice", new Guid("F508417F-C35D-4509-844D-B654CCED333A") },
            { "Conversion operations", new Guid("90955A90-D231-4294-81B1-41CD3512B6BA") },
            { "Comparison operations", new Guid("052328E6-2BD8-4959-B0FA-8229BF141432") },
            { "Counter", new Guid("F226AE09-3C93-4187-8B16-0947C663ED10") },
            { "Cryptography", new Guid("78E54062-8A80-4386-80CC-25E953E9145C") },
            { "Data block control", new Guid("8605BDED-8C4C-41BB-AACA-EA322D1671B4") },
            { "Date and Time of day", new Guid("AA68F215-4428-4F4B-835F-A5B2D62041CF") },
            { "Diagnostics", new Guid("4E64A6FA-E395-47B5-92DD-455FAF1C510B") },
            { "Distributed IO", new Guid("1114623D-D7B0-4649-A7D9-33B02A5751DA") },
            { "EasyMotionControl", new Guid("861E65E7-F970-47AC-8B80-0BD08EDAA3ED") },
            { "Energy Suite Extensions", new Guid("5B249C60-C90C-4D75-AF32-B35DCB06C067") },
            { "ET200S Serial Interface", new Guid("D2B129DD-8F87-4666-BD1F-68EC8A66402E") },
            { "F_Conversion", new Guid("F0FA63B4-127A-447A-87E9-4C3CCB2AFCDC") },
            { "F_Counter", new Guid("F0ADF28A-980C-4726-BB48-1D8388265E83") },
            { "F_Move", new Guid("F08D8350-8740-4C21-8CBC-897A59F1000C") },
            { "F_NonLib", new Guid("F7DF9F8C-124B-4F83-92E2-3979EFDFBB75") },
            { "F_Operate", new Guid("F0C2C28B-2309-4E5F-BEE0-9C2DD5FF68E2") },
            { "F_PROFIBUSPROFINET", new Guid("F09B7407-C291-414A-895A-BE16E56C7D34") },
            { "F_S7Communication", new Guid("F0192B89-4277-42BC-A584-554005A77B31") },
            { "F_Safety", new Guid("F0F7EBA3-FD5D-4977-9488-24C8A3A3ADF5") },
            { "F_Shiftandrotate", new Guid("F02DF45D-7389-4D1A-AE30-9F090555DFC0") },
            { "F_Timer", new Guid("F057C4AC-7BD7-4626-B7B8-08D98EB56EDB") },
            { "FailsafeMobile", new Guid("109A83A1-326B-4042-8A11-5434B9C70C5E") },
            { "File handling", new Guid("9EA1B44C-F7E6-4582-9269-7F7BBD4DA473") },
            { "FM351", new Guid("8CA29A7E-3E59-47B0-951E-61F1B1365DC2") },
            { "FM355-2", new Guid("9A0B3D9B-6E2C-496C-8E1A-11A0C8577BF2") },
            { "FM355profinet", new Guid("5E14A26B-AB1B-459C-B434-559AF2FC7070") },
            { "FM455pidcontrol", new Guid("7452C2A6-D29C-4041-A412-8495F324065C") },
            { "FM_CNTLI", new Guid("FDC00176-3D1E-457C-9CA8-33842B767A01") },
            { "fmx51", new Guid("8CA29A7E-3E59-47B0-951E-61F1B1365DC2") },
            { "fmx50_2", new Guid("FDC00176-3D1E-457C-9CA8-33842B767A01") },
            { "FMx50LIB", new Guid("1AF6DC75-0FFC-4E78-9D18-BBF36D51597C") },
            { "FMx52", new Guid("DA8944C2-CD82-4FEF-A864-954AFF42A917") },
            { "FMy52", new Guid("DA8944C2-CD82-4FEF-A864-954AFF42A917") },
            { "GPRS", new Guid("A13146E7-58D8-4659-978A-E63B0DD1E566") },
            { "Graph_NonLib", new Guid("8475CD10-05E0-4771-AF29-6861632C600D") },
            { "HSC", new Guid("41FC793F-7F69-4B61-B007-439C765FD1A2") },
            { "Internal Library", new Guid("300E7825-FE7B-4C97-89F3-4F5A06BD5CFA") },
            { "Interrupts", new Guid("8CB23E86-4B72-4D6E-BAE6-7C617B302B61") },
            { "LMC", new Guid("3E6EC367-D34A-4589-9D00-B732B1387814") },
            { "Long Functions", new Guid("DAD6D213-77AD-445C-913E-C564CC0DC3E6") },
            { "Math operations", new Guid("9535840A-2284-4889-8DE2-E6B9B3760848") },
            { "MODBUS", new Guid("62182E81-B6D8-41AB-911B-CD798664E801") },
            { "MODBUS ( RTU )", new Guid("3B44E6BC-E68D-47CC-8F3E-C98D03521602") },
            { "MODBUS Slave ( RTU )", new Guid("8F545C9B-54C6-4525-A582-0B6164150248") },
            { "MODBUS_TCP", new Guid("134BE666-DA27-437C-A56A-673B0F5FB38F") },
            { "MODBUS_TCP_RED_1200", new Guid("F13FC1B6-3121-428B-8803-29170918DD4C") },
            { "ModPid", new Guid("45CC06AC-64E3-48D0-980B-51B41DBE265C") },
            { "Module parameter assignment", new Guid("4DCAEF55-33B5-47D8-9DCF-E5AC6B4F5072") },
            { "Move operations", new Guid("16C4C997-0CBA-4AFD-AF89-B5CBBBE838CA") },
            { "Mpi communication", new Guid("DBB4B9F0-0F12-4172-8115-FFD98F219EED") },
            { "NonLib", new Guid("716E4170-17D0-4365-AED5-D48DF799FFE3") },
            { "OPCUA Client", new Guid("63E32B1B-2A79-4F76-B51E-693FF99EE100") },
            { "OPCUA Server", new Guid("966F9B7B-06F8-4F12-9CA4-03FF42DB49C2") },
            { "Open User Communication", new Guid("7F9AC48B-FE0F-4F09-A48F-B98017BE6FB3") },
            { "PID_BASIC", new Guid("6860A95A-61DC-466C-96B5-6D8D691FB0F2") },
            { "PID_COMPACT", new Guid("487F973C-61F7-4FCC-93BE-C9F7EE25E037") },
            { "PidTune", new Guid("B8D7644C-E0C3-45B2-ACD7-49A6DCD82F82") },
            { "PLCInst", new Guid("84314C2C-B286-41C2-9A75-32EA79E15D4B") },
            { "PointToPoint", new Guid("93DC5482-1BC5-47AE-91CB-ACD1493BCE88") },
            { "Process image", new Guid("1BE2AD84-8709-4D85-B239-2A864E793849") },
            { "ProDiag", new Guid("04C72112-CBC5-4C85-8F7D-E264DE118AB6") },
            { "ProfiEnergy", new Guid("240D312A-2FDE-4535-9164-5F5F5A170679") },
            { "Profinet cba", new Guid("7E6F8DEF-1A8B-4F7F-B728-7705FAE568A9") },
            { "Program control", new Guid("115096FB-E245-4809-A670-233302E317F0") },
            { "PtP_Communication", new Guid("DCF289A7-7C06-41C6-B2B7-DBCFCB56CA1C") },
            { "PtP Communication CP 340", new Guid("3823AE1F-9706-47DF-B83B-15A09C64258E") },
            { "PtP Communication CP 341", new Guid("F7551B60-7E08-4143-B325-EB1D905E228B") },
            { "PtP Communication CP 440", new Guid("10E6FA62-D66E-4CCB-B560-226A23809C4C") },
            { "PtP Communication CP 441", new Guid("E2176FF1-67C1-436D-B208-17A691B3D025") },
            { "Pulse", new Guid("3251472F-3922-4663-A101-EAA13571B785") },
            { "Recipe and data logging", new Guid("D2CCC613-EFAD-44EA-B5B8-01C2A79D9FD7") },
            { "RH_Systems", new Guid("CF43BA35-88B8-4A66-8CC2-9FC59435FCD0") },
            { "S7 Communication", new Guid("0CB7B0CE-BA4C-4E64-8053-67CB750FCF83") },
            { "Safety_extensions", new Guid("27F20497-D3C5-6FB4-2716-F424221851A5") },
            { "SafeSys", new Guid("99BE5FAB-BC91-4803-AAC3-85A073A90F20") },
            { "SCL_NonLib", new Guid("F6E6CC19-C435-430F-B4F7-D8D32512B789") },
            { "WELRATOR_NET_CP", new Guid("B1150739-C23C-4F51-B545-32CB61C7A7C9") },
            { "WELRATOR Ident", new Guid("AD0C17BB-5A9C-4F09-85E4-5A6E7DF2D8DA") },
            { "SINA", new Guid("B42328FF-4A32-4B0C-92EC-C5C4FDB2ABA3") },
            { "SINA_TO", new Guid("6F98E38E-FF99-42AE-B463-669B974477A1") },
            { "SMC", new Guid("3B3330BF-17AD-4C31-B521-CBBC60DA777C") },
            { "StdPid", new Guid("DD626617-40CF-4768-BA3E-F3C759CE8952") },
            { "String Char", new Guid("3393BA0D-0833-4BAB-87CA-14CAA030F2EE") },
            { "Table functions", new Guid("83590385-2F2E-4514-8FDD-12733D25F6DA") },
            { "TeleService", new Guid("077B9E60-EFBF-4F75-8B62-D645BB870F86") },
            { "Test Library", new Guid("D83CCC2D-61B0-475D-A930-8EAE90975136") },
            { "TimeBasedIO", new Guid("4BE9B509-B1D3-4E07-95BF-8337E4FD8CED") },
            { "Timer", new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571") },
            { "USS", new Guid("60C845BC-AC68-4D2C-ACB1-6CA2E7CDE00A") },
            { "USS Communication", new Guid("743A87CC-435F-4C8B-8D8B-1B55F1649FD1") },
            { "Web server", new Guid("CBED6206-23BF-4C2B-9AD9-14133987B725") },
            { "WinAC_ODK", new Guid("3D694A84-775D-4F67-8DBE-8E091356B7C7") },
            { "Word logic operations", new Guid("DF7A4566-C004-4E10-BBEC-BE26A3CA9097") }
        };

        /// <summary>
        ///  Dictionary contains names of all standard system libraries, keyed by their GUIDs.
        /// </summary>
        private static readonly Dictionary<Guid, string> LibraryNamesDictionary = new Dictionary<Guid, string> {
            { new Guid("04C72112-CBC5-4C85-8F7D-E264DE118AB6"), "ProDiag" },
            { new Guid("052328E6-2BD8-4959-B0FA-8229BF141432"), "Comparison operations" },
            { new Guid("077B9E60-EFBF-4F75-8B62-D645BB870F86"), "TeleService" },
            { new Guid("0CB7B0CE-BA4C-4E64-8053-67CB750FCF83"), "S7 Communication" },
            { new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571"), "Timer" },
            { new Guid("0F5539A7-4DFE-4B0D-BCF5-0789CAE35AA2"), "BMC" },
            { new Guid("109A83A1-326B-4042-8A11-5434B9C70C5E"), "FailsafeMobile" },
            { new Guid("10E6FA62-D66E-4CCB-B560-226A23809C4C"), "PtP Communication CP 440" },
            { new Guid("1114623D-D7B0-4649-A7D9-33B02A5751DA"), "Distributed IO" },
            { new Guid("115096FB-E245-4809-A670-233302E317F0"), "Program control" },
            { new Guid("134BE666-DA27-437C-A56A-673B0F5FB38F"), "MODBUS_TCP" },
            { new Guid("14445C9B-5A96-4525-A582-85A91B2C1AA3"), "MODBUS_TCP" },
            { new Guid("16C4C997-0CBA-4AFD-AF89-B5CBBBE838CA"), "Move operations" },
            { new Guid("1808C7A3-5B1A-4726-8A49-38EC87CF72BA"), "Additional functions" },
            { new Guid("1AF6DC75-0FFC-4E78-9D18-BBF36D51597C"), "FMx50LIB" },
            { new Guid("1BE2AD84-8709-4D85-B239-2A864E793849"), "Process image" },
            { new Guid("240D312A-2FDE-4535-9164-5F5F5A170679"), "ProfiEnergy" },
            { new Guid("27F20497-D3C5-6FB4-2716-F424221851A5"), "Safety_extensions" },
            { new Guid("300E7825-FE7B-4C97-89F3-4F5A06BD5CFA"), "Internal Library" },
            { new Guid("3251472F-3922-4663-A101-EAA13571B785"), "Pulse" },
            { new Guid("3393BA0D-0833-4BAB-87CA-14CAA030F2EE"), "String Char" },
            { new Guid("3823AE1F-9706-47DF-B83B-15A09C64258E"), "PtP Communication CP 340" },
            { new Guid("39FAD7A5-4906-482E-BFB5-3A29E110B1B6"), "Auxiliary_Functions" },
            { new Guid("3B3330BF-17AD-4C31-B521-CBBC60DA777C"), "SMC" },
            { new Guid("3B44E6BC-E68D-47CC-8F3E-C98D03521602"), "MODBUS ( RTU )" },
            { new Guid("3D694A84-775D-4F67-8DBE-8E091356B7C7"), "WinAC_ODK" },
            { new Guid("3E6EC367-D34A-4589-9D00-B732B1387814"), "LMC" },
            { new Guid("41FC793F-7F69-4B61-B007-439C765FD1A2"), "HSC" },
            { new Guid("45CC06AC-64E3-48D0-980B-51B41DBE265C"), "ModPid" },
            { new Guid("487F973C-61F7-4FCC-93BE-C9F7EE25E037"), "PID_COMPACT" },
            { new Guid("4BCAB818-5D57-4E05-BF73-FBA03294518B"), "300C_Functions" },
            { new Guid("4BE9B509-B1D3-4E07-95BF-8337E4FD8CED"), "TimeBasedIO" },
            { new Guid("4DCAEF55-33B5-47D8-9DCF-E5AC6B4F5072"), "Module parameter assignment" },
            { new Guid("4E64A6FA-E395-47B5-92DD-455FAF1C510B"), "Diagnostics" },
            { new Guid("5B249C60-C90C-4D75-AF32-B35DCB06C067"), "Energy Suite Extensions" },
            { new Guid("5E14A26B-AB1B-459C-B434-559AF2FC7070"), "FM355profinet" },
            { new Guid("60C845BC-AC68-4D2C-ACB1-6CA2E7CDE00A"), "USS" },
            { new Guid("62182E81-B6D8-41AB-911B-CD798664E801"), "MODBUS" },
            { new Guid("63E32B1B-2A79-4F76-B51E-693FF99EE100"), "OPCUA Client" },
            { new Guid("6860A95A-61DC-466C-96B5-6D8D691FB0F2"), "PID_BASIC" },
            { new Guid("6F98E38E-FF99-42AE-B463-669B974477A1"), "SINA_TO" },
            { new Guid("716E4170-17D0-4365-AED5-D48DF799FFE3"), "NonLib" },
            { new Guid("743A87CC-435F-4C8B-8D8B-1B55F1649FD1"), "USS Communication" },
            { new Guid("7452C2A6-D29C-4041-A412-8495F324065C"), "FM455pidcontrol" },
            { new Guid("78E54062-8A80-4386-80CC-25E953E9145C"), "Cryptography" },
            { new Guid("7E6F8DEF-1A8B-4F7F-B728-7705FAE568A9"), "Profinet cba" },
            { new Guid("7F9AC48B-FE0F-4F09-A48F-B98017BE6FB3"), "Open User Communication" },
            { new Guid("83590385-2F2E-4514-8FDD-12733D25F6DA"), "Table functions" },
            { new Guid("84314C2C-B286-41C2-9A75-32EA79E15D4B"), "PLCInst" },
            { new Guid("8475CD10-05E0-4771-AF29-6861632C600D"), "Graph_NonLib" },
            { new Guid("8605BDED-8C4C-41BB-AACA-EA322D1671B4"), "Data block control" },
            { new Guid("861E65E7-F970-47AC-8B80-0BD08EDAA3ED"), "EasyMotionControl" },
            { new Guid("89467DA1-1F5D-42DF-876C-551D02630EE7"), "Alarming" },
            { new Guid("8B443EB4-10F5-4537-9A6A-9C4D62F24B38"), "HSC" },
            { new Guid("8CA29A7E-3E59-47B0-951E-61F1B1365DC2"), "FM351" },
            { new Guid("8CB23E86-4B72-4D6E-BAE6-7C617B302B61"), "Interrupts" },
            { new Guid("8F545C9B-54C6-4525-A582-0B6164150248"), "MODBUS Slave ( RTU )" },
            { new Guid("90955A90-D231-4294-81B1-41CD3512B6BA"), "Conversion operations" },
            { new Guid("93DC5482-1BC5-47AE-91CB-ACD1493BCE88"), "PointToPoint" },
            { new Guid("9535840A-2284-4889-8DE2-E6B9B3760848"), "Math operations" },
            { new Guid("966F9B7B-06F8-4F12-9CA4-03FF42DB49C2"), "OPCUA Server" },
            { new Guid("99BE5FAB-BC91-4803-AAC3-85A073A90F20"), "SafeSys" },
            { new Guid("9A0B3D9B-6E2C-496C-8E1A-11A0C8577BF2"), "FM355-2" },
            { new Guid("9EA1B44C-F7E6-4582-9269-7F7BBD4DA473"), "File handling" },
            { new Guid("A13146E7-58D8-4659-978A-E63B0DD1E566"), "GPRS" },
            { new Guid("A4076B0E-1D14-4389-AC6F-428AF23B4C92"), "Adressing" },
            { new Guid("AA68F215-4428-4F4B-835F-A5B2D62041CF"), "Date and Time of day" },
            { new Guid("AD0C17BB-5A9C-4F09-85E4-5A6E7DF2D8DA"), "WELRATOR Ident" },
            { new Guid("B1150739-C23C-4F51-B545-32CB61C7A7C9"), "WELRATOR_NET_CP" },
            { new Guid("B42328FF-4A32-4B0C-92EC-C5C4FDB2ABA3"), "SINA" },
            { new Guid("B8D7644C-E0C3-45B2-ACD7-49A6DCD82F82"), "PidTune" },
            { new Guid("C9237758-8545-438E-8E27-BBD256750FFC"), "MODBUS_TCP" },
            { new Guid("CB92000A-8987-459A-BA5E-6FBD988BF328"), "Bit logic operations" },
            { new Guid("CBED6206-23BF-4C2B-9AD9-14133987B725"), "Web server" },
            { new Guid("CF43BA35-88B8-4A66-8CC2-9FC59435FCD0"), "RH_Systems" },
            { new Guid("D2B129DD-8F87-4666-BD1F-68EC8A66402E"), "ET200S Serial Interface" },
            { new Guid("D2CCC613-EFAD-44EA-B5B8-01C2A79D9FD7"), "Recipe and data logging" },
            { new Guid("D83CCC2D-61B0-475D-A930-8EAE90975136"), "Test Library" },
            { new Guid("DA8944C2-CD82-4FEF-A864-954AFF42A917"), "FMx52" },
            { new Guid("DAD6D213-77AD-445C-913E-C564CC0DC3E6"), "Long Functions" },
            { new Guid("DBB4B9F0-0F12-4172-8115-FFD98F219EED"), "Mpi communication" },
            { new Guid("DCF289A7-7C06-41C6-B2B7-DBCFCB56CA1C"), "PtP_Communication" },
            { new Guid("DD626617-40CF-4768-BA3E-F3C759CE8952"), "StdPid" },
            { new Guid("DF7A4566-C004-4E10-BBEC-BE26A3CA9097"), "Word logic operations" },
            { new Guid("E2176FF1-67C1-436D-B208-17A691B3D025"), "PtP Communication CP 441" },
            { new Guid("EA02667B-D326-456B-97C8-7A2D58E28E6E"), "MODBUS_TCP" },
            { new Guid("F0192B89-4277-42BC-A584-554005A77B31"), "F_S7Communication" },
            { new Guid("F02DF45D-7389-4D1A-AE30-9F090555DFC0"), "F_Shiftandrotate" },
            { new Guid("F057C4AC-7BD7-4626-B7B8-08D98EB56EDB"), "F_Timer" },
            { new Guid("F08D8350-8740-4C21-8CBC-897A59F1000C"), "F_Move" },
            { new Guid("F09B7407-C291-414A-895A-BE16E56C7D34"), "F_PROFIBUSPROFINET" },
            { new Guid("F0ADF28A-980C-4726-BB48-1D8388265E83"), "F_Counter" },
            { new Guid("F0C2C28B-2309-4E5F-BEE0-9C2DD5FF68E2"), "F_Operate" },
            { new Guid("F0F7EBA3-FD5D-4977-9488-24C8A3A3ADF5"), "F_Safety" },
            { new Guid("F0FA63B4-127A-447A-87E9-4C3CCB2AFCDC"), "F_Conversion" },
            { new Guid("F13FC1B6-3121-428B-8803-29170918DD4C"), "MODBUS_TCP_RED_1200" },
            { new Guid("F226AE09-3C93-4187-8B16-0947C663ED10"), "Counter" },
            { new Guid("F437FD0C-C327-462B-B126-C5EC0CDEBF27"), "Additional instructions" },
            { new Guid("F508417F-C35D-4509-844D-B654CCED333A"), "Communication iSlave_iDevice" },
            { new Guid("F6E6CC19-C435-430F-B4F7-D8D32512B789"), "SCL_NonLib" },
            { new Guid("F7551B60-7E08-4143-B325-EB1D905E228B"), "PtP Communication CP 341" },
            { new Guid("F7DF9F8C-124B-4F83-92E2-3979EFDFBB75"), "F_NonLib" },
            { new Guid("FAC782D2-0C32-40D0-9537-CD35A912352A"), "300C_Functions_C" },
            { new Guid("FDC00176-3D1E-457C-9CA8-33842B767A01"), "FM_CNTLI" }
        };
    }
}
