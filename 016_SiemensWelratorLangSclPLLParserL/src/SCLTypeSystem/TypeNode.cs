/*
 * Builds, and caches per instance, the list of SclTypeNode descriptors that the SCL type system
 * offers for one target CPU family and one combination of language level and flags.
 * GetSCLTypeNodes first takes the common-type table and the legacy type translator from the
 * supplied IPLLInfo, then builds a string key from the CPU, the language level and four flags. On
 * a cache miss it fills the matching per-CPU list of ISplType entries and expands each entry
 * through GetCPURelevantSCLTypeNodes into zero, one or two nodes. The per-CPU lists, the two
 * pllInfo-derived fields and the cache are instance state shared by all calls, so those two fields
 * must be set before any list is filled or any node is built. The 1200 list is cleared and rebuilt
 * on each miss because its contents depend on the flags, while the 300/400 and 1500 lists are
 * filled once per instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    /// <summary>
    /// utility class for creating supported SCL types for each cpu
    /// </summary>
    internal sealed class TypeNodeCreator
    {
        #region member variables
        /// <summary>
        /// Ordered ISplType entries offered for AS300400, filled once per instance by
        /// Initialize300400SupportedTypes. Its Count == 0 guard relies on this list starting empty
        /// and never being cleared. The starting capacity of 50 holds the 43 entries added there
        /// without regrowth.
        /// </summary>
        List<ISplType> m_Cpu300400DataTypes = new List<ISplType>(50);
        /// <summary>
        /// Entries for AS1200. Unlike the other two lists it is cleared and refilled on every cache
        /// miss for that CPU, because Parameter and the Modify1200 methods append flag-dependent
        /// entries after the base set. The capacity of 100 equals the 89 base entries plus
        /// Parameter plus the ten entries of the fail-safe modifier, which is the largest
        /// combination the code can build.
        /// </summary>
        List<ISplType> m_Cpu1200DataTypes = new List<ISplType>(100);
        /// <summary>
        /// Entries for AS1500, filled once per instance. The 118 entries added by
        /// Initialize1500SupportedTypes fit within the starting capacity of 130, so the list never
        /// grows.
        /// </summary>
        List<ISplType> m_Cpu1500DataTypes = new List<ISplType>(130);
        #endregion

        #region private methods
        /// <summary>
        /// Fills the 300/400 list only while it is empty. Repeated cache misses for AS300400, for
        /// example requests that differ only in flags, therefore reuse the ISplType objects
        /// resolved on the first fill, even when a later call passes a different pllInfo. It reads
        /// m_SplCommonTypes and calls TypeClass2SplType, so it needs both pllInfo-derived fields
        /// set; GetSCLTypeNodes assigns them before calling it.
        /// </summary>
        private void Initialize300400SupportedTypes()
        {
            // Guard that makes the fill a one-time step. Nothing in the shown code clears this
            // list, so after the first fill this branch is always skipped.
            if (m_Cpu300400DataTypes.Count == 0)
            {
                // The order of these additions is the order of the resulting nodes in the list
                // GetSCLTypeNodes returns. Each entry is later expanded by
                // GetCPURelevantSCLTypeNodes according to its TypeClass.
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Int);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.DInt);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Real);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Bool);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Byte);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Word);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.DWord);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Char);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.String);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Time);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Date);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Time_Of_Day);
                // Array is read through SclTypes rather than through the common types taken from
                // pllInfo, as are Multi_FB, Multi_SFB and Bcd8 further down.
                m_Cpu300400DataTypes.Add(SclTypes.Array);
                // Struct is resolved from its TypeClass through TypeClass2SplType, that is through
                // the legacy translator from pllInfo, instead of through a common-types property.
                // Every TypeClass2SplType entry in these lists follows the same pattern.
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Struct));
                // The eight block entries from Block_UDT to Block_SFC appear in all three CPU
                // lists. Their relative order differs only in the 1500 list, where Block_SDT
                // follows Block_SFC.
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_UDT);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_DB);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_SDB);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_SDT);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_FB);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_SFB);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_FC);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Block_SFC);
                // Multi_FB and Multi_SFB come from SclTypes. The nodes named Multi_FB and
                // Multi_SFB are built in the CounterFB and CounterSFB cases of
                // GetCPURelevantSCLTypeNodes.
                m_Cpu300400DataTypes.Add(SclTypes.Multi_FB);
                m_Cpu300400DataTypes.Add(SclTypes.Multi_SFB);
                // Alarm_s and the alarm and notify entries at the end of this method appear only
                // in the 300/400 list. Neither the 1200 nor the 1500 list adds any of them.
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm_s));
                // Bcd8 comes from SclTypes while Bcd16 and Bcd32 come from the common types. All
                // three BCD entries are present in every CPU list.
                m_Cpu300400DataTypes.Add(SclTypes.Bcd8);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Bcd16);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Bcd32);
                // S5Time, Date_And_Time, Timer, Counter, Any, Pointer and ARef are shared with the
                // 1500 list but absent from the 1200 base set.
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.S5Time);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Date_And_Time);
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Timer));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Counter));
                // The common Any type expands into two nodes, ANY and P, so this single entry
                // contributes two items to the result.
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Any);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.Pointer);
                m_Cpu300400DataTypes.Add(m_SplCommonTypes.ARef);
                // Alarm_SD expands into the only node built with TypeCategories.None. The entries
                // from here to the end of the list all resolve through the translator.
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm_SD));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm_8));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm_8p));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Alarm_t));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Ar_send));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Notify));
                m_Cpu300400DataTypes.Add(TypeClass2SplType(TypeClass.Notify_8p));

                // List<T>.TrimExcess only reallocates when the count is below 90 percent of the
                // capacity. Here 43 entries against a capacity of 50 is below the threshold of 45,
                // so the backing array is cut to 43.
                m_Cpu300400DataTypes.TrimExcess();
            }
        }

        /// <summary>
        /// Adds the flag-independent base set for AS1200. Its Count == 0 guard passes on every
        /// build only because GetSCLTypeNodes clears the list immediately before calling it.
        /// Without that Clear the guard would skip, and entries appended by an earlier build with
        /// different flags would remain.
        /// </summary>
        private void Initialize1200SupportedTypes()
        {
            // Always true in the shown flow because of the preceding Clear in GetSCLTypeNodes. The
            // check still keeps a second call in one build from duplicating the base set.
            if (m_Cpu1200DataTypes.Count == 0)
            {
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Int);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.DInt);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Real);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Bool);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Byte);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Word);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.DWord);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Char);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.String);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Time);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Date);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Time_Of_Day);
                m_Cpu1200DataTypes.Add(SclTypes.Array);
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.Struct));
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_UDT);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_DB);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_SDB);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_SDT);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_FB);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_SFB);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_FC);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Block_SFC);
                m_Cpu1200DataTypes.Add(SclTypes.Multi_FB);
                m_Cpu1200DataTypes.Add(SclTypes.Multi_SFB);
                m_Cpu1200DataTypes.Add(SclTypes.Bcd8);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Bcd16);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.Bcd32);
                // From SInt onward come the types that the 300/400 list lacks: the short, unsigned
                // and long-real numerics, then DTL, ANY, VARIANT and the IEC structures.
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.SInt);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.USInt);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.UInt);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.UDInt);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.LReal);
                // DTL is added here and in the 1500 list only. Its node has a fifth argument of
                // 96, the largest among the non-string elementary nodes.
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.DTL);
                // ANY is resolved through the translator here, unlike the common Any of the
                // 300/400 list. GetCPURelevantSCLTypeNodes expands it into the two nodes ANY and
                // REMOTE.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.ANY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.VARIANT));
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_Timer);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_Counter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_SCounter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_Counter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_DCounter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_USCounter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_UCounter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_UDCounter);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.IEC_Timer);
                // DB_ANY is placed before INSTANCE and the reference types. In the 1500 list it
                // follows VRef instead, so the two CPUs return their DB nodes in different
                // positions.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.DB_ANY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.INSTANCE));
                // ErrorStruct, CRef, NRef and VRef come straight from the common types and produce
                // derived nodes of the fifth argument 0.
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.ErrorStruct);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.CRef);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.NRef);
                m_Cpu1200DataTypes.Add(m_SplCommonTypes.VRef);
                // DB_WWW and DB_DYN produce nodes whose last argument is the DB_ANY type, so the
                // DB_ANY entry above is the one they point back to.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.DB_WWW));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.DB_DYN));
                // The hardware entries from HW_ANY to HW_IEPORT cover eleven classes. HW_DPMASTER
                // and HW_MODULE are not among them and are added only by the 1500 list.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_ANY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_IOSYSTEM));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_INTERFACE));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_DEVICE));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_DPSLAVE));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_IO));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_SUBMODULE));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_HSC));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_PWM));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_PTO));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.HW_IEPORT));
                // The three AOM entries produce nodes linked to DWord. AOM_IDENT is also the
                // target named by the last argument of the EVENT_ANY, FOLDER, TYPE_ID and Type
                // nodes.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.AOM_AID));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.AOM_LINK));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.AOM_IDENT));
                // EVENT_ANY, EVENT_ATT and EVENT_HWINT are the event classes for 1200. EVENT_SWINT
                // is added only by the 1500 list.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_ANY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_ATT));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_HWINT));
                // SclTypes.Type has no case label of its own. The default branch of
                // GetCPURelevantSCLTypeNodes compares against it with Equals, so it yields the
                // Type node only when its TypeClass matches none of the listed cases.
                m_Cpu1200DataTypes.Add(SclTypes.Type);
                // FOLDER produces a derived node whose last argument is the AOM_IDENT type.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.FOLDER));
                // The eleven OB entries form one group whose nodes link to OB_ANY, either directly
                // or, for OB_HWINT and OB_COMM, through OB_ATT.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_ANY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_DELAY));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_TOD));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_CYCLIC));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_ATT));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_PCYCLE));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_HWINT));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_COMM));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_DIAG));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_TIMEERROR));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.OB_STARTUP));
                // CONN_PRG and CONN_OUC produce nodes linked to CONN_ANY. CONN_R_ID, which links
                // straight to DWord, is added only by the 1500 list.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.CONN_PRG));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.CONN_OUC));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.CONN_ANY));
                // TypeId shares its syntax code, category and last argument with the Type node
                // built in the default branch.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.TypeId));
                // PORT, RTM and PIP close the base set. Their nodes link directly to UInt.
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.PORT));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.RTM));
                m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.PIP));

                // On the first build 89 entries against the initial capacity of 100 fall below the
                // threshold of 90, so TrimExcess cuts the array to 89. Clear keeps that capacity
                // for later builds.
                m_Cpu1200DataTypes.TrimExcess();
            }
        }

        /// <summary>
        /// Appends five reference and address types after the base set, and after Parameter if it
        /// was added. It has no guard, so it must run at most once per build. GetSCLTypeNodes
        /// ensures this by clearing the list first and calling at most one of the three Modify
        /// methods.
        /// </summary>
        private void Modify1200ForV4SupportedTypes()
        {
            // TypeAddress, TypeRef and VariantRef come from SclTypes and reach the default branch
            // of GetCPURelevantSCLTypeNodes, where each is matched by Equals.
            m_Cpu1200DataTypes.Add(SclTypes.TypeAddress);
            m_Cpu1200DataTypes.Add(SclTypes.TypeRef);
            m_Cpu1200DataTypes.Add(SclTypes.VariantRef);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.VAREF);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.FBTRef);
            // On a first build the five appends push the list past its trimmed capacity of 89,
            // which doubles to 178. With 94 entries, or 95 with Parameter, the count is far below
            // 90 percent of 178, so the array is cut back.
            m_Cpu1200DataTypes.TrimExcess();
        }

        /// <summary>
        /// Appends the same five entries as the V4 variant plus WChar and WString, seven in all. It
        /// is chosen for a 1200 with the V4.1 flag set when the block is neither coded nor a
        /// fail-safe library build.
        /// </summary>
        private void Modify1200ForV41OrHigherSupportedTypes()
        {
            m_Cpu1200DataTypes.Add(SclTypes.TypeAddress);
            m_Cpu1200DataTypes.Add(SclTypes.TypeRef);
            m_Cpu1200DataTypes.Add(SclTypes.VariantRef);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.VAREF);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.FBTRef);
            // WChar and WString are part of the 1500 base set, but for 1200 they appear only
            // through this method and the fail-safe one.
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.WChar);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.WString);
            m_Cpu1200DataTypes.TrimExcess();
        }

        /// <summary>
        /// Superset of the V4.1 set that also adds LInt, ULInt and LWord, ten appended entries in
        /// all. With Parameter present the list reaches 89 + 1 + 10 = 100 entries, exactly the
        /// field's initial capacity.
        /// </summary>
        private void Modify1200ForFailSafeV41OrHigherSupportedTypes()
        {
            m_Cpu1200DataTypes.Add(SclTypes.TypeAddress);
            m_Cpu1200DataTypes.Add(SclTypes.TypeRef);
            m_Cpu1200DataTypes.Add(SclTypes.VariantRef);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.VAREF);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.FBTRef);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.WChar);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.WString);
            // LInt, ULInt and LWord are the 64-bit integer and bit-string types. For 1200 this
            // method is the only place that adds them.
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.LInt);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.ULInt);
            m_Cpu1200DataTypes.Add(m_SplCommonTypes.LWord);
            m_Cpu1200DataTypes.TrimExcess();
        }

        /// <summary>
        /// Fills the 1500 list once per instance, like the 300/400 list, so later misses reuse the
        /// first fill and its ISplType objects. It is the only list that combines the older types
        /// such as S5Time, Timer, Counter, Any, Pointer and ARef with the 64-bit and long time
        /// types. It also already holds the reference and address types that 1200 gets only through
        /// a Modify method.
        /// </summary>
        private void Initialize1500SupportedTypes()
        {
            // Guard against refilling. This list is never cleared, so the body runs only on the
            // first AS1500 cache miss of the instance.
            if (m_Cpu1500DataTypes.Count == 0)
            {
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Int);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.DInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Real);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Bool);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Byte);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Word);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.DWord);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Char);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.String);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Time);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Date);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Time_Of_Day);
                m_Cpu1500DataTypes.Add(SclTypes.Array);
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.Struct));
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_UDT);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_DB);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_SDB);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_FB);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_SFB);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_FC);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_SFC);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Block_SDT);
                m_Cpu1500DataTypes.Add(SclTypes.Multi_FB);
                m_Cpu1500DataTypes.Add(SclTypes.Multi_SFB);
                m_Cpu1500DataTypes.Add(SclTypes.Bcd8);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Bcd16);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Bcd32);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.SInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.USInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.UInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.UDInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.LReal);
                // WChar and WString are unconditional here, whereas 1200 receives them only when
                // its V4.1 flag is set.
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.WChar);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.WString);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.DTL);
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.ANY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.VARIANT));
                // The IEC_Timer and IEC_Counter entries are added early. The other IEC timer and
                // counter variants follow after the reference types further down.
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_Timer);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_Counter);
                // S5Time, Date_And_Time, Timer, Counter, Any, Pointer and ARef are the entries
                // that 1500 shares with 300/400 but not with the 1200 base set.
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.S5Time);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Date_And_Time);
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.Timer));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.Counter));
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Any);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.Pointer);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.ARef);
                // ULInt, LInt, LWord, LTime, LDT and LTimeOfDay are added unconditionally. For
                // 1200 only the first three appear, and only through the fail-safe modifier.
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.ULInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.LInt);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.LWord);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.LTime);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.LDT);
                // LTimeOfDay is resolved through the translator. Its node also takes its ISplType
                // from TypeClass2SplType rather than from the common types.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.LTimeOfDay));
                // TypeId, Type, TypeAddress, TypeRef and VariantRef form the variant and
                // type-reference group. The last four reach their nodes only through the Equals
                // checks in the default branch.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.TypeId));
                m_Cpu1500DataTypes.Add(SclTypes.Type);
                m_Cpu1500DataTypes.Add(SclTypes.TypeAddress);
                m_Cpu1500DataTypes.Add(SclTypes.TypeRef);
                m_Cpu1500DataTypes.Add(SclTypes.VariantRef);
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.INSTANCE));
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.VAREF);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.FBTRef);
                // The 1500 IEC group adds IEC_LCounter, IEC_ULCounter and IEC_LTimer, which no
                // other CPU list contains.
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_SCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_Counter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_DCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_LCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_USCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_UCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_UDCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_ULCounter);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_Timer);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.IEC_LTimer);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.ErrorStruct);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.CRef);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.NRef);
                m_Cpu1500DataTypes.Add(m_SplCommonTypes.VRef);
                // DB_ANY, DB_WWW and DB_DYN are added together here. DB_WWW and DB_DYN produce
                // nodes linked to DB_ANY.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.DB_ANY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.DB_WWW));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.DB_DYN));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_ANY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_IOSYSTEM));
                // HW_DPMASTER and, further down, HW_MODULE are the two hardware classes that only
                // this list adds. Their nodes link to HW_INTERFACE and HW_IO respectively.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_DPMASTER));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_INTERFACE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_DEVICE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_DPSLAVE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_IO));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_MODULE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_SUBMODULE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_HSC));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_PWM));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_PTO));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.HW_IEPORT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.AOM_AID));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.AOM_LINK));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.AOM_IDENT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_ANY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_ATT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_HWINT));
                // EVENT_SWINT is exclusive to this list. Its node links to EVENT_ATT like
                // EVENT_HWINT.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.EVENT_SWINT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.FOLDER));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_ANY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_DELAY));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_TOD));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_CYCLIC));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_ATT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_PCYCLE));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_HWINT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_COMM));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_DIAG));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_TIMEERROR));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.OB_STARTUP));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.CONN_PRG));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.CONN_OUC));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.CONN_ANY));
                // CONN_R_ID is exclusive to this list. Unlike CONN_PRG and CONN_OUC, its node
                // links directly to DWord and not to CONN_ANY.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.CONN_R_ID));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.PORT));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.RTM));
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.PIP));
                // Parameter is unconditional here, while the 1200 build appends it only from SCL4
                // on.
                m_Cpu1500DataTypes.Add(TypeClass2SplType(TypeClass.Parameter));
                // Reference appears in no other list. Its node is one of only two, with
                // C_Alarm_SD, that lack the Any category.
                m_Cpu1500DataTypes.Add(SclTypes.Reference);

                // 118 entries is not below 90 percent of 130, which is 117, so TrimExcess leaves
                // the capacity at 130.
                m_Cpu1500DataTypes.TrimExcess();
            }
        }
        #endregion

        #region fields
        // this dictionary to hold SCLTypeNode's for corresponding "Combination of Cpu and Language Level".
        // It helps to avoid the recreation of it
        // key = "CPU enum value + LanguageLevel enum value + IsPLC1200V41OrHigher + IsCodedFBlock + IsLibMode + isFailSafePlc"
        private Dictionary<string, List<SclTypeNode>> m_SCLTypeNodeCache = new Dictionary<string, List<SclTypeNode>>();
        /// <summary>
        /// Common type table of the pllInfo most recently passed to GetSCLTypeNodes. It is null
        /// until the first call and is reassigned on every call, whether or not the cache hits,
        /// before the Initialize methods or GetCPURelevantSCLTypeNodes read it.
        /// </summary>
        private ISplCommonTypes m_SplCommonTypes;
        /// <summary>
        /// Translator from the same pllInfo, used only by TypeClass2SplType. Like m_SplCommonTypes
        /// it is overwritten on every GetSCLTypeNodes call.
        /// </summary>
        private ILegacyIdentInfoTypeTranslator m_LegacyIdentInfoTypeTranslator;
        #endregion

        #region public methods
        /// <summary>
        /// Maps one ISplType to the SclTypeNode descriptors that represent it, switching on its
        /// TypeClass. Every call builds new node instances, each with its own two new empty
        /// ISplType lists. Most cases yield exactly one node, the Any and ANY cases yield two, and
        /// a value reaching the default branch yields one or none. GetSCLTypeNodes appends the
        /// result into the per-key list, so node order follows the per-CPU list order.
        /// </summary>
        private List<SclTypeNode> GetCPURelevantSCLTypeNodes(ISplType splType)
        {
            // Capacity 2 matches the largest number of nodes any case adds, the two nodes of the
            // Any and ANY cases.
            List<SclTypeNode> typeNodeList = new List<SclTypeNode>(2);

            // The null-conditional turns the switch value into a nullable TypeClass. A null
            // splType gives null, which none of the case labels match.
            switch (splType?.TypeClass)
            {
                // BOOL carries the bit category but no numeric one. Its fifth argument is 1 with a
                // range of 0 to 1.
                case TypeClass.Bool:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // Argument pattern shared by every case: a name, a syntax-info code, the
                        // category flags, the ISplType the node stands for, a count in fifth
                        // position, two new empty ISplType lists, a minimum, a maximum, a further
                        // code, and a last ISplType. The last argument is Undef unless the node
                        // points to another type. For the integer types the fifth argument equals
                        // the bit count of the range.
                        SclTypeNode boolType = new SclTypeNode(new SclTypeName("BOOL"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BOOL,
                                                                                        typecats, 
                                                                                        m_SplCommonTypes.Bool,
                                                                                        1, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 1,
                                                                                        2,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(boolType);
                        break;
                    }
                // SINT, INT, DINT and LINT share one signed-integer category set. They differ only
                // in name, syntax code, common type, fifth argument, range and the codes 3001 to
                // 3004.
                case TypeClass.SInt:
                    {
                        var typecats = TypeCategories.AnySignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // -128..127 is -2^7..2^7-1, the 256 values that fit the 8 passed in fifth
                        // position.
                        SclTypeNode sintType = new SclTypeNode(new SclTypeName("SINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_SINT,
                                                                                        typecats, 
                                                                                        m_SplCommonTypes.SInt, 
                                                                                        8, new List<ISplType>(), new List<ISplType>(),
                                                                                        -128, 127,
                                                                                        3001,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(sintType);
                        break;
                    }
                case TypeClass.Int:
                    {
                        var typecats = TypeCategories.AnySignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // -32768..32767 is -2^15..2^15-1, matching the fifth argument 16.
                        SclTypeNode intType = new SclTypeNode(new SclTypeName("INT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_INT,
                                                                                      typecats, 
                                                                                      m_SplCommonTypes.Int,
                                                                                      16, new List<ISplType>(), new List<ISplType>(),
                                                                                      -32768, 32767,
                                                                                      3002,
                                                                                      m_SplCommonTypes.Undef);
                        typeNodeList.Add(intType);
                        break;
                    }
                case TypeClass.DInt:
                    {
                        var typecats = TypeCategories.AnySignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // -2147483648..2147483647 are int.MinValue and int.MaxValue,
                        // -2^31..2^31-1, matching 32.
                        SclTypeNode dintType = new SclTypeNode(new SclTypeName("DINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DINT,
                                                                                        typecats, 
                                                                                        m_SplCommonTypes.DInt,
                                                                                        32, new List<ISplType>(), new List<ISplType>(),
                                                                                        -2147483648, 2147483647,
                                                                                        3003,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(dintType);
                        break;
                    }
                case TypeClass.LInt:
                    {
                        var typecats = TypeCategories.AnySignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // The bounds are long.MinValue and long.MaxValue, -2^63..2^63-1, matching
                        // 64.
                        SclTypeNode lintType = new SclTypeNode(new SclTypeName("LINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LINT,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.LInt, 
                                                                                        64, new List<ISplType>(), new List<ISplType>(),
                                                                                        -9223372036854775808, 9223372036854775807,
                                                                                        3004,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(lintType);
                        break;
                    }
                // The unsigned types replace AnySignedInt with AnyUnsignedInt and keep the other
                // numeric flags. Their codes run 2001 to 2003.
                case TypeClass.USInt:
                    {
                        var typecats = TypeCategories.AnyUnsignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 0..255 is 0..2^8-1 for the fifth argument 8.
                        SclTypeNode usintType = new SclTypeNode(new SclTypeName("USINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_USINT,
                                                                                          typecats,
                                                                                          m_SplCommonTypes.USInt,
                                                                                          8, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 255,
                                                                                          2001,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(usintType);
                        break;
                    }
                case TypeClass.UInt:
                    {
                        var typecats = TypeCategories.AnyUnsignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 0..65535 is 0..2^16-1, matching 16.
                        SclTypeNode uintType = new SclTypeNode(new SclTypeName("UINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_UINT,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.UInt,
                                                                                        16, new List<ISplType>(), new List<ISplType>(), 
                                                                                        0, 65535,
                                                                                        2002,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(uintType);
                        break;
                    }
                case TypeClass.UDInt:
                    {
                        var typecats = TypeCategories.AnyUnsignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 4294967295 is uint.MaxValue, 2^32-1, matching 32.
                        SclTypeNode udintType = new SclTypeNode(new SclTypeName("UDINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_UDINT,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.UDInt,
                                                                                        32, new List<ISplType>(), new List<ISplType>(), 
                                                                                        0, 4294967295,
                                                                                        2003,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(udintType);
                        break;
                    }
                case TypeClass.ULInt:
                    {
                        var typecats = TypeCategories.AnyUnsignedInt | TypeCategories.AnyInt | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 18446744073709551615 is ulong.MaxValue, 2^64-1, matching 64. The same
                        // upper bound is used for LWORD.
                        SclTypeNode ulintType = new SclTypeNode(new SclTypeName("ULINT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_ULINT,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.ULInt, 
                                                                                        64, new List<ISplType>(), new List<ISplType>(), 
                                                                                        0, 18446744073709551615,
                                                                                        2003,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(ulintType);
                        break;
                    }
                // REAL and LREAL use AnyReal in place of the integer flags, so they share AnyNum
                // and AnyMagnitude with the integers but not AnyInt.
                case TypeClass.Real:
                    {
                        var typecats = TypeCategories.AnyReal | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // ±3.402823E+38 is the single-precision maximum, about 3.4028235E+38, cut
                        // to seven significant digits. The bounds therefore lie slightly inside
                        // float.MaxValue.
                        SclTypeNode realType = new SclTypeNode(new SclTypeName("REAL"), SCL_SYNTAXINFOTYPE.SYNTAX_T_REAL,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.Real,
                                                                                        32, new List<ISplType>(), new List<ISplType>(),
                                                                                        -3.402823E+38, 3.402823E+38,
                                                                                        6001,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(realType);
                        break;
                    }
                case TypeClass.LReal:
                    {
                        var typecats = TypeCategories.AnyReal | TypeCategories.AnyNum | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // ±1.79E+308 lies just below double.MaxValue, about 1.7977E+308.
                        SclTypeNode lrealType = new SclTypeNode(new SclTypeName("LREAL"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LREAL,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.LReal, 
                                                                                        64, new List<ISplType>(), new List<ISplType>(),
                                                                                        -1.79E+308, 1.79E+308,
                                                                                        6002,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(lrealType);
                        break;
                    }
                // The bit-string types BYTE, WORD, DWORD and LWORD carry only AnyBit among the
                // specific categories, so they share no numeric category with the same-width
                // integers. Their codes are 3 to 6.
                case TypeClass.Byte:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // BYTE passes a second string, "B", to its SclTypeName, as WORD, DWORD and
                        // LWORD pass "W", "DW" and "LW".
                        SclTypeNode byteType = new SclTypeNode(new SclTypeName("BYTE", "B"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BYTE, 
                                                                                             typecats, 
                                                                                             m_SplCommonTypes.Byte, 
                                                                                             8, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 255,
                                                                                             3,
                                                                                             m_SplCommonTypes.Undef);
                        typeNodeList.Add(byteType);
                        break;
                    }
                case TypeClass.Word:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // Range 0..65535 and fifth argument 16, the same values as UINT but with
                        // bit-string categories.
                        SclTypeNode wordType = new SclTypeNode(new SclTypeName("WORD", "W"), SCL_SYNTAXINFOTYPE.SYNTAX_T_WORD,
                                                                                             typecats, 
                                                                                             m_SplCommonTypes.Word,
                                                                                             16, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 65535,
                                                                                             4,
                                                                                             m_SplCommonTypes.Undef);
                        typeNodeList.Add(wordType);
                        break;
                    }
                case TypeClass.DWord:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // Range 0..4294967295 with 32, the same values as UDINT.
                        SclTypeNode dwordType = new SclTypeNode(new SclTypeName("DWORD", "DW"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DWORD, 
                                                                                                typecats, 
                                                                                                m_SplCommonTypes.DWord,
                                                                                                32, new List<ISplType>(), new List<ISplType>(),
                                                                                                0, 4294967295,
                                                                                                5,
                                                                                                m_SplCommonTypes.Undef);
                        typeNodeList.Add(dwordType);
                        break;
                    }
                case TypeClass.LWord:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // Range 0..ulong.MaxValue with 64 like ULINT. The code 6 follows the 3, 4
                        // and 5 of BYTE, WORD and DWORD.
                        SclTypeNode lwordType = new SclTypeNode(new SclTypeName("LWORD", "LW"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LWORD,
                                                                                                typecats,
                                                                                                m_SplCommonTypes.LWord,
                                                                                                64, new List<ISplType>(), new List<ISplType>(),
                                                                                                0, 18446744073709551615,
                                                                                                6,
                                                                                                m_SplCommonTypes.Undef);
                        typeNodeList.Add(lwordType);
                        break;
                    }
                // BCD8, BCD16 and BCD32 reuse the syntax code, fifth argument, range and code of
                // BYTE, WORD and DWORD respectively. They differ only in name and ISplType.
                case TypeClass.BCD8:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // The ISplType here is SclTypes.Bcd8, not a common-types property,
                        // matching how the CPU lists add it.
                        SclTypeNode bcd8Type = new SclTypeNode(new SclTypeName("BCD8"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BYTE, 
                                                                                         typecats, 
                                                                                         SclTypes.Bcd8, 
                                                                                         8, new List<ISplType>(), new List<ISplType>(),
                                                                                         0, 255,
                                                                                         3,
                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(bcd8Type);
                        break;
                    }
                case TypeClass.BCD16:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // BCD16 mirrors WORD: SYNTAX_T_WORD, 16, 0..65535 and code 4.
                        SclTypeNode bcd16Type = new SclTypeNode(new SclTypeName("BCD16"), SCL_SYNTAXINFOTYPE.SYNTAX_T_WORD, 
                                                                                           typecats, 
                                                                                           m_SplCommonTypes.Bcd16,
                                                                                           16, new List<ISplType>(), new List<ISplType>(),
                                                                                           0, 65535,
                                                                                           4,
                                                                                           m_SplCommonTypes.Undef);
                        typeNodeList.Add(bcd16Type);
                        break;
                    }
                case TypeClass.BCD32:
                    {
                        var typecats = TypeCategories.AnyBit | TypeCategories.AnyElementary | TypeCategories.Any;
                        // BCD32 mirrors DWORD: SYNTAX_T_DWORD, 32, 0..4294967295 and code 5.
                        SclTypeNode bcd32Type = new SclTypeNode(new SclTypeName("BCD32"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DWORD, 
                                                                                        typecats,
                                                                                        m_SplCommonTypes.Bcd32,
                                                                                        32, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 4294967295,
                                                                                        5,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(bcd32Type);
                        break;
                    }
                // CHAR and STRING carry AnyByteAlignedString, while WCHAR and WSTRING carry
                // AnyWordAlignedString. The character pair shares code 1001 and the string pair
                // shares 1002.
                case TypeClass.Char:
                    {
                        var typecats = TypeCategories.AnyByteAlignedString | TypeCategories.AnyString | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 0..255 for the fifth argument 8.
                        SclTypeNode charType = new SclTypeNode(new SclTypeName("CHAR"), SCL_SYNTAXINFOTYPE.SYNTAX_T_CHAR, 
                                                                                        typecats, 
                                                                                        m_SplCommonTypes.Char,
                                                                                        8, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 255,
                                                                                        1001,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(charType);
                        break;
                    }
                case TypeClass.WChar:
                    {
                        var typecats = TypeCategories.AnyWordAlignedString | TypeCategories.AnyString | TypeCategories.AnyElementary | TypeCategories.Any;
                        // 0..65535 for 16, twice the fifth argument of CHAR.
                        SclTypeNode wcharType = new SclTypeNode(new SclTypeName("WCHAR"), SCL_SYNTAXINFOTYPE.SYNTAX_T_WCHAR, 
                                                                                          typecats, 
                                                                                          m_SplCommonTypes.WChar,
                                                                                          16, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 65535,
                                                                                          1001,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(wcharType);
                        break;
                    }
                case TypeClass.String:
                    {
                        var typecats = TypeCategories.AnyByteAlignedString | TypeCategories.AnyString | TypeCategories.AnyElementary | TypeCategories.Any;
                        // STRING passes 0 for both bounds and 2048 as its fifth argument.
                        SclTypeNode stringType = new SclTypeNode(new SclTypeName("STRING"), SCL_SYNTAXINFOTYPE.SYNTAX_T_STRING, 
                                                                                             typecats, 
                                                                                             m_SplCommonTypes.String,
                                                                                             2048, new List<ISplType>(), new List<ISplType>(), 
                                                                                             0, 0,
                                                                                             1002,
                                                                                             m_SplCommonTypes.Undef);
                        typeNodeList.Add(stringType);
                        break;
                    }
                case TypeClass.WString:
                    {
                        var typecats = TypeCategories.AnyWordAlignedString | TypeCategories.AnyString | TypeCategories.AnyElementary | TypeCategories.Any;
                        // The syntax code is held in a local first. Passing the local is the same
                        // as writing the value inline as the other cases do.
                        var wstringSyntaxInfo = SCL_SYNTAXINFOTYPE.SYNTAX_T_WSTRING;
                        SclTypeNode wstringType = new SclTypeNode(new SclTypeName("WSTRING"), wstringSyntaxInfo, 
                                                                                               typecats, 
                                                                                               m_SplCommonTypes.WString,
                                                                                               262144, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0,
                                                                                               1002,
                                                                                               m_SplCommonTypes.Undef);
                        typeNodeList.Add(wstringType);
                        break;
                    }
                // TIME and LTIME share the flags for numeric time and duration and the code 4001.
                // S5TIME below swaps AnyNumericTime for AnyBcdTime.
                case TypeClass.Time:
                    {
                        var typecats = TypeCategories.AnyNumericTime | TypeCategories.AnyDuration | TypeCategories.AnyTime | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // TIME's bounds are the int range for the fifth argument 32, and it passes
                        // "T" as the second name string.
                        SclTypeNode timeType = new SclTypeNode(new SclTypeName("TIME", "T"), SCL_SYNTAXINFOTYPE.SYNTAX_T_TIME, 
                                                                                             typecats, 
                                                                                             m_SplCommonTypes.Time,
                                                                                             32, new List<ISplType>(), new List<ISplType>(),
                                                                                             -2147483648, 2147483647,
                                                                                             4001,
                                                                                             m_SplCommonTypes.Undef);
                        typeNodeList.Add(timeType);
                        break;
                    }
                case TypeClass.LTime:
                    {
                        var typecats = TypeCategories.AnyNumericTime | TypeCategories.AnyDuration | TypeCategories.AnyTime | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // LTIME's bounds are the long range for 64, with "LT" as the second name
                        // string.
                        SclTypeNode ltimeType = new SclTypeNode(new SclTypeName("LTIME", "LT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LTIME,
                                                                                                typecats,
                                                                                                m_SplCommonTypes.LTime,
                                                                                                64, new List<ISplType>(), new List<ISplType>(),
                                                                                                -9223372036854775808, 9223372036854775807,
                                                                                                4001,
                                                                                                m_SplCommonTypes.Undef);
                        typeNodeList.Add(ltimeType);
                        break;
                    }
                // TIME_OF_DAY and LTIME_OF_DAY share AnyTod and the code 5001, and carry no
                // duration flag.
                case TypeClass.Time_Of_Day:
                    {
                        var typecats = TypeCategories.AnyTod | TypeCategories.AnyTime | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // TOD is 0..86399999 at 32, with "TOD" as its second name string.
                        SclTypeNode timeOfDayType = new SclTypeNode(new SclTypeName("TIME_OF_DAY", "TOD"), SCL_SYNTAXINFOTYPE.SYNTAX_T_TIME_OF_DAY,
                                                                                                           typecats, 
                                                                                                           m_SplCommonTypes.Time_Of_Day,
                                                                                                           32, new List<ISplType>(), new List<ISplType>(),
                                                                                                           0, 86399999,
                                                                                                           5001,
                                                                                                           m_SplCommonTypes.Undef);
                        typeNodeList.Add(timeOfDayType);
                        break;
                    }
                case TypeClass.LTimeOfDay:
                    {
                        var typecats = TypeCategories.AnyTod | TypeCategories.AnyTime | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // Unlike most elementary types, its ISplType is resolved through the
                        // translator from TypeClass.LTimeOfDay rather than taken from the common
                        // types. Its bounds are the long range at 64.
                        SclTypeNode ltimeOfDayType = new SclTypeNode(new SclTypeName("LTIME_OF_DAY", "LTOD"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LTIME_OF_DAY,
                                                                                                              typecats,
                                                                                                              TypeClass2SplType(TypeClass.LTimeOfDay),
                                                                                                              64, new List<ISplType>(), new List<ISplType>(),
                                                                                                              -9223372036854775808, 9223372036854775807,
                                                                                                              5001,
                                                                                                              m_SplCommonTypes.Undef);
                        typeNodeList.Add(ltimeOfDayType);
                        break;
                    }
                case TypeClass.S5Time:
                    {
                        var typecats = TypeCategories.AnyBcdTime | TypeCategories.AnyDuration | TypeCategories.AnyTime | TypeCategories.AnyMagnitude | TypeCategories.AnyElementary | TypeCategories.Any;
                        // S5TIME is 16 in fifth position with the range 0..9990000 and code 4003,
                        // different from TIME's 4001.
                        SclTypeNode s5TimeType = new SclTypeNode(new SclTypeName("S5TIME", "S5T"), SCL_SYNTAXINFOTYPE.SYNTAX_T_S5TIME, 
                                                                                                    typecats,
                                                                                                    m_SplCommonTypes.S5Time,
                                                                                                    16, new List<ISplType>(), new List<ISplType>(),
                                                                                                    0, 9990000,
                                                                                                    4003,
                                                                                                    m_SplCommonTypes.Undef);
                        typeNodeList.Add(s5TimeType);
                        break;
                    }
                // The date family splits into AnyDateWithoutTime for DATE and AnyDateAndTime for
                // DATE_AND_TIME, LDATE_AND_TIME and DTL. Their codes are 7001 and 8001 to 8003.
                case TypeClass.Date:
                    {
                        var typecats = TypeCategories.AnyDateWithoutTime | TypeCategories.AnyDate | TypeCategories.AnyElementary | TypeCategories.Any;
                        // DATE is 16 in fifth position with the range 0..65378.0.
                        SclTypeNode dateType = new SclTypeNode(new SclTypeName("DATE", "D"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DATE,
                                                                                             typecats,
                                                                                             m_SplCommonTypes.Date,
                                                                                             16, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 65378.0,
                                                                                             7001,
                                                                                             m_SplCommonTypes.Undef);
                        typeNodeList.Add(dateType);
                        break;
                    }
                case TypeClass.Date_And_Time:
                    {
                        var typecats = TypeCategories.AnyDateAndTime | TypeCategories.AnyDate | TypeCategories.AnyElementary | TypeCategories.Any;
                        // DATE_AND_TIME is 64 in fifth position but reuses the TIME_OF_DAY upper
                        // bound of 86399999.
                        SclTypeNode dateandTimeType = new SclTypeNode(new SclTypeName("DATE_AND_TIME", "DT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DATE_AND_TIME, 
                                                                                                              typecats, 
                                                                                                              m_SplCommonTypes.Date_And_Time,
                                                                                                              64, new List<ISplType>(), new List<ISplType>(),
                                                                                                              0, 86399999,
                                                                                                              8001,
                                                                                                              m_SplCommonTypes.Undef);
                        typeNodeList.Add(dateandTimeType);
                        break;
                    }
                case TypeClass.LDT:
                    {
                        var typecats = TypeCategories.AnyDateAndTime | TypeCategories.AnyDate | TypeCategories.AnyElementary | TypeCategories.Any;
                        // LDATE_AND_TIME passes 0 for both bounds, with "LDT" as its second name
                        // string.
                        SclTypeNode ldtTimeType = new SclTypeNode(new SclTypeName("LDATE_AND_TIME", "LDT"), SCL_SYNTAXINFOTYPE.SYNTAX_T_LDATE_AND_TIME,
                                                                                                            typecats,
                                                                                                            m_SplCommonTypes.LDT,
                                                                                                            64, new List<ISplType>(), new List<ISplType>(),
                                                                                                            0, 0,
                                                                                                            8002,
                                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(ldtTimeType);
                        break;
                    }
                case TypeClass.Dtl:
                    {
                        var typecats = TypeCategories.AnyDateAndTime | TypeCategories.AnyDate | TypeCategories.AnyElementary | TypeCategories.Any;
                        // DTL passes 96 in fifth position and 0 for both bounds.
                        SclTypeNode dtlTimeType = new SclTypeNode(new SclTypeName("DTL"), SCL_SYNTAXINFOTYPE.SYNTAX_T_DTL,
                                                                                         typecats, 
                                                                                         m_SplCommonTypes.DTL,
                                                                                         96, new List<ISplType>(), new List<ISplType>(),
                                                                                         0, 0,
                                                                                         8003,
                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(dtlTimeType);
                        break;
                    }
                // ARRAY, STRUCT, UDT and Block_SDT share one shape: SYNTAX_POINTER, a fifth
                // argument of 0, zero bounds, code 0 and only AnyDerived plus Any.
                case TypeClass.Array:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode arrayType = new SclTypeNode(new SclTypeName("ARRAY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                          typecats,
                                                                                          SclTypes.Array,
                                                                                          0, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(arrayType);
                        break;
                    }
                case TypeClass.Struct:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        // STRUCT takes its ISplType from the translator, matching how the CPU
                        // lists add it.
                        SclTypeNode structType = new SclTypeNode(new SclTypeName("STRUCT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats, 
                                                                                            TypeClass2SplType(TypeClass.Struct),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(structType);
                        break;
                    }
                case TypeClass.UDT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        // The node is named "UDT" while its ISplType is the common Block_UDT type.
                        SclTypeNode udtType = new SclTypeNode(new SclTypeName("UDT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                      typecats,
                                                                                      m_SplCommonTypes.Block_UDT,
                                                                                      0, new List<ISplType>(), new List<ISplType>(),
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.Undef);
                        typeNodeList.Add(udtType);
                        break;
                    }
                // The block parameter types BLOCK_DB, BLOCK_SDB, BLOCK_FB, BLOCK_SFB, BLOCK_FC and
                // BLOCK_SFC are AnyParameter nodes with 16 in fifth position. Each has its own
                // syntax code.
                case TypeClass.DB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode dataBlockType = new SclTypeNode(new SclTypeName("BLOCK_DB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_DB, 
                                                                                                 typecats, 
                                                                                                 m_SplCommonTypes.Block_DB,
                                                                                                 16, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 m_SplCommonTypes.Undef);
                        typeNodeList.Add(dataBlockType);
                        break;
                    }
                // DB_ANY shares the BLOCK_DB syntax code and fifth argument. Unlike BLOCK_DB it
                // records the range 0..UInt16.MaxValue, that is 0..65535, and points to UInt as
                // its last argument.
                case TypeClass.DB_ANY:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        // Following the last arguments from DB_WWW gives DB_ANY and then UInt.
                        SclTypeNode dataBlockType = new SclTypeNode(new SclTypeName("DB_ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_DB,
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.DB_ANY),
                                                                                               16, new List<ISplType>(), new List<ISplType>(), 
                                                                                               0.0, System.UInt16.MaxValue, 0,
                                                                                               m_SplCommonTypes.UInt);
                        typeNodeList.Add(dataBlockType);
                        break;
                    }
                // BLOCK_SDB uses its own syntax code and otherwise the block-parameter shape.
                case TypeClass.SDB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode systemDataBlockType = new SclTypeNode(new SclTypeName("BLOCK_SDB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_SDB,
                                                                                                        typecats,
                                                                                                        m_SplCommonTypes.Block_SDB,
                                                                                                        16, new List<ISplType>(), new List<ISplType>(),
                                                                                                        0, 0, 0,
                                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(systemDataBlockType);
                        break;
                    }
                // BLOCK_FB's syntax code is reused by the Multi_FB node of the CounterFB case.
                case TypeClass.FB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode fbType = new SclTypeNode(new SclTypeName("BLOCK_FB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_FB,
                                                                                          typecats,
                                                                                          m_SplCommonTypes.Block_FB,
                                                                                          16, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(fbType);
                        break;
                    }
                // BLOCK_SFB's syntax code is reused by the Multi_SFB node of the CounterSFB case.
                case TypeClass.SFB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode sfbType = new SclTypeNode(new SclTypeName("BLOCK_SFB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_SFB, 
                                                                                            typecats, 
                                                                                            m_SplCommonTypes.Block_SFB,
                                                                                            16, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(sfbType);
                        break;
                    }
                // BLOCK_FC and BLOCK_SFC complete the block-parameter group, each with a matching
                // syntax code.
                case TypeClass.FC:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode fcType = new SclTypeNode(new SclTypeName("BLOCK_FC"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_FC,
                                                                                          typecats,
                                                                                          m_SplCommonTypes.Block_FC,
                                                                                          16, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(fcType);
                        break;
                    }
                case TypeClass.SFC:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode sfcType = new SclTypeNode(new SclTypeName("BLOCK_SFC"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_SFC,
                                                                                            typecats,
                                                                                            m_SplCommonTypes.Block_SFC,
                                                                                            16, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(sfcType);
                        break;
                    }
                // Unlike the other block types, Block_SDT is a derived node with SYNTAX_POINTER, 0
                // in fifth position and AnyDerived.
                case TypeClass.SDT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode dbtType = new SclTypeNode(new SclTypeName("Block_SDT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats,
                                                                                            m_SplCommonTypes.Block_SDT,
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(dbtType);
                        break;
                    }
                // TypeClass.CounterFB produces a node named Multi_FB backed by SclTypes.Multi_FB
                // and using the BLOCK_FB syntax code. CounterSFB does the same for Multi_SFB with
                // the SFB code.
                case TypeClass.CounterFB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode multiInstanceFBType = new SclTypeNode(new SclTypeName("Multi_FB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_FB,
                                                                                                        typecats,
                                                                                                        SclTypes.Multi_FB,
                                                                                                        16, new List<ISplType>(), new List<ISplType>(),
                                                                                                        0, 0, 0,
                                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(multiInstanceFBType);
                        break;
                    }
                case TypeClass.CounterSFB:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode multiInstanceSFBType = new SclTypeNode(new SclTypeName("Multi_SFB"), SCL_SYNTAXINFOTYPE.SYNTAX_T_BLOCK_SFB,
                                                                                                         typecats,
                                                                                                         SclTypes.Multi_SFB,
                                                                                                         16, new List<ISplType>(), new List<ISplType>(),
                                                                                                         0, 0, 0,
                                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(multiInstanceSFBType);
                        break;
                    }
                // C_Alarm_s is an AnyParameter node with 32 in fifth position that points to
                // DWord. The other alarm and notify nodes below are AnyDerived and point to the
                // Alarm type, which itself points to DWord.
                case TypeClass.Alarm_s:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode alarm_sType = new SclTypeNode(new SclTypeName("C_Alarm_s"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                typecats,
                                                                                                TypeClass2SplType(TypeClass.Alarm_s),
                                                                                                32, new List<ISplType>(), new List<ISplType>(),
                                                                                                0, 0,
                                                                                                0,
                                                                                                m_SplCommonTypes.DWord);
                        typeNodeList.Add(alarm_sType);
                        break;
                    }
                // The only case whose categories are None, so the node belongs to no category
                // group, not even Any. Like the other alarm variants it points to the Alarm type.
                case TypeClass.Alarm_SD:
                    {
                        SclTypeNode alarm_sdType = new SclTypeNode(new SclTypeName("C_Alarm_SD"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                  TypeCategories.None,
                                                                                                  TypeClass2SplType(TypeClass.Alarm_SD),
                                                                                                  32, new List<ISplType>(), new List<ISplType>(), 
                                                                                                  0, 0, 0,
                                                                                                  TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(alarm_sdType);
                        break;
                    }
                // TIMER and COUNTER are resolved through the translator and use dedicated syntax
                // codes with 16 in fifth position.
                case TypeClass.Timer:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode timerType = new SclTypeNode(new SclTypeName("TIMER"), SCL_SYNTAXINFOTYPE.SYNTAX_T_TIMER, 
                                                                                          typecats,
                                                                                          TypeClass2SplType(TypeClass.Timer),
                                                                                          16, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(timerType);
                        break;
                    }
                case TypeClass.Counter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode counterType = new SclTypeNode(new SclTypeName("COUNTER"), SCL_SYNTAXINFOTYPE.SYNTAX_T_COUNTER, 
                                                                                              typecats,
                                                                                              TypeClass2SplType(TypeClass.Counter),
                                                                                              16, new List<ISplType>(), new List<ISplType>(),
                                                                                              0, 0, 0,
                                                                                              m_SplCommonTypes.Undef);
                        typeNodeList.Add(counterType);
                        break;
                    }
                // The IEC timer and counter structures are AnyParameter nodes with SYNTAX_POINTER,
                // 0 in fifth position and no link. The IEC cases further down follow the same
                // shape and differ only in name and common type.
                case TypeClass.IECTimer:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecTimerType = new SclTypeNode(new SclTypeName("IEC_Timer"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                 typecats,
                                                                                                 m_SplCommonTypes.IEC_Timer,
                                                                                                 0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                 0, 0, 0,
                                                                                                 m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecTimerType);
                        break;
                    }
                case TypeClass.IECCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecCounterType = new SclTypeNode(new SclTypeName("IEC_Counter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                     typecats,
                                                                                                     m_SplCommonTypes.IEC_Counter, 
                                                                                                     0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                     0, 0, 0,
                                                                                                     m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecCounterType);
                        break;
                    }
                // The common Any type produces two nodes that both wrap m_SplCommonTypes.Any and
                // share the same categories. ANY has 80 in fifth position and SYNTAX_BLOCK_ANY; P
                // has 0 and SYNTAX_PARM_SID. Both are appended, so this entry adds two items to
                // the CPU result.
                case TypeClass.Any:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode anyType = new SclTypeNode(new SclTypeName("ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_BLOCK_ANY, 
                                                                                      typecats, 
                                                                                      m_SplCommonTypes.Any,
                                                                                      80, new List<ISplType>(), new List<ISplType>(),
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.Undef);
                        typeNodeList.Add(anyType);

                        // Second node for the same ISplType, differing from ANY only in name,
                        // syntax code and fifth argument.
                        SclTypeNode pType = new SclTypeNode(new SclTypeName("P"), SCL_SYNTAXINFOTYPE.SYNTAX_PARM_SID, 
                                                                                  typecats, 
                                                                                  m_SplCommonTypes.Any,
                                                                                  0, new List<ISplType>(), new List<ISplType>(),
                                                                                  0, 0, 0,
                                                                                  m_SplCommonTypes.Undef);
                        typeNodeList.Add(pType);
                        break;
                    }
                // The upper-case ANY class also yields two nodes. Both are resolved through the
                // translator and both use SYNTAX_X_ANY with 80 in fifth position. The ANY node
                // points to the common Any type, while REMOTE has no link (Undef).
                case TypeClass.ANY:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode anyType = new SclTypeNode(new SclTypeName("ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_X_ANY,
                                                                                      typecats,
                                                                                      TypeClass2SplType(TypeClass.ANY),
                                                                                      80,
                                                                                      new List<ISplType>(), new List<ISplType>(), 
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.Any);
                        typeNodeList.Add(anyType);

                        SclTypeNode remoteType = new SclTypeNode(new SclTypeName("REMOTE"), SCL_SYNTAXINFOTYPE.SYNTAX_X_ANY, 
                                                                                            typecats,
                                                                                            TypeClass2SplType(TypeClass.ANY),
                                                                                            80,
                                                                                            new List<ISplType>(), new List<ISplType>(), 
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(remoteType);
                        break;
                    }
                // POINTER and AREF share SYNTAX_T_POINTER and 48 in fifth position.
                case TypeClass.Pointer:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode pointerType = new SclTypeNode(new SclTypeName("POINTER"), SCL_SYNTAXINFOTYPE.SYNTAX_T_POINTER, 
                                                                                              typecats, 
                                                                                              m_SplCommonTypes.Pointer,
                                                                                              48, new List<ISplType>(), new List<ISplType>(),
                                                                                              0, 0, 0,
                                                                                              m_SplCommonTypes.Undef);
                        typeNodeList.Add(pointerType);
                        break;
                    }
                // VARIANT is the only AnyParameter node that is also flagged AnyMagnitude. It has
                // 80 in fifth position like ANY and 2 as its code.
                case TypeClass.VARIANT:
                    {
                        var typecats = TypeCategories.AnyMagnitude | TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode variantType = new SclTypeNode(new SclTypeName("VARIANT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                              typecats,
                                                                                              TypeClass2SplType(TypeClass.VARIANT),
                                                                                              80, new List<ISplType>(), new List<ISplType>(),
                                                                                              0, 0,
                                                                                              2,
                                                                                              m_SplCommonTypes.Undef);
                        typeNodeList.Add(variantType);
                        break;
                    }
                // AREF matches POINTER in syntax code and fifth argument and differs only in name
                // and common type.
                case TypeClass.ARef:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode arefType = new SclTypeNode(new SclTypeName("AREF"), SCL_SYNTAXINFOTYPE.SYNTAX_T_POINTER,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.ARef, 
                                                                                        48, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 0, 0,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(arefType);
                        break;
                    }
                // TYPE_ID uses the variant-type syntax code and category, 32 in fifth position,
                // and points to AOM_IDENT. The Type node in the default branch is built with the
                // same arguments apart from its name and ISplType.
                case TypeClass.TypeId:
                    {
                        var typecats = TypeCategories.AnyVariantType | TypeCategories.Any;
                        SclTypeNode typeIdType = new SclTypeNode(new SclTypeName("TYPE_ID"), SCL_SYNTAXINFOTYPE.SYNTAX_T_VARIANT_TYPE, 
                                                                                             typecats,
                                                                                             TypeClass2SplType(TypeClass.TypeId),
                                                                                             32, new List<ISplType>(), new List<ISplType>(),
                                                                                             0.0, 0.0, 0,
                                                                                             TypeClass2SplType(TypeClass.AOM_IDENT));
                        typeNodeList.Add(typeIdType);
                        break;
                    }
                // INSTANCE adds AnyInstance to the parameter categories, a flag no other case
                // uses. Its code is 3.
                case TypeClass.INSTANCE:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.AnyInstance | TypeCategories.Any;
                        SclTypeNode instanceType = new SclTypeNode(new SclTypeName("INSTANCE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                typecats,
                                                                                                TypeClass2SplType(TypeClass.INSTANCE), 
                                                                                                0, new List<ISplType>(), new List<ISplType>(),
                                                                                                0, 0,
                                                                                                3,
                                                                                                m_SplCommonTypes.Undef);
                        typeNodeList.Add(instanceType);
                        break;
                    }
                // VAREF and FBTRef each carry a category that no other case uses, AnyVaref and
                // AnyFbtRef.
                case TypeClass.VAREF:
                    {
                        var typecats = TypeCategories.AnyVaref | TypeCategories.Any;
                        SclTypeNode varefType = new SclTypeNode(new SclTypeName("VAREF"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                          typecats, 
                                                                                          m_SplCommonTypes.VAREF,
                                                                                          0, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          m_SplCommonTypes.Undef);
                        typeNodeList.Add(varefType);
                        break;
                    }
                // FBTRef takes its ISplType from the common types and otherwise has the plain
                // pointer shape with no link.
                case TypeClass.FBTRef:
                    {
                        var typecats = TypeCategories.AnyFbtRef | TypeCategories.Any;
                        SclTypeNode fbtrefType = new SclTypeNode(new SclTypeName("FBTRef"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats, 
                                                                                            m_SplCommonTypes.FBTRef,
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            m_SplCommonTypes.Undef);
                        typeNodeList.Add(fbtrefType);
                        break;
                    }
                // ErrorStruct, CRef, NRef and VRef are derived nodes with 0 in fifth position,
                // backed directly by their common types and with no link.
                case TypeClass.ErrorStruct:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode errorStructureType = new SclTypeNode(new SclTypeName("ErrorStruct"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                         typecats,
                                                                                                         m_SplCommonTypes.ErrorStruct,
                                                                                                         0, new List<ISplType>(), new List<ISplType>(),
                                                                                                         0, 0, 0,
                                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(errorStructureType);
                        break;
                    }
                case TypeClass.CRef:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode crefType = new SclTypeNode(new SclTypeName("CRef"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.CRef,
                                                                                        0, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 0, 0,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(crefType);
                        break;
                    }
                case TypeClass.NRef:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode nrefType = new SclTypeNode(new SclTypeName("NRef"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                        typecats,
                                                                                        m_SplCommonTypes.NRef,
                                                                                        0, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 0, 0,
                                                                                        m_SplCommonTypes.Undef);
                        typeNodeList.Add(nrefType);
                        break;
                    }
                case TypeClass.VRef:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode vrefype = new SclTypeNode(new SclTypeName("VRef"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                      typecats,
                                                                                      m_SplCommonTypes.VRef,
                                                                                      0, new List<ISplType>(), new List<ISplType>(),
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.Undef);
                        typeNodeList.Add(vrefype);
                        break;
                    }
                // The remaining IEC counter and timer cases, from IEC_SCounter to IEC_LTimer,
                // repeat the IEC_Timer shape. Only the name and common type change.
                case TypeClass.IECSCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecSCounterType = new SclTypeNode(new SclTypeName("IEC_SCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                       typecats,
                                                                                                       m_SplCommonTypes.IEC_SCounter,
                                                                                                       0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                       0, 0, 0,
                                                                                                       m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecSCounterType);
                        break;
                    }
                case TypeClass.IECDCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecDCounterType = new SclTypeNode(new SclTypeName("IEC_DCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                       typecats,
                                                                                                       m_SplCommonTypes.IEC_DCounter,
                                                                                                       0, new List<ISplType>(), new List<ISplType>(),
                                                                                                       0, 0, 0,
                                                                                                       m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecDCounterType);
                        break;
                    }
                // IEC_LCounter, IEC_ULCounter and IEC_LTimer are reached only from the 1500 list,
                // the only one that adds them.
                case TypeClass.IECLCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecLCounterType = new SclTypeNode(new SclTypeName("IEC_LCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                       typecats,
                                                                                                       m_SplCommonTypes.IEC_LCounter, 
                                                                                                       0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                       0, 0, 0,
                                                                                                       m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecLCounterType);
                        break;
                    }
                case TypeClass.IECUSCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecUSCounterType = new SclTypeNode(new SclTypeName("IEC_USCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                         typecats,
                                                                                                         m_SplCommonTypes.IEC_USCounter, 
                                                                                                         0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                         0, 0, 0,
                                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecUSCounterType);
                        break;
                    }
                case TypeClass.IECUCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecUCounterType = new SclTypeNode(new SclTypeName("IEC_UCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                       typecats,
                                                                                                       m_SplCommonTypes.IEC_UCounter, 
                                                                                                       0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                       0, 0, 0,
                                                                                                       m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecUCounterType);
                        break;
                    }
                case TypeClass.IECUDCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecUDCounterType = new SclTypeNode(new SclTypeName("IEC_UDCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                         typecats,
                                                                                                         m_SplCommonTypes.IEC_UDCounter,
                                                                                                         0, new List<ISplType>(), new List<ISplType>(),
                                                                                                         0, 0, 0,
                                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecUDCounterType);
                        break;
                    }
                case TypeClass.IECULCounter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecULCounterType = new SclTypeNode(new SclTypeName("IEC_ULCounter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                         typecats,
                                                                                                         m_SplCommonTypes.IEC_ULCounter,
                                                                                                         0, new List<ISplType>(), new List<ISplType>(),
                                                                                                         0, 0, 0,
                                                                                                         m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecULCounterType);
                        break;
                    }
                case TypeClass.IECLTimer:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode iecLTimerType = new SclTypeNode(new SclTypeName("IEC_LTimer"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                   typecats,
                                                                                                   m_SplCommonTypes.IEC_LTimer,
                                                                                                   0, new List<ISplType>(), new List<ISplType>(),
                                                                                                   0, 0, 0,
                                                                                                   m_SplCommonTypes.Undef);
                        typeNodeList.Add(iecLTimerType);
                        break;
                    }
                // C_Alarm points to DWord. It is itself the target of C_Alarm_SD, C_Alarm_8,
                // C_Alarm_8p, C_Alarm_t, C_Ar_send, C_Notify and C_Notify_8p, so each of those
                // reaches DWord in two steps.
                case TypeClass.Alarm:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode alarmType = new SclTypeNode(new SclTypeName("C_Alarm"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats, 
                                                                                            TypeClass2SplType(TypeClass.Alarm),
                                                                                            32, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0,
                                                                                            0,
                                                                                            m_SplCommonTypes.DWord);
                        typeNodeList.Add(alarmType);
                        break;
                    }
                // The 8, 8p, t, Ar_send, Notify and Notify_8p variants share one shape:
                // AnyDerived, SYNTAX_POINTER, 32 in fifth position and a link to Alarm.
                case TypeClass.Alarm_8:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode alarm8Type = new SclTypeNode(new SclTypeName("C_Alarm_8"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                               typecats, 
                                                                                               TypeClass2SplType(TypeClass.Alarm_8), 
                                                                                               32, new List<ISplType>(), new List<ISplType>(), 
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(alarm8Type);
                        break;
                    }
                case TypeClass.Alarm_8p:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode alarm8pType = new SclTypeNode(new SclTypeName("C_Alarm_8p"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.Alarm_8p), 
                                                                                                 32, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(alarm8pType);
                        break;
                    }
                case TypeClass.Alarm_t:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode alarmtType = new SclTypeNode(new SclTypeName("C_Alarm_t"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                               typecats, 
                                                                                               TypeClass2SplType(TypeClass.Alarm_t), 
                                                                                               32, new List<ISplType>(), new List<ISplType>(), 
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(alarmtType);
                        break;
                    }
                case TypeClass.Ar_send:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode ar_sendType = new SclTypeNode(new SclTypeName("C_Ar_send"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.Ar_send),
                                                                                                 32, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(ar_sendType);
                        break;
                    }
                case TypeClass.Notify:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode notifyType = new SclTypeNode(new SclTypeName("C_Notify"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                              typecats, 
                                                                                              TypeClass2SplType(TypeClass.Notify),
                                                                                              32, new List<ISplType>(), new List<ISplType>(), 
                                                                                              0, 0, 0,
                                                                                              TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(notifyType);
                        break;
                    }
                case TypeClass.Notify_8p:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode notify8pType = new SclTypeNode(new SclTypeName("C_Notify_8p"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                    typecats,
                                                                                                    TypeClass2SplType(TypeClass.Notify_8p),
                                                                                                    32, new List<ISplType>(), new List<ISplType>(), 
                                                                                                    0, 0, 0,
                                                                                                    TypeClass2SplType(TypeClass.Alarm));
                        typeNodeList.Add(notify8pType);
                        break;
                    }
                // DB_WWW and DB_DYN are derived nodes pointing to DB_ANY, unlike DB_ANY itself,
                // which is an AnyParameter node.
                case TypeClass.DB_WWW:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode db_wwwType = new SclTypeNode(new SclTypeName("DB_WWW"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                            typecats,
                                                                                            TypeClass2SplType(TypeClass.DB_WWW),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            TypeClass2SplType(TypeClass.DB_ANY));
                        typeNodeList.Add(db_wwwType);
                        break;
                    }
                case TypeClass.DB_DYN:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode db_dynType = new SclTypeNode(new SclTypeName("DB_DYN"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                            typecats, 
                                                                                            TypeClass2SplType(TypeClass.DB_DYN),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            TypeClass2SplType(TypeClass.DB_ANY));
                        typeNodeList.Add(db_dynType);
                        break;
                    }
                // HW_ANY points to UInt, and every other HW_ node built here reaches it by
                // following last arguments. From HW_HSC, for example, the chain runs HW_SUBMODULE,
                // HW_IO, HW_ANY, then UInt.
                case TypeClass.HW_ANY:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_anyType = new SclTypeNode(new SclTypeName("HW_ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                             typecats, 
                                                                                             TypeClass2SplType(TypeClass.HW_ANY),
                                                                                             0, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 0, 0,
                                                                                             m_SplCommonTypes.UInt);
                        typeNodeList.Add(hw_anyType);
                        break;
                    }
                case TypeClass.HW_IOSYSTEM:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_IOSystemType = new SclTypeNode(new SclTypeName("HW_IOSYSTEM"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                      typecats,
                                                                                                      TypeClass2SplType(TypeClass.HW_IOSYSTEM),
                                                                                                      0, new List<ISplType>(), new List<ISplType>(),
                                                                                                      0, 0, 0,
                                                                                                      TypeClass2SplType(TypeClass.HW_ANY));
                        typeNodeList.Add(hw_IOSystemType);
                        break;
                    }
                // This is the longest hardware chain: HW_DPMASTER, then HW_INTERFACE,
                // HW_SUBMODULE, HW_IO, HW_ANY and finally UInt.
                case TypeClass.HW_DPMASTER:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_DpMasterType = new SclTypeNode(new SclTypeName("HW_DPMASTER"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                      typecats,
                                                                                                      TypeClass2SplType(TypeClass.HW_DPMASTER),
                                                                                                      0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                      0, 0, 0,
                                                                                                      TypeClass2SplType(TypeClass.HW_INTERFACE));
                        typeNodeList.Add(hw_DpMasterType);
                        break;
                    }
                // HW_INTERFACE points to HW_SUBMODULE and is in turn the target of HW_DPMASTER and
                // HW_IEPORT.
                case TypeClass.HW_INTERFACE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_InterfaceType = new SclTypeNode(new SclTypeName("HW_INTERFACE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                        typecats,
                                                                                                        TypeClass2SplType(TypeClass.HW_INTERFACE),
                                                                                                        0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                        0, 0, 0,
                                                                                                        TypeClass2SplType(TypeClass.HW_SUBMODULE));
                        typeNodeList.Add(hw_InterfaceType);
                        break;
                    }
                // HW_DEVICE points directly to HW_ANY, and HW_DPSLAVE below points to HW_DEVICE.
                case TypeClass.HW_DEVICE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_DeviceType = new SclTypeNode(new SclTypeName("HW_DEVICE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                  typecats, 
                                                                                                  TypeClass2SplType(TypeClass.HW_DEVICE),
                                                                                                  0, new List<ISplType>(), new List<ISplType>(),
                                                                                                  0, 0, 0,
                                                                                                  TypeClass2SplType(TypeClass.HW_ANY));
                        typeNodeList.Add(hw_DeviceType);
                        break;
                    }
                case TypeClass.HW_DPSLAVE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_DPSlaveType = new SclTypeNode(new SclTypeName("HW_DPSLAVE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                    typecats,
                                                                                                    TypeClass2SplType(TypeClass.HW_DPSLAVE),
                                                                                                    0, new List<ISplType>(), new List<ISplType>(),
                                                                                                    0, 0, 0,
                                                                                                    TypeClass2SplType(TypeClass.HW_DEVICE));
                        typeNodeList.Add(hw_DPSlaveType);
                        break;
                    }
                // HW_IO points directly to HW_ANY and is the target of both HW_MODULE and
                // HW_SUBMODULE.
                case TypeClass.HW_IO:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_IOType = new SclTypeNode(new SclTypeName("HW_IO"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                          typecats,
                                                                                          TypeClass2SplType(TypeClass.HW_IO),
                                                                                          0, new List<ISplType>(), new List<ISplType>(),
                                                                                          0, 0, 0,
                                                                                          TypeClass2SplType(TypeClass.HW_ANY));
                        typeNodeList.Add(hw_IOType);
                        break;
                    }
                // HW_MODULE is built here but added only by the 1500 list.
                case TypeClass.HW_MODULE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hwModuleType = new SclTypeNode(new SclTypeName("HW_MODULE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.HW_MODULE),
                                                                                                 0, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.HW_IO));
                        typeNodeList.Add(hwModuleType);
                        break;
                    }
                case TypeClass.HW_SUBMODULE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_SubmoduleType = new SclTypeNode(new SclTypeName("HW_SUBMODULE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                        typecats,
                                                                                                        TypeClass2SplType(TypeClass.HW_SUBMODULE),
                                                                                                        0, new List<ISplType>(), new List<ISplType>(),
                                                                                                        0, 0, 0,
                                                                                                        TypeClass2SplType(TypeClass.HW_IO));
                        typeNodeList.Add(hw_SubmoduleType);
                        break;
                    }
                // HW_HSC, HW_PWM and HW_PTO all point to HW_SUBMODULE.
                case TypeClass.HW_HSC:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_HSCType = new SclTypeNode(new SclTypeName("HW_HSC"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                             typecats,
                                                                                             TypeClass2SplType(TypeClass.HW_HSC),
                                                                                             0, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 0, 0,
                                                                                             TypeClass2SplType(TypeClass.HW_SUBMODULE));
                        typeNodeList.Add(hw_HSCType);
                        break;
                    }
                case TypeClass.HW_PWM:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_PWMType = new SclTypeNode(new SclTypeName("HW_PWM"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats,
                                                                                            TypeClass2SplType(TypeClass.HW_PWM),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            TypeClass2SplType(TypeClass.HW_SUBMODULE));
                        typeNodeList.Add(hw_PWMType);
                        break;
                    }
                case TypeClass.HW_PTO:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hw_PTOType = new SclTypeNode(new SclTypeName("HW_PTO"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                            typecats,
                                                                                            TypeClass2SplType(TypeClass.HW_PTO),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            TypeClass2SplType(TypeClass.HW_SUBMODULE));
                        typeNodeList.Add(hw_PTOType);
                        break;
                    }
                case TypeClass.HW_IEPORT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode hwIePortType = new SclTypeNode(new SclTypeName("HW_IEPORT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                 typecats, 
                                                                                                 TypeClass2SplType(TypeClass.HW_IEPORT),
                                                                                                 0, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.HW_INTERFACE));
                        typeNodeList.Add(hwIePortType);
                        break;
                    }
                // AOM_AID, AOM_LINK and AOM_IDENT point directly to DWord.
                case TypeClass.AOM_AID:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode aomAidType = new SclTypeNode(new SclTypeName("AOM_AID"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                             typecats,
                                                                                             TypeClass2SplType(TypeClass.AOM_AID),
                                                                                             0, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 0, 0,
                                                                                             m_SplCommonTypes.DWord);
                        typeNodeList.Add(aomAidType);
                        break;
                    }
                case TypeClass.AOM_LINK:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode aomLinkType = new SclTypeNode(new SclTypeName("AOM_LINK"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.AOM_LINK),
                                                                                               0, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               m_SplCommonTypes.DWord);
                        typeNodeList.Add(aomLinkType);
                        break;
                    }
                case TypeClass.AOM_IDENT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode aomIdentType = new SclTypeNode(new SclTypeName("AOM_IDENT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                 typecats, 
                                                                                                 TypeClass2SplType(TypeClass.AOM_IDENT),
                                                                                                 0, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 m_SplCommonTypes.DWord);
                        typeNodeList.Add(aomIdentType);
                        break;
                    }
                // Event chain: EVENT_HWINT and EVENT_SWINT point to EVENT_ATT, EVENT_ATT points to
                // EVENT_ANY, and EVENT_ANY points to AOM_IDENT, then DWord. EVENT_HWINT reaches
                // DWord in four steps.
                case TypeClass.EVENT_ANY:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode eventAnyType = new SclTypeNode(new SclTypeName("EVENT_ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.EVENT_ANY),
                                                                                                 0, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.AOM_IDENT));
                        typeNodeList.Add(eventAnyType);
                        break;
                    }
                case TypeClass.EVENT_ATT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode eventAttType = new SclTypeNode(new SclTypeName("EVENT_ATT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.EVENT_ATT), 
                                                                                                 0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.EVENT_ANY));
                        typeNodeList.Add(eventAttType);
                        break;
                    }
                case TypeClass.EVENT_HWINT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode eventHwIntType = new SclTypeNode(new SclTypeName("EVENT_HWINT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                     typecats,
                                                                                                     TypeClass2SplType(TypeClass.EVENT_HWINT),
                                                                                                     0, new List<ISplType>(), new List<ISplType>(),
                                                                                                     0, 0, 0,
                                                                                                     TypeClass2SplType(TypeClass.EVENT_ATT));
                        typeNodeList.Add(eventHwIntType);
                        break;
                    }
                case TypeClass.EVENT_SWINT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode eventSwIntType = new SclTypeNode(new SclTypeName("EVENT_SWINT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                     typecats,
                                                                                                     TypeClass2SplType(TypeClass.EVENT_SWINT),
                                                                                                     0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                     0, 0, 0,
                                                                                                     TypeClass2SplType(TypeClass.EVENT_ATT));
                        typeNodeList.Add(eventSwIntType);
                        break;
                    }
                // FOLDER points directly to AOM_IDENT, skipping the event chain.
                case TypeClass.FOLDER:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode folderType = new SclTypeNode(new SclTypeName("FOLDER"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                            typecats, 
                                                                                            TypeClass2SplType(TypeClass.FOLDER),
                                                                                            0, new List<ISplType>(), new List<ISplType>(),
                                                                                            0, 0, 0,
                                                                                            TypeClass2SplType(TypeClass.AOM_IDENT));
                        typeNodeList.Add(folderType);
                        break;
                    }
                // OB_ANY points to Int. OB_HWINT and OB_COMM point to OB_ATT and all other OB_
                // nodes point directly to OB_ANY, so OB_HWINT reaches Int through OB_ATT and
                // OB_ANY.
                case TypeClass.OB_ANY:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obAnyType = new SclTypeNode(new SclTypeName("OB_ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                           typecats,
                                                                                           TypeClass2SplType(TypeClass.OB_ANY),
                                                                                           0, new List<ISplType>(), new List<ISplType>(),
                                                                                           0, 0, 0,
                                                                                           m_SplCommonTypes.Int);
                        typeNodeList.Add(obAnyType);
                        break;
                    }
                case TypeClass.OB_DELAY:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obDelayType = new SclTypeNode(new SclTypeName("OB_DELAY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.OB_DELAY), 
                                                                                               0, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obDelayType);
                        break;
                    }
                case TypeClass.OB_TOD:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obTodType = new SclTypeNode(new SclTypeName("OB_TOD"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                           typecats,
                                                                                           TypeClass2SplType(TypeClass.OB_TOD),
                                                                                           0, new List<ISplType>(), new List<ISplType>(),
                                                                                           0, 0, 0,
                                                                                           TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obTodType);
                        break;
                    }
                case TypeClass.OB_CYCLIC:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obCyclicType = new SclTypeNode(new SclTypeName("OB_CYCLIC"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.OB_CYCLIC), 
                                                                                                 0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obCyclicType);
                        break;
                    }
                case TypeClass.OB_ATT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obAttType = new SclTypeNode(new SclTypeName("OB_ATT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                           typecats,
                                                                                           TypeClass2SplType(TypeClass.OB_ATT), 
                                                                                           0, new List<ISplType>(), new List<ISplType>(),
                                                                                           0, 0, 0,
                                                                                           TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obAttType);
                        break;
                    }
                case TypeClass.OB_PCYCLE:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obPcycleType = new SclTypeNode(new SclTypeName("OB_PCYCLE"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                                 typecats,
                                                                                                 TypeClass2SplType(TypeClass.OB_PCYCLE),
                                                                                                 0, new List<ISplType>(), new List<ISplType>(),
                                                                                                 0, 0, 0,
                                                                                                 TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obPcycleType);
                        break;
                    }
                // One of the two OB nodes linked through OB_ATT rather than directly to OB_ANY.
                case TypeClass.OB_HWINT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obHwIntType = new SclTypeNode(new SclTypeName("OB_HWINT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.OB_HWINT),
                                                                                               0, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.OB_ATT));
                        typeNodeList.Add(obHwIntType);
                        break;
                    }
                case TypeClass.OB_COMM:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obCommType = new SclTypeNode(new SclTypeName("OB_COMM"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                             typecats,
                                                                                             TypeClass2SplType(TypeClass.OB_COMM), 
                                                                                             0, new List<ISplType>(), new List<ISplType>(), 
                                                                                             0, 0, 0,
                                                                                             TypeClass2SplType(TypeClass.OB_ATT));
                        typeNodeList.Add(obCommType);
                        break;
                    }
                case TypeClass.OB_DIAG:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obDiagType = new SclTypeNode(new SclTypeName("OB_DIAG"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                             typecats,
                                                                                             TypeClass2SplType(TypeClass.OB_DIAG),
                                                                                             0, new List<ISplType>(), new List<ISplType>(),
                                                                                             0, 0, 0,
                                                                                             TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obDiagType);
                        break;
                    }
                case TypeClass.OB_TIMEERROR:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obTimeErrorType = new SclTypeNode(new SclTypeName("OB_TIMEERROR"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                       typecats,
                                                                                                       TypeClass2SplType(TypeClass.OB_TIMEERROR), 
                                                                                                       0, new List<ISplType>(), new List<ISplType>(),
                                                                                                       0, 0, 0,
                                                                                                       TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obTimeErrorType);
                        break;
                    }
                case TypeClass.OB_STARTUP:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode obStartupType = new SclTypeNode(new SclTypeName("OB_STARTUP"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                   typecats,
                                                                                                   TypeClass2SplType(TypeClass.OB_STARTUP),
                                                                                                   0, new List<ISplType>(), new List<ISplType>(),
                                                                                                   0, 0, 0,
                                                                                                   TypeClass2SplType(TypeClass.OB_ANY));
                        typeNodeList.Add(obStartupType);
                        break;
                    }
                // CONN_ANY points to Word, and CONN_PRG and CONN_OUC point to CONN_ANY.
                case TypeClass.CONN_ANY:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode connAnyType = new SclTypeNode(new SclTypeName("CONN_ANY"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.CONN_ANY),
                                                                                               0, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               m_SplCommonTypes.Word);
                        typeNodeList.Add(connAnyType);
                        break;
                    }
                case TypeClass.CONN_PRG:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode connPrgType = new SclTypeNode(new SclTypeName("CONN_PRG"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.CONN_PRG),
                                                                                               0, new List<ISplType>(), new List<ISplType>(), 
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.CONN_ANY));
                        typeNodeList.Add(connPrgType);
                        break;
                    }
                case TypeClass.CONN_OUC:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode connOucType = new SclTypeNode(new SclTypeName("CONN_OUC"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                               typecats,
                                                                                               TypeClass2SplType(TypeClass.CONN_OUC),
                                                                                               0, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               TypeClass2SplType(TypeClass.CONN_ANY));
                        typeNodeList.Add(connOucType);
                        break;
                    }
                // CONN_R_ID points straight to DWord instead of CONN_ANY.
                case TypeClass.CONN_R_ID:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode connRidType = new SclTypeNode(new SclTypeName("CONN_R_ID"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                typecats,
                                                                                                TypeClass2SplType(TypeClass.CONN_R_ID),
                                                                                                0, new List<ISplType>(), new List<ISplType>(), 
                                                                                                0, 0, 0,
                                                                                                m_SplCommonTypes.DWord);
                        typeNodeList.Add(connRidType);
                        break;
                    }
                // Like HW_ANY, the PORT, RTM and PIP nodes point directly to UInt.
                case TypeClass.PORT:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode portType = new SclTypeNode(new SclTypeName("PORT"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                        typecats,
                                                                                        TypeClass2SplType(TypeClass.PORT),
                                                                                        0, new List<ISplType>(), new List<ISplType>(),
                                                                                        0, 0, 0,
                                                                                        m_SplCommonTypes.UInt);
                        typeNodeList.Add(portType);
                        break;
                    }
                case TypeClass.RTM:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode rtmType = new SclTypeNode(new SclTypeName("RTM"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                      typecats, 
                                                                                      TypeClass2SplType(TypeClass.RTM),
                                                                                      0, new List<ISplType>(), new List<ISplType>(),
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.UInt);
                        typeNodeList.Add(rtmType);
                        break;
                    }
                case TypeClass.PIP:
                    {
                        var typecats = TypeCategories.AnyDerived | TypeCategories.Any;
                        SclTypeNode pipType = new SclTypeNode(new SclTypeName("PIP"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER, 
                                                                                      typecats, 
                                                                                      TypeClass2SplType(TypeClass.PIP),
                                                                                      0, new List<ISplType>(), new List<ISplType>(),
                                                                                      0, 0, 0,
                                                                                      m_SplCommonTypes.UInt);
                        typeNodeList.Add(pipType);
                        break;
                    }
                // Parameter is an AnyParameter node with no link. It is added to the 1500 list
                // always and to the 1200 list from SCL4 on.
                case TypeClass.Parameter:
                    {
                        var typecats = TypeCategories.AnyParameter | TypeCategories.Any;
                        SclTypeNode parameterType = new SclTypeNode(new SclTypeName("Parameter"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                  typecats,
                                                                                                  TypeClass2SplType(TypeClass.Parameter),
                                                                                                  0, new List<ISplType>(), new List<ISplType>(),
                                                                                                  0, 0, 0,
                                                                                                  m_SplCommonTypes.Undef);
                        typeNodeList.Add(parameterType);
                        break;
                    }
                // The only node with the reference syntax code and the AnyRef category. Apart from
                // C_Alarm_SD it is the only node without Any, and it is added only by the 1500
                // list.
                case TypeClass.Reference:
                    {
                        var typecats = TypeCategories.AnyRef;
                        SclTypeNode referenceType = new SclTypeNode(new SclTypeName("Reference"), SCL_SYNTAXINFOTYPE.SYNTAX_T_REFERENCE,
                                                                                                  typecats,
                                                                                                  SclTypes.Reference,
                                                                                                  0, new List<ISplType>(), new List<ISplType>(),
                                                                                                  0, 0, 0,
                                                                                                  m_SplCommonTypes.Undef);
                        typeNodeList.Add(referenceType);
                        break;
                    }
                // Types whose TypeClass matches no case are compared by Equals against four
                // SclTypes values in turn. The first match adds one node; anything else falls
                // through with nothing added, so such a type contributes no node to the CPU
                // result.
                default:
                    {
                        if (splType.Equals(SclTypes.Type))
                        {
                            // Built like TYPE_ID: variant-type syntax and category, 32 in fifth
                            // position, zero bounds and a link to AOM_IDENT.
                            SclTypeNode typeType = new SclTypeNode(new SclTypeName("Type"), SCL_SYNTAXINFOTYPE.SYNTAX_T_VARIANT_TYPE,
                                                                                            TypeCategories.AnyVariantType | TypeCategories.Any,
                                                                                            SclTypes.Type,
                                                                                            32, new List<ISplType>(), new List<ISplType>(),
                                                                                            0.0, 0.0, 0,
                                                                                            TypeClass2SplType(TypeClass.AOM_IDENT));
                            typeNodeList.Add(typeType);
                        }
                        else if (splType.Equals(SclTypes.TypeRef))
                        {
                            // TypeRef carries only the Any category, with SYNTAX_POINTER and 32 in
                            // fifth position.
                            SclTypeNode typeType = new SclTypeNode(new SclTypeName("TypeRef"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                               TypeCategories.Any,
                                                                                               SclTypes.TypeRef,
                                                                                               32, new List<ISplType>(), new List<ISplType>(),
                                                                                               0, 0, 0,
                                                                                               m_SplCommonTypes.Undef);
                            typeNodeList.Add(typeType);
                        }
                        else if (splType.Equals(SclTypes.TypeAddress))
                        {
                            // TypeAddress is the only node with AnyVariantWithoutType.
                            SclTypeNode typeType = new SclTypeNode(new SclTypeName("TypeAddress"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                   TypeCategories.AnyVariantWithoutType | TypeCategories.Any,
                                                                                                   SclTypes.TypeAddress,
                                                                                                   32, new List<ISplType>(), new List<ISplType>(),
                                                                                                   0, 0, 0,
                                                                                                   m_SplCommonTypes.Undef);
                            typeNodeList.Add(typeType);
                        }
                        else if (splType.Equals(SclTypes.VariantRef))
                        {
                            // Named VARIANTREF, it has 80 in fifth position like VARIANT but only
                            // the parameter categories, without AnyMagnitude.
                            SclTypeNode variantRefr = new SclTypeNode(new SclTypeName("VARIANTREF"), SCL_SYNTAXINFOTYPE.SYNTAX_POINTER,
                                                                                                     TypeCategories.AnyParameter | TypeCategories.Any,
                                                                                                     SclTypes.VariantRef,
                                                                                                     80, new List<ISplType>(), new List<ISplType>(),
                                                                                                     0, 0, 0,
                                                                                                     m_SplCommonTypes.Undef);
                            typeNodeList.Add(variantRefr);
                        }
                        break;
                    }
            }

            // A new list per call. GetSCLTypeNodes copies its items into the per-key result with
            // AddRange and does not keep this list.
            return typeNodeList;
        }

        /// <summary>
        /// Resolves a TypeClass through the translator from the most recent pllInfo, so it can run
        /// only after GetSCLTypeNodes has assigned m_LegacyIdentInfoTypeTranslator. It is called
        /// anew every time a case passes TypeClass2SplType(...) as an ISplType or link.
        /// </summary>
        private ISplType TypeClass2SplType(TypeClass typeClass)
        {
            return m_LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass(typeClass);
        }

        /// <summary>
        /// Returns the node list for one CPU and flag combination. It builds the list on the first
        /// request and serves later requests with the same key from m_SCLTypeNodeCache. The
        /// returned list is the cached instance itself, so any change a caller makes to it is seen
        /// by later callers with the same key. pllInfo is not part of the key, so a later call with
        /// another pllInfo but the same key gets nodes built from the earlier one's types.
        /// </summary>
        public List<SclTypeNode> GetSCLTypeNodes(TargetCpu currentCpu, LanguageLevel currentLanguageLevel,
                                                 bool isPLC1200V41OrHigher,    
                                                 bool isCodedFBlock,
                                                 bool isLibMode,
                                                 bool isFailSafePlc,
                                                 IPLLInfo pllInfo)
        {
            // The enums are converted to their underlying integers so the key holds numeric values
            // rather than enum names.
            int currentLanguageLevelAsInt = (int)currentLanguageLevel;
            int currentCpuAsInt = (int)currentCpu;

            // Both fields are overwritten on every call, cache hits included, before any list
            // initialization or node building reads them.
            m_SplCommonTypes = pllInfo.TypeSystem.CommonTypes;
            m_LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
                        
            // For example, with an underlying CPU value of 2, a language level of 3 and the flags
            // false, true, false, false, the key is "2$3$false$true$false$false". The invariant
            // culture keeps culture-specific formatting out of the numbers. All four flags are in
            // the key for every CPU, so AS300400 or AS1500 requests that differ only in flags get
            // separate entries built from the same per-CPU list.
            string key = string.Join("$", Convert.ToString(currentCpuAsInt, CultureInfo.InvariantCulture), 
                                          Convert.ToString(currentLanguageLevelAsInt, CultureInfo.InvariantCulture), 
                                          isPLC1200V41OrHigher ? "true" : "false",
                                          isCodedFBlock ? "true" : "false",
                                          isLibMode ? "true" : "false",
                                          isFailSafePlc ? "true" : "false");
            List<SclTypeNode> sclTypeNodes = null;

            // On a hit TryGetValue sets sclTypeNodes to the cached list and the whole build is
            // skipped. On a miss it leaves sclTypeNodes null, and the line below replaces it.
            if (!m_SCLTypeNodeCache.TryGetValue(key, out sclTypeNodes))
            {
                // A fresh list for this key. 75 is only the starting capacity, and AddRange grows
                // the list as nodes are appended.
                sclTypeNodes = new List<SclTypeNode>(75);
                switch (currentCpu)
                {
                    case TargetCpu.AS300400:

                        // Fills the 300/400 list on the first miss only. Later misses with other
                        // flags expand the same entries again into new node instances.
                        Initialize300400SupportedTypes();

                        foreach (var item in m_Cpu300400DataTypes)
                        {
                            // AddRange appends the zero, one or two nodes of each entry, keeping
                            // the list order.
                            sclTypeNodes.AddRange(GetCPURelevantSCLTypeNodes(item));
                        }
                        break;

                    case TargetCpu.AS1200:

                        // Required because the Modify methods and the Parameter addition append
                        // without guards. Clearing also lets Initialize1200SupportedTypes pass its
                        // Count == 0 check, so each build starts from the bare base set.
                        m_Cpu1200DataTypes.Clear();
                        Initialize1200SupportedTypes();
                        // The comparison uses the enum's numeric order, so every level whose
                        // underlying value is at least SCL4's gets Parameter. It is appended after
                        // the base set and before any Modify entries.
                        if (currentLanguageLevel >= LanguageLevel.SCL4)
                        {
                            m_Cpu1200DataTypes.Add(TypeClass2SplType(TypeClass.Parameter));
                        }

                        // Only one of the three Modify methods runs per build. For example,
                        // isPLC1200V41OrHigher true, isCodedFBlock false, isLibMode true and
                        // isFailSafePlc false select the plain V4.1 set, giving WChar and WString
                        // but no LInt.
                        if (isPLC1200V41OrHigher)
                        {
                            // isLibMode alone is not enough. With isCodedFBlock false, both
                            // isLibMode and isFailSafePlc must be true to reach the fail-safe set.
                            if (isCodedFBlock || (isLibMode && isFailSafePlc))
                            {
                                // codedFB or LibMode-FS
                                Modify1200ForFailSafeV41OrHigherSupportedTypes();
                            }
                            else
                            {
                                // Adds seven entries, so a base build of 89 becomes 96, or 97 with
                                // Parameter.
                                Modify1200ForV41OrHigherSupportedTypes();
                            }
                        }
                        else if (currentLanguageLevel == LanguageLevel.LangLevel3)
                        {
                            Modify1200ForV4SupportedTypes();
                        }

                        // The list now holds the base set followed by any Parameter and Modify
                        // entries, and nodes are appended in that order.
                        foreach (var item in m_Cpu1200DataTypes)
                        {
                            sclTypeNodes.AddRange(GetCPURelevantSCLTypeNodes(item));
                        }
                        break;

                    case TargetCpu.AS1500:

                        // As with 300/400, the 1500 list is filled only on the first AS1500 miss
                        // of this instance.
                        Initialize1500SupportedTypes();

                        foreach (var item in m_Cpu1500DataTypes)
                        {
                            sclTypeNodes.AddRange(GetCPURelevantSCLTypeNodes(item));
                        }
                        break;

                    // AS999999999 and any CPU value not listed above fall here, and no node is
                    // added.
                    case TargetCpu.AS999999999:
                    default:
                        // Debug.Assert only fires in builds with DEBUG defined. Otherwise the
                        // empty list is cached under the key and returned, and later calls with
                        // that key get it straight from the cache without reaching this assert.
                        Debug.Assert(false);
                        break;
                }


                // Reached only after TryGetValue failed for this key, so Dictionary.Add never
                // meets an existing entry.
                m_SCLTypeNodeCache.Add(key, sclTypeNodes);
            }
            // Either the cached list from an earlier call or the one just built and stored. Both
            // are the same instance the cache holds.
            return sclTypeNodes;
        }
        #endregion
    }
}
