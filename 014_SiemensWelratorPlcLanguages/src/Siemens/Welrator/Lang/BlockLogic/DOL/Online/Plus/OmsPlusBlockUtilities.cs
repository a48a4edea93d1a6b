/*
 * Reads and writes attributes of block and project objects through the OMS+ managed API, both on
 * the local proxy tree and remotely through a ClientSession, and maps block classes to and from
 * numeric class RIDs. Each attribute read or write goes through a Value container, which is
 * disposed after use unless the caller supplied it. The helpers that take a ClientSession first
 * check that it is non-null, not OST_PERM and has a proxy root. If that check fails they return
 * OMS_INVALID_OBJECT, false, 0 or an empty string. GetIdentESFromBuffer decodes a UTF-8 XML
 * IdentES buffer, and ReadIdentES_V10 sorts its elements into per-interface attribute dictionaries
 * that are added to the caller's initializer. Several members just forward to
 * OmsPlusBlockUtilities2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Platform.DOLExternal.Extensions;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.DataModelExtension.IFRProviders;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Plus;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Object = Siemens.Automation.OMSPlus.Managed.Object;
using ValueType = Siemens.Automation.OMSPlus.Managed.ValueType;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus
{
    /// <summary>
    /// Utility functions for dealing with local/OMS+/remote object and as well
    /// as getting / setting block attributes in a specific OMS+ encapsulation.
    /// </summary>
    internal static class OmsPlusBlockUtilities
    {
        /// <summary>
        /// One of the tags of the IdentES format. Indicates that the GRAPH block was created or compiled after version 15.0
        /// </summary>
        private const string s_GraphBlockCreatedOrCompiledAfter_15_0 = "GraphBlockCreatedOrCompiledAfter_15_0";

        /// <summary>
        /// max. number of history entries stored in IFR
        /// </summary>
        private const int MaxHistoryEntriesInIFR = 10;

        /// <summary>
        /// Variations of how an operation that changes the object should be executed
        /// </summary>
        [System.Flags]
        public enum ChangeOperation
        {
            /// Change (on) the local proxy tree
            ProxyTree = 0,

            /// send the change to the OMSp-driver
            OnlineTree = 1,

            /// both actions
            Both = 2,

            /// send the change to the MemoryCard- only objects
            /// if the object resides in the MC, either ProxyTree or Online Tree action should be selected
            MemoryCard = 4,
            
            /// send the change to the MMC- only objects
            /// if the object resides in the microMC, ProxyTree/OnlineTree/MemoryCard action should be mentioned as well
            MicroMemoryCard = 8
        };

        /// <summary>
        /// Get an attribute value from a supplied OMS+ object
        /// </summary>
        /// <typeparam name="T">attribute's type</typeparam>
        /// <param name="currentObject"> source object</param>
        /// <param name="id"> either integer aid or REPDIL generated enum GlobalAID item</param>
        /// <param name="reusedValueStorage"> optinal allocated OMS value storage
        /// to be used to let GetAttribute to optimize keep the internal state in memory for faster 
        /// subsubsequent operations if performed in a burst. The storage holds the attribute's value</param>
        /// <returns> attributes value</returns>
        public static T GetAttribute<T>(this Object currentObject, GlobalAID id, Value reusedValueStorage = null)
        {
            // A null object throws before any Value is allocated. A failed GetVariable below
            // throws InvalidOperationException, and its message does not carry the error code.
            if (currentObject == null)
            {
                throw new ArgumentNullException("currentObject");
            }

            // A reusedValueStorage passed by the caller stays owned by the caller and is not
            // disposed here. Only a container created on this line is disposed after conversion.
            var attrContainer = reusedValueStorage ?? new Value();
            var err = currentObject.GetVariable(new Aid((uint)id), attrContainer);
            if (err.Failed)
                throw new InvalidOperationException();

            // Conversion goes through GetValue, so T can only be ulong or DateTime. Any other T
            // throws NotSupportedException there.
            var res = (T)GetValue(attrContainer, typeof(T));
            if (reusedValueStorage == null)
                attrContainer.Dispose();
            return res;
        }

        /// <summary>
        /// Converts a filled Value to ulong or DateTime. A DateTime is read as a raw ulong PLC time
        /// and converted with ConvertPLCToESTime. An unsupported type throws NotSupportedException
        /// before any read. A failed read falls through to the InvalidOperationException at the
        /// end, which carries the error code.
        /// </summary>
        private static object GetValue(Value value, Type resultType)
        {
            Error e;
            if (resultType == typeof(UInt64) || resultType == typeof(ulong))
            {
                ulong tmp = 0;
                e = value.GetValue(ref tmp);
                if (e.Succeeded)
                    return tmp;

            }
            else if (resultType == typeof(System.DateTime))
            {
                ulong tmp = 0;
                e = value.GetValue(ref tmp);
                if (e.Succeeded)
                    return tmp.ConvertPLCToESTime();
            }
            else
            {
                throw new NotSupportedException(resultType + " is not supported");
            }

            // Reached only when one of the two supported reads failed, so e is always assigned at
            // this point.
            throw new InvalidOperationException("GetValue for type=" + resultType + " returned: " + e.Code);
        }

        /// <summary>
        /// Sets an attribute to a supplied OMS+ object 
        /// with the adoption of an existing value container
        /// </summary>
        /// <param name="omsObject">OMS+ object to write into</param>
        /// <param name="iAID">the attribute´s AID</param>
        /// <param name="iValue">the attribute´s value representation</param>
        /// <returns>completion status</returns>
        public static Error SetAttribute(ref Object omsObject, int iAID, object iValue)
        {
            // A ready-made Value is written as it is, and this method disposes it after the write,
            // so the caller must not use it afterwards.
            var val = iValue as Value;
            if (val != null)
            {
                var errorVal2 = omsObject.SetSyncVariable(new Aid((uint)iAID), val);
                val.Dispose();
                return errorVal2;
            }

            // Any other input is packed into a fresh storage Value by matching its runtime type. A
            // boxed value has exactly one runtime type, so at most one branch applies.
            using (var storage = new Value())
            {
                // If iValue matches none of the listed types, no SetValue runs and the outcome
                // depends on this default Error when Succeeded is checked below.
                var error = new Error();
                if (iValue is int)
                    error = storage.SetValue((int)iValue);
                else if (iValue is Timestamp)
                    error = storage.SetValue((Timestamp)iValue);
                else if (iValue is ushort)
                    error = storage.SetValue((ushort)iValue);
                else if (iValue is bool)
                    error = storage.SetValue((bool)iValue);
                else if (iValue is ulong)
                    error = storage.SetValue((ulong)iValue);
                else if (iValue is long)
                    error = storage.SetValue((long)iValue);
                else if (iValue is uint)
                    error = storage.SetValue((uint)iValue);
                else if (iValue is byte[])
                {
                    // An empty array goes through SetEmptyArrayValue with a byte element type and
                    // a length of zero, so the storage still holds a typed byte array with no
                    // elements.
                    if (((byte[])iValue).Length != 0)
                        error = storage.SetValue((byte[])iValue);
                    else
                    {
                        var arrayValueType = new ValueType(ScalarValueType.SVT_Byte);
                        error = storage.SetEmptyArrayValue(arrayValueType, 0);
                    }
                }

                else if (iValue is byte)
                    error = storage.SetValue((byte)iValue);
                else if (iValue is Aid)
                    error = storage.SetValue((Aid)iValue);
                else if (iValue is Rid)
                    error = storage.SetValue((Rid)iValue);
                else if (iValue is string)
                    error = storage.SetValue((string)iValue);
                else if (iValue is Timespan)
                    error = storage.SetValue((Timespan)iValue);
                else if (iValue is float)
                    error = storage.SetValue((float)iValue);
                else if (iValue is double)
                    error = storage.SetValue((double)iValue);
                // The object is written only when packing the value succeeded. Otherwise the
                // packing error is returned and the object is left untouched.
                if (error.Succeeded)
                {
                    var aid = new Aid((uint)iAID);
                    error = omsObject.SetSyncVariable(aid, storage);
                }
                return error;
            }
        }

        /// <summary>
        /// the function return the class RID of a block
        /// </summary>
        /// <param name="blockType"></param>
        /// <returns></returns>
        public static uint GetBlockTypeObjectRID(BlockClass blockType)
        {
            // Fixed table from block class to class RID. GetBlockTypeFromClassRid holds the exact
            // inverse, so a change to one table needs the same change in the other. Any class not
            // listed returns 0.
            switch (blockType)
            {
                case BlockClass.OrganizationBlock:
                    {
                        return 2610;
                    }

                case BlockClass.FunctionBlock:
                    {
                        return 2578;
                    }

                case BlockClass.Function:
                    {
                        return 2579;
                    }

                case BlockClass.DataBlock:
                    {
                        return 2574;
                    }

                case BlockClass.BlockFC:
                    {
                        return 3933;
                    }

                case BlockClass.BlockDB:
                    {
                        return 2392;
                    }

                case BlockClass.GraphFunctionBlock:
                    {
                        return 3932;
                    }

                case BlockClass.TechnologicalFunction:
                    {
                        return 3934;
                    }
            }

            return 0;
        }

        /// <summary>
        /// the function return the type of a block given by the class RID
        /// </summary>
        /// <param name="classRid"></param>
        /// <returns></returns>
        public static BlockClass GetBlockTypeFromClassRid(uint classRid)
        {
            // Inverse of GetBlockTypeObjectRID; for example, 2579 gives Function and 3933 gives
            // BlockFC. Any RID not in the table yields (BlockClass)0.
            switch (classRid)
            {
                case 2610:
                    {
                        return BlockClass.OrganizationBlock;
                    }

                case 2578:
                    {
                        return BlockClass.FunctionBlock;
                    }

                case 2579:
                    {
                        return BlockClass.Function;
                    }

                case 2574:
                    {
                        return BlockClass.DataBlock;
                    }

                case 3933:
                    {
                        return BlockClass.BlockFC;
                    }

                case 2392:
                    {
                        return BlockClass.BlockDB;
                    }

                case 3932:
                    {
                        return BlockClass.GraphFunctionBlock;
                    }

                case 3934:
                    {
                        return BlockClass.TechnologicalFunction;
                    }
            }

            return 0;
        }

        /// <summary>
        /// the function return the block type of a class RID
        /// </summary>
        /// <param name="classRID"></param>
        /// <returns></returns>
        public static BlockClass GetClassRIDBlockType(uint classRID)
        {
            // Starts as (BlockClass)0, which is returned when the derived type id matches none of
            // the groups below.
            BlockClass blocklang = 0;
            // The raw class RID is wrapped as RId2 and converted to TypeRId, and the ushort value
            // of that is compared. The tests below therefore act on this derived id, not on
            // classRID directly.
            var bt = (ushort)new TypeRId(new RId2(classRID));
            // Seventeen type ids all map to OrganizationBlock. Unlike GetBlockTypeFromClassRid,
            // this method can only return OrganizationBlock, FunctionBlock, Function, DataBlock,
            // GraphFunctionBlock or 0.
            if ((2610 == bt) || (2640 == bt) || (2645 == bt) || (2656 == bt) || (2647 == bt) || (2655 == bt) || (2651 == bt) || (2641 == bt) || (2649 == bt) || (2644 == bt) || (2650 == bt) || (2648 == bt) || (2657 == bt) || (2652 == bt) || (2658 == bt) || (2646 == bt) || (2653 == bt))
            {
                blocklang = BlockClass.OrganizationBlock;
            }
            else if (2578 == bt)
            {
                blocklang = BlockClass.FunctionBlock;
            }
            else if (2579 == bt)
            {
                blocklang = BlockClass.Function;
            }
            else if (2574 == bt)
            {
                blocklang = BlockClass.DataBlock;
            }
            else if (3932 == bt)
            {
                blocklang = BlockClass.GraphFunctionBlock;
            }

            return blocklang;
        }

        /// <summary>
        /// Returns the relation id that defines the parent for the class
        /// </summary>
        /// <param name="classRID">RID of class</param>
        /// <returns>RID of relation that defines the the parent / child relationship</returns>
        public static uint[] GetRelationIDs(uint classRID)
        {
            // Preset to a one-element array holding 0, so an unlisted classRID returns {0} rather
            // than an empty array or null. Callers then see 0 as the relation id.
            uint[] relIDs = new uint[1];
            switch (classRID)
            {
                case 2640:
                    relIDs[0] = 2023;
                    break;
                case 2645:
                    relIDs[0] = 2997;
                    break;
                case 2656:
                    relIDs[0] = 2090;
                    break;
                case 2647:
                    relIDs[0] = 2058;
                    break;
                case 2655:
                    relIDs[0] = 2087;
                    break;
                case 2651:
                    relIDs[0] = 2069;
                    break;
                case 2641:
                    relIDs[0] = 2026;
                    break;
                case 2654:
                    relIDs[0] = 2084;
                    break;
                case 2649:
                    relIDs[0] = 2061;
                    break;
                case 2644:
                    relIDs[0] = 2045;
                    break;
                case 2650:
                    relIDs[0] = 2064;
                    break;
                case 2648:
                    relIDs[0] = 2106;
                    break;
                case 2642:
                    relIDs[0] = 2109;
                    break;
                case 2657:
                    relIDs[0] = 2098;
                    break;
                case 2652:
                    relIDs[0] = 2074;
                    break;
                case 2658:
                    relIDs[0] = 2103;
                    break;
                case 2646:
                    relIDs[0] = 2055;
                    break;
                case 2653:
                    relIDs[0] = 2080;
                    break;
                // 4637 is the only class with two relation ids, so the array is replaced by a
                // two-element one. Callers should not assume the result has a single element.
                case 4637:
                    relIDs = new uint[2];
                    relIDs[0] = 4638;
                    relIDs[1] = 7586;
                    break;
                case 4639:
                    relIDs[0] = 4641;
                    break;
                case 8399:
                    relIDs[0] = 8405;
                    break;
                case 2639:
                    relIDs[0] = 2014;
                    break;
                case 2643:
                    relIDs[0] = 2041;
                    break;
                case 8440:
                    relIDs[0] = 8443;
                    break;
            }
            return relIDs;
        }

        /// <summary>
        /// Resolves the object reached through the first usable link among the given AIDs of
        /// asObject. For each AID in order it reads the link list, takes element 0 as a Rid and
        /// looks that Rid up in the session's proxy tree. Empty or unreadable links are skipped.
        /// The loop stops as soon as asSwEvent is set, so a non-null asSwEvent on entry skips the
        /// search entirely.
        /// </summary>
        public static Error GetAsSwEvent(ClientSession clientSession, Object asObject, uint[] aids, ref Object asSwEvent)
        {
            if (clientSession == null || clientSession.ObjectState == ObjectStateType.OST_PERM || clientSession.ProxyObjectRoot == null)
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            // Holds the last error seen. If every candidate is skipped, the error of the final
            // attempt is returned and asSwEvent may still be null, so callers should check both.
            var err = new Error();
            // try all links in array
            for (var i = 0; (i < aids.Length) && (asSwEvent == null); i++)
            {
                using (var asSwEventLinkV = new Value())
                {
                    err = asObject.GetLink(new Aid(aids[i]), asSwEventLinkV);

                    // A failed GetLink or an empty link list moves on to the next AID instead of
                    // failing the whole call.
                    if (err.Failed || (asSwEventLinkV.ElementCount == 0))
                        continue;
                    Value asSwEventLink = null;
                    // Only the first element of the link list is used; any further elements are
                    // ignored.
                    asSwEventLinkV.GetValue(0, ref asSwEventLink);

                    using (asSwEventLink)
                    {
                        var asSwEventRId = new Rid();
                        err = asSwEventLink.GetValue(ref asSwEventRId);
                        if (err.Failed)
                            continue;
                        // A failed lookup returns that error at once. Unlike a failed link read,
                        // it does not go on to the remaining AIDs.
                        err = clientSession.ProxyObjectRoot.GetObjectFromID(asSwEventRId.RID, ref asSwEvent);
                        if (err.Failed)
                        {
                            return err;
                        }
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// this method returns the configured type class rid of a DB instance
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public static Rid GetDBConfiguredTypeRid(Object block)
        {
            // A default Rid is returned in three cases: a null block, a block whose class is not
            // 2574, or a failed subrange read. 2574 is the RID that GetBlockTypeFromClassRid maps
            // to DataBlock. From the returned value alone, callers cannot tell these three cases
            // apart.
            var configuredTypeStructRid = new Rid();

            if (block == null)
            {
                return configuredTypeStructRid;
            }

            if (!block.ClassObject.IsClass(2574))
            {
                return configuredTypeStructRid;
            }

            var osVal = new Value();

            // The path {2548, 1} addresses element 1 inside the structured attribute 2548. This is
            // the same two-level form that GetVariableFromStructuredBlob builds from its
            // arguments.
            if (
                block.GetVariableSubrange(
                    new uint[] {2548, 1},
                    osVal).Failed)
            {
                osVal.Dispose();
                return configuredTypeStructRid;
            }

            osVal.GetValue(ref configuredTypeStructRid);

            osVal.Dispose();

            return configuredTypeStructRid;
        }

        /// <summary>
        /// this method returns the structure modified property of dbinstance
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public static System.DateTime GetDBConfiguredTypeStructureModified(Object block)
        {
            // The default result is PLC time 0 converted to ES time. It is returned for a null
            // block, a class other than 2574, or any failed read, so it serves as the "unknown"
            // value.
            var configuredTypeStructModified = DateTimeExtensions.ConvertPLCToESTime(0);

            if (block == null)
            {
                return configuredTypeStructModified;
            }

            if (!block.ClassObject.IsClass(2574))
            {
                return configuredTypeStructModified;
            }

            using (var osVal = new Value())
            {
                // Element 6 of the same structured attribute 2548 from which
                // GetDBConfiguredTypeRid reads element 1. Here the element is read as a raw ulong
                // PLC time.
                if (
                    block.GetVariableSubrange(
                        new uint[]
                        {
                            2548,
                            6
                        },
                        osVal).Failed)
                {
                    return configuredTypeStructModified;
                }

                ulong lastModified = 0;

                if (osVal.GetValue(ref lastModified).Failed)
                {
                    return configuredTypeStructModified;
                }

                configuredTypeStructModified = lastModified.ConvertPLCToESTime();
            }

            return configuredTypeStructModified;
        }

        /// <summary>
        /// Linear search over the direct children returned by GetChildObjects, comparing numeric
        /// RID values. The first match wins, and null means no child has that RID.
        /// </summary>
        public static Object FindOMSObjectInContainer(GuardedObject container, Rid objectRid)
        {
            Object foundObj = null;

            var childCores = GetChildObjects(container.ObjectGuarded);

            for (var coreCnt = 0; coreCnt < childCores.Count; coreCnt++)
            {
                if (childCores[coreCnt].RID.RID == objectRid.RID)
                {
                    foundObj = childCores[coreCnt];
                    break;
                }
            }

            return foundObj;
        }

        /// <summary>
        /// returns all children of a specific OMS+object.
        /// </summary>
        /// <param name="omsPlusObject"></param>
        /// <returns></returns>
        public static List<Object> GetChildObjects(Object omsPlusObject)
        {
            return OmsPlusBlockUtilities2.GetChildObjects(omsPlusObject);
        }

        /// <summary>
        /// Reads a time attribute and converts it from PLC time to ES time. Attribute id 0, a null
        /// object or a failed read or conversion all return converted PLC time 0 instead of
        /// throwing. Attributes 8067 and 7733 are read as Timestamp values, and their Int64Value is
        /// cast to ulong. All other attributes are read directly as ulong.
        /// </summary>
        public static System.DateTime GetTimestampAttribute(Object omsPlusObject, uint attributeID)
        {
            var attributeValue = DateTimeExtensions.ConvertPLCToESTime(0);

            if (attributeID == 0)
            {
                return attributeValue;
            }

            if (omsPlusObject == null)
            {
                return attributeValue;
            }

            // The container is disposed both on the read-failure path and after the type-specific
            // conversion below.
            var valueContainer = new Value();
            var aid = new Aid(attributeID);
            var err = omsPlusObject.GetVariable(aid, valueContainer);
            if (err.Failed)
            {
                valueContainer.Dispose();
                return attributeValue;
            }
            ulong value = 0;

            if ((attributeID == 8067) || (attributeID == 7733))
            {
                // special case for these attributes
                var tempValue = new Timestamp();
                err = valueContainer.GetValue(ref tempValue);
                value = (ulong)tempValue.Int64Value;
            }
            else
            {
                err = valueContainer.GetValue(ref value);
            }

            valueContainer.Dispose();

            // Checked after disposal because err now holds the result of the type-specific
            // GetValue, not the result of GetVariable.
            if (err.Failed)
            {
                return attributeValue;
            }

            return value.ConvertPLCToESTime();
        }

        public static byte[] GetIdentES(IIECPLObject iecplObject, ICoreObject coreObj)
        {
            return OmsPlusBlockUtilities2.GetIdentES(iecplObject, coreObj);
        }

        /// <summary>
        /// Convenience overload that discards the extra custom initializers collected from
        /// ExtensionDataBags elements.
        /// </summary>
        public static void GetIdentESFromBuffer(byte[] identES, PEDictionary<Type, PEDictionary<string, object>> initializer, out string typeInfo, out string browsableType)
        {
            IEnumerable<ICustomObjectInitializer> initializers;
            GetIdentESFromBuffer(identES, initializer, out typeInfo, out browsableType, out initializers);
        }

        public static void GetIdentESFromBuffer(byte[] identES, PEDictionary<Type, PEDictionary<string, object>> initializer, out string typeInfo, out string browsableType, out IEnumerable<ICustomObjectInitializer> additionalCustomInitializers)
        {
            // The outputs are set before any parsing. An empty buffer, or an IdentES element with
            // an unsupported version, leaves typeInfo null, browsableType empty and no additional
            // initializers.
            additionalCustomInitializers = null;

            browsableType = string.Empty;
            typeInfo = null;

            // An empty buffer returns here with the defaults above, and the initializer dictionary
            // is left unchanged.
            if (identES.Length == 0) { return; }

            try
            {
                var encode = Encoding.UTF8;
                // The bytes are taken as UTF-8 XML text and read through SecureXmlTextReader.
                string OnlMetaData = encode.GetString(identES);

                StringReader srd = new StringReader(OnlMetaData);
                var xr = SecureXmlTextReader.Create(srd);

                while (xr.Read())
                {
                    // Only an IdentES start element whose version attribute is exactly "1.0" or
                    // "2.0" goes to ReadIdentES_V10, which keeps reading with the same reader.
                    // Other versions are skipped and the scan continues.
                    if (xr.IsStartElement() && (xr.Name == "IdentES") && xr.MoveToAttribute("version"))
                    {
                        if (xr.Value == "1.0" || xr.Value == "2.0")
                        {
                            ReadIdentES_V10(xr, initializer, out typeInfo, out browsableType, out additionalCustomInitializers);
                        }
                    }
                }
            }
            catch (DecoderFallbackException dfEx)
            {
                // Decoder, null-argument and XML errors are all wrapped in BlockLogicException
                // with the same message. Other exceptions propagate unwrapped, such as a
                // FormatException from long.Parse or from the Guid constructor inside
                // ReadIdentES_V10.
                throw new BlockLogicException("Incompatible XML format in property IdentES - Old ONLINE block format? Retry download", dfEx);
            }
            catch (ArgumentNullException dfEx)
            {
                throw new BlockLogicException("Incompatible XML format in property IdentES - Old ONLINE block format? Retry download", dfEx);
            }
            catch (XmlException dfEx)
            {
                throw new BlockLogicException("Incompatible XML format in property IdentES - Old ONLINE block format? Retry download", dfEx);
            }
        }

        /// <summary>
        /// Writes a timestamp attribute into an OMS+ object. Dates before 1970 are rejected.
        /// </summary>
        /// <param name="dateTime">the time to write</param>
        /// <param name="attributeID">the attribute´s AID</param>
        /// <param name="omsBlockObject">OMS+ object to write into</param>
        /// <returns>true if the attribute was written</returns>
        public static bool SetTimestampAttribute(DateTime dateTime, uint attributeID, ref Object omsBlockObject)
        {
            // The year check runs before conversion, so ConvertESToPLCTime only ever sees dates
            // from 1970 on.
            if (dateTime.Year < 1970)
            {
                return false;
            }

            using (var valueContainer = new Value())
            {
                // Only the SetVariable outcome decides the return value, because the result of
                // packing plcTime into the container is overwritten on the next write to err.
                ulong plcTime = DateTimeExtensions.ConvertESToPLCTime(dateTime);
                var err = valueContainer.SetValue(plcTime);
                var aid = new Aid(attributeID);
                err = omsBlockObject.SetVariable(aid, valueContainer);
                return err.Succeeded;
            }
        }

        public static object GetAttributeValue(Object omsPlusObject, uint attributeID)
        {
            return OmsPlusBlockUtilities2.GetAttributeValue(omsPlusObject, attributeID);
        }

        /// <summary>
        /// Reads Identity Element with version 1.0. 
        /// </summary>
        private static void ReadIdentES_V10(XmlReader xmlReader, PEDictionary<Type, PEDictionary<string, object>> initializer, out string typeInfo, out string browsableType, out IEnumerable<ICustomObjectInitializer> additionalInitializers)
        {
            // Walks the remaining nodes of the reader and sorts recognised IdentES child elements
            // into separate attribute dictionaries, one per data interface. Afterwards each
            // non-empty dictionary is added to initializer under that interface type. Text
            // elements follow one pattern: Read moves onto the text node, HasValue rejects empty
            // elements, and the content is read and stored. Elements that carry their data in
            // attributes use MoveToAttribute instead.
            if (xmlReader == null)
            {
                throw new ArgumentNullException("xmlReader");
            }

            // The list is handed out through the out parameter before the loop. Initializers
            // appended later for ExtensionDataBags elements are therefore visible to the caller.
            var customIFRValueSetters = new List<ICustomObjectInitializer>();
            additionalInitializers = customIFRValueSetters;

            // typeInfo stays null and browsableType stays empty unless ObjectTypeInfo or
            // CoreSubtype elements with text are found.
            typeInfo = null;
            browsableType = string.Empty;

            var coreAttributes = new PEDictionary<string, object>();

            var generalDataBlockSourceData = new PEDictionary<string, object>();

            // Seeded with TargetGroup BT_S71500, so this dictionary is never empty and
            // IGeneralBlockSourceData is added on every normal return.
            var generalBlockSourceData = new PEDictionary<string, object>() { { "TargetGroup", (TargetGroup)TargetGroup.BT_S71500 } };

            var expandoInformationData = new PEDictionary<string, object>();

            var plcHeaderData = new PEDictionary<string, object>();

            var codeBlockData = new PEDictionary<string, object>();

            var obInfoData = new PEDictionary<string, object>();

            var typeObjectAttributes = new PEDictionary<string, object>();

            var expandoAttributes = new PEDictionary<string, object>();

            while (xmlReader.Read())
            {
                if (xmlReader.IsStartElement())
                {
                    switch (xmlReader.Name)
                    {
                        case "CoreAuthor":
                            {
                                // Read moves from the element start onto its text node. An empty
                                // element has no value there and is skipped without adding a key.
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                coreAttributes.Add("Author", xmlReader.ReadContentAsString());
                                continue;
                            }

                        case "CoreSubtype":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                // The subtype text is stored both as the Subtype core attribute
                                // and in the browsableType output.
                                browsableType = xmlReader.ReadContentAsString();
                                coreAttributes.Add("Subtype", browsableType);
                                continue;
                            }

                        case "CoreVersion":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                coreAttributes.Add("Version", xmlReader.ReadContentAsString());
                                continue;
                            }

                        case "AutoNumber":
                            {
                                xmlReader.Read();
                                bool autoNum;
                                // Boolean elements use TryParse, so text that is not a boolean
                                // literal is dropped silently instead of raising an error.
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out autoNum))
                                {
                                    generalDataBlockSourceData.Add("AutoNumber", autoNum);
                                }
                                continue;
                            }

                        case "CompileTime":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }
                                // The text is a tick count parsed with long.Parse and taken as
                                // UTC. Non-numeric text throws FormatException, which the caller
                                // does not wrap. For example, "0" gives DateTime.MinValue with
                                // Kind Utc. CompileTime can also arrive as an
                                // AdditionalLoadableBinaryData attribute, which is parsed the same
                                // way by DateTimeTryParse.
                                var lTime = long.Parse(xmlReader.ReadContentAsString());
                                var unspecifiedInterpretedAsUtcTime = new DateTime(lTime, DateTimeKind.Utc);
                                expandoInformationData.Add("CompileTime", unspecifiedInterpretedAsUtcTime);
                                continue;
                            }

                        case "ObjectTypeInfo":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                typeInfo = xmlReader.ReadContentAsString();
                                continue;
                            }

                        case "DatablockType":
                            {
                                // Mandatory attribute: "type"
                                if (xmlReader.MoveToAttribute("type"))
                                {
                                    // Data block details are carried in attributes. Enum.Parse,
                                    // int.Parse and the Guid constructor throw on values they
                                    // cannot read, and those exceptions leave this method.
                                    var dblockType = (DatablockType)Enum.Parse(typeof(DatablockType), xmlReader.Value);
                                    generalDataBlockSourceData.Add("Type", dblockType);
                                }

                                // Optional attribute: "oftype"
                                if (xmlReader.MoveToAttribute("oftype"))
                                {
                                    var blockType = (BlockType)Enum.Parse(typeof(BlockType), xmlReader.Value);
                                    generalDataBlockSourceData.Add("OfType", blockType);
                                }

                                // Optional attribute: "ofnumber"
                                if (xmlReader.MoveToAttribute("ofnumber"))
                                {
                                    var blockNumber = int.Parse(xmlReader.Value);
                                    generalDataBlockSourceData.Add("OfNumber", blockNumber);
                                }

                                // Optional attribute: "ofname"
                                if (xmlReader.MoveToAttribute("ofname"))
                                {
                                    generalDataBlockSourceData.Add("OfName", xmlReader.Value);
                                }

                                // Optional attribute: "ofTypeTypeGuid"
                                if (xmlReader.MoveToAttribute("ofTypeTypeGuid"))
                                {
                                    // The type and version GUIDs go into the type object
                                    // attributes under TypeObjectId and VersionId, the same keys
                                    // that IsSystemLibraryElement fills.
                                    typeObjectAttributes.Add("TypeObjectId", new Guid(xmlReader.Value));
                                }

                                // Optional attribute: "ofTypeVersionGuid"
                                if (xmlReader.MoveToAttribute("ofTypeVersionGuid"))
                                {
                                    typeObjectAttributes.Add("VersionId", new Guid(xmlReader.Value));
                                }
                                // libraryPath is stored in the expando information data, not with
                                // the data block data.
                                if (xmlReader.MoveToAttribute("libraryPath"))
                                {
                                    expandoInformationData.Add("LibraryPath", xmlReader.Value);
                                }
                                continue;
                            }

                        case "IsSystemLibraryElement":
                            {
                                // System library elements supply their GUIDs under different
                                // attribute names (TypeGuid and VersionGuid) but fill the same
                                // dictionary keys as DatablockType.
                                if (xmlReader.MoveToAttribute("TypeGuid"))
                                {
                                    typeObjectAttributes.Add("TypeObjectId", new Guid(xmlReader.Value));
                                }

                                if (xmlReader.MoveToAttribute("VersionGuid"))
                                {
                                    typeObjectAttributes.Add("VersionId", new Guid(xmlReader.Value));
                                }

                                if (xmlReader.MoveToAttribute("libraryPath"))
                                {
                                    expandoInformationData.Add("LibraryPath", xmlReader.Value);
                                }

                                if (xmlReader.MoveToAttribute("OriginalPartName"))
                                {
                                    generalDataBlockSourceData.Add("OriginalPartName", xmlReader.Value);
                                }

                                continue;
                            }

                        case "OnlySymbolicAccess":
                            {
                                xmlReader.Read();
                                bool out_bool;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out out_bool))
                                {
                                    generalDataBlockSourceData.Add("OnlySymbolicAccess", out_bool);
                                }
                                continue;
                            }

                        case "IecCheck":
                            {
                                xmlReader.Read();
                                bool out_bool;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out out_bool))
                                {
                                    object configuredFlags;

                                    // Example: a true value with no earlier flags gives
                                    // CompilerFlags.None with IecCheckMask set. A false value
                                    // clears the mask from None and leaves None.
                                    if (!codeBlockData.TryGetValue("ConfiguredFlags", out configuredFlags))
                                    {
                                        configuredFlags = CompilerFlags.None;
                                    }
                                    // The IEC check mask is set in or cleared from the
                                    // configured flags with bitwise operations. The lookup exists
                                    // only for a repeated IecCheck, and then the Add throws.
                                    codeBlockData.Add("ConfiguredFlags", (out_bool ? (CompilerFlags)((int)CompilerFlags.IecCheckMask | (int)configuredFlags) : (CompilerFlags)((int)configuredFlags & ~(int)CompilerFlags.IecCheckMask)));
                                }
                                continue;
                            }
                        case "Retentivity":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                // Unlike most text elements, this stores the raw Value of the
                                // current text node rather than the result of ReadContentAsString.
                                expandoInformationData.Add("Retentivity", xmlReader.Value);
                                continue;
                            }

                        case "HeaderData":
                            {
                                // Header attributes go into plcHeaderData. HeaderVersion is added
                                // even when its attribute is missing (as an empty string), so any
                                // HeaderData element makes IPlcHeaderData appear.
                                if (xmlReader.MoveToAttribute("Author"))
                                {
                                    plcHeaderData.Add("HeaderAuthor", xmlReader.Value);
                                }

                                if (xmlReader.MoveToAttribute("Name"))
                                {
                                    plcHeaderData.Add("HeaderName", xmlReader.Value);
                                }

                                if (xmlReader.MoveToAttribute("Family"))
                                {
                                    plcHeaderData.Add("HeaderFamily", xmlReader.Value);
                                }

                                if (xmlReader.MoveToAttribute("Version"))
                                {
                                    plcHeaderData.Add("HeaderVersion", xmlReader.Value);
                                }
                                else
                                {
                                    plcHeaderData.Add("HeaderVersion", string.Empty);
                                }
                                continue;
                            }

                        case "OB_Constant":
                            {
                                // Only the Name attribute is kept; an OB_Constant element without
                                // it adds nothing.
                                if (!xmlReader.MoveToAttribute("Name"))
                                {
                                    continue;
                                }

                                expandoInformationData.Add("OB_ConstantName", xmlReader.Value);
                                continue;
                            }

                        case "IsSystem":
                            {
                                xmlReader.Read();
                                bool out_bool;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out out_bool))
                                {
                                    expandoInformationData.Add("IsSystem", out_bool);
                                }
                                continue;
                            }
                        case "OBInterfaceType":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                plcHeaderData.Add("OBInterfaceType", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "ProtectionVersionId":
                            {
                                xmlReader.Read();
                                int out_int;
                                // Integer elements use int.TryParse, so malformed numbers are
                                // skipped instead of throwing.
                                if (xmlReader.HasValue && int.TryParse(xmlReader.ReadContentAsString(), out out_int))
                                {
                                    expandoInformationData.Add("ProtectionVersionId", out_int);
                                }
                                continue;
                            }
                        case "ProtectionSalt":
                            {
                                xmlReader.Read();
                                // The protection salt, IV, password id, verification tag and
                                // write-protection strings are copied as plain strings, without
                                // any decoding.
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("ProtectionSalt", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "ProtectionIV":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("ProtectionIV", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "PasswordId":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("PasswordId", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "VerificationTag":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("VerificationTag", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "WriteProtectionPassword":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("WriteProtectionPassword", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "WriteProtectionSalt":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("WriteProtectionSalt", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "WriteProtectionIV":
                            {
                                xmlReader.Read();
                                if (xmlReader.HasValue)
                                {
                                    expandoInformationData.Add("WriteProtectionIV", xmlReader.ReadContentAsString());
                                }
                                continue;
                            }
                        case "WriteProtectionData":
                            {
                                // The bin-hex content is wrapped in a CoreBlob exactly as read.
                                var br = xmlReader.ReadContentAsBinHex();
                                expandoInformationData.Add("WriteProtectionData",
                                    new CoreBlob(br.ToArray()));
                                continue;
                            }
                        case "WriteProtection":
                            {
                                xmlReader.Read();
                                bool out_bool;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out out_bool))
                                {
                                    expandoInformationData.Add("WriteProtection", out_bool);
                                }
                                continue;
                            }
                        case "CompiledWithESVersion":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("CompiledWithESVersion", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "TimeStampData":
                            {
                                // Timestamp data is parsed by TimeStampDataIFRExtension and goes
                                // straight into the caller's initializer under ITimestampData, not
                                // into a local dictionary. A null or empty result adds nothing.
                                var attributes = TimeStampDataIFRExtension.GetAttributesInitializer(xmlReader);

                                if (attributes == null || attributes.Count <= 0) continue;
                                initializer.Add(typeof(ITimestampData), attributes);
                                continue;
                            }
                        case "ObjectOriginInfoData":
                            {
                                // Origin info follows the same route as TimeStampData: it goes
                                // directly into the initializer under IObjectOriginInfoData, and
                                // only if the parsed attributes are non-empty.
                                var attributes = ObjectOriginInfoIFRUtilities.GetAttributesInitializer(xmlReader);
                                if (attributes.IsNullOrEmpty())
                                    continue;
                                initializer.Add(typeof(IObjectOriginInfoData), attributes);
                                continue;
                            }

                        case "DownloadHistory":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("DownloadHistory", xmlReader.ReadContentAsString());
                                continue;
                            }

                        case "BlockLanguageLevel":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                // Level values are read with ReadContentAsLong, which throws on
                                // text that is not an integer.
                                expandoInformationData.Add("BlockLanguageLevel", xmlReader.ReadContentAsLong());
                                continue;
                            }

                        case "ESFunctionalityLevel":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("ESFunctionalityLevel", xmlReader.ReadContentAsLong());
                                continue;
                            }

                        case "ESLanguageLevel":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("ESLanguageLevel", xmlReader.ReadContentAsLong());
                                continue;
                            }
                        case "IsCurrentInterfaceViewTextual":
                            {
                                xmlReader.Read();
                                bool isCurrentInterfaceViewTextual;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out isCurrentInterfaceViewTextual))
                                {
                                    expandoInformationData.Add("IsCurrentInterfaceViewTextual", isCurrentInterfaceViewTextual);
                                }
                                continue;
                            }

                        case "RenumberBlockingIdents":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("RenumberBlockingIdents", xmlReader.ReadContentAsString());
                                continue;
                            }

                        case "RenameBlockingIdents":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("RenameBlockingIdents", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "BlockNameOffset":
                            {
                                xmlReader.Read();
                                int temp;
                                // BlockNameOffset can also arrive as an attribute of
                                // AdditionalLoadableBinaryData, which writes the same key into
                                // expandoInformationData.
                                if (xmlReader.HasValue && int.TryParse(xmlReader.ReadContentAsString(), out temp))
                                {
                                    expandoInformationData.Add("BlockNameOffset", temp);
                                }
                                continue;
                            }

                        case "SymbolInformationRequested":
                            {
                                xmlReader.Read();
                                int temp;
                                if (xmlReader.HasValue && int.TryParse(xmlReader.ReadContentAsString(), out temp))
                                {
                                    expandoInformationData.Add("SymbolInformationRequested", temp);
                                }
                                continue;
                            }

                        case "SymbolInformationPathRequested":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("SymbolInformationPathRequested", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "TargetFamily":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                expandoInformationData.Add("TargetFamily", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "MAC":
                            {
                                var br = xmlReader.ReadContentAsBinHex();
                                // A null result becomes an empty list, so a MAC element always
                                // yields a CoreBlob, possibly of zero length.
                                if (br == null)
                                {
                                    br = new List<byte>();
                                }

                                expandoInformationData.Add("MAC", new CoreBlob(br.ToArray()));
                                continue;
                            }

                        case "IsUserLibraryElement":
                            {
                                var isUserLibraryElementCoreXmlBlob = new CoreXmlBlob();
                                // The whole element subtree is rebuilt into a CoreXmlBlob by
                                // WriteLibElementCorXmlBlob and stored as a single value.
                                WriteLibElementCorXmlBlob(xmlReader.ReadSubtree(), isUserLibraryElementCoreXmlBlob);

                                expandoInformationData.Add("IsUserLibraryElement", isUserLibraryElementCoreXmlBlob);
                                continue;
                            }
                        case "SyncCycleObApplCycle":
                            {
                                xmlReader.Read();
                                float temp;
                                if (xmlReader.HasValue && float.TryParse(xmlReader.ReadContentAsString(), out temp))
                                {
                                    expandoInformationData.Add("SyncCycleObApplCycle", temp);
                                }
                                continue;
                            }

                        case "CodeVersion1":
                            {
                                xmlReader.Read();
                                bool temp;
                                if (xmlReader.HasValue && bool.TryParse(xmlReader.ReadContentAsString(), out temp))
                                {
                                    expandoInformationData.Add("CodeVersion1", temp);
                                }
                                continue;
                            }
                        case "AdditionalLoadableBinaryData":
                            {
                                // The attribute values of this element are parsed by the consumer
                                // table from GetXmlElementConsumer and written straight into
                                // expandoInformationData.
                                SetAdditionalLoadableBinaryDataToExpandoAttributes(xmlReader, expandoInformationData);
                                continue;
                            }
                        case "OpnsCustomer":
                            {
                                xmlReader.Read();
                                if (! xmlReader.HasValue) continue;
                                
                                // Stored in expandoAttributes, which ends up under
                                // ICoreExpandoAttributes rather than IExpandoInformationData.
                                expandoAttributes.Add("OpnsCustomer", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "ExtensionDataBags":
                            {
                                // The data bag initializer is appended to the out list instead of
                                // a dictionary, one entry for each ExtensionDataBags element.
                                var initializer2 = DataBagHostDeserializer.CreateInitializer(xmlReader);

                                customIFRValueSetters.Add(initializer2);
                                continue;
                            }
                        case "PlcLanguages.BlockInterfaceService.ClientAttributes.S7_EnableVariableReadback":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue) continue;
                                
                                expandoInformationData.Add("PlcLanguages.BlockInterfaceService.ClientAttributes.S7_EnableVariableReadback", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "PlcLanguages.BlockInterfaceService.ClientAttributes.S7_BlockAppearance":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue) continue;

                                expandoInformationData.Add("PlcLanguages.BlockInterfaceService.ClientAttributes.S7_BlockAppearance", xmlReader.ReadContentAsString());
                                continue;
                            }
                        case "ReleaseCount":
                            {
                                xmlReader.Read();
                                int temp;
                                if (xmlReader.HasValue && int.TryParse(xmlReader.ReadContentAsString(), out temp))
                                {
                                    expandoInformationData.Add("ReleaseCount", temp);
                                }

                                continue;
                            }
                        case "KHP_BLOCK_MODEL_VERSION":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                    continue;
                                var khpBlockModelVersion = xmlReader.ReadContentAsString();

                                expandoInformationData.Add("KHP_BLOCK_MODEL_VERSION", khpBlockModelVersion);
                                continue;
                            }
                        case s_GraphBlockCreatedOrCompiledAfter_15_0:
                            {
                                xmlReader.Read();
                                // The presence of the element alone sets the flag to true; its
                                // content is not read or checked.
                                expandoAttributes.Add(s_GraphBlockCreatedOrCompiledAfter_15_0, true);
                                continue;
                            }
                        case "ExternalSignature":
                            {
                                xmlReader.Read();
                                if (!xmlReader.HasValue)
                                {
                                    continue;
                                }

                                var externalSignature = xmlReader.ReadContentAsString();
                                expandoInformationData.Add("ExternalSignature", externalSignature);
                                continue;
                            }
                        case "ExternalAdditionalMAC":
                            {
                                var valueAsBase64Blob = xmlReader.ReadContentAsBinHex();
                                // A null result skips the key here, unlike MAC, which stores an
                                // empty blob instead.
                                if (valueAsBase64Blob == null) continue;
                                expandoInformationData.Add("ExternalAdditionalMAC", new CoreBlob(valueAsBase64Blob.ToArray()));
                                continue;
                            }
                        default:
                            // Unrecognised elements are ignored, and the loop continues with the
                            // next Read.
                            continue;
                    }
                }

                if ((xmlReader.NodeType == XmlNodeType.EndElement) && (xmlReader.Value == "IdentES"))
                {
                    break; // while-loop
                }
            }

            // A dictionary is added only if something was collected. An interface missing from the
            // initializer therefore means no matching element was found, except for
            // IGeneralBlockSourceData, which is always present.
            if (coreAttributes.Count > 0)
            {
                initializer.Add(typeof(ICoreAttributes), coreAttributes);
            }

            if (generalDataBlockSourceData.Count > 0)
            {
                initializer.Add(typeof(IGeneralDataBlockSourceData), generalDataBlockSourceData);
            }

            if (generalBlockSourceData.Count > 0)
            {
                initializer.Add(typeof(IGeneralBlockSourceData), generalBlockSourceData);
            }

            if (expandoInformationData.Count > 0)
            {
                initializer.Add(typeof(IExpandoInformationData), expandoInformationData);
            }

            if (plcHeaderData.Count > 0)
            {
                initializer.Add(typeof(IPlcHeaderData), plcHeaderData);
            }

            if (codeBlockData.Count > 0)
            {
                initializer.Add(typeof(ICodeBlockData), codeBlockData);
            }

            if (obInfoData.Count > 0)
            {
                initializer.Add(typeof(IOBInfoData), obInfoData);
            }

            if (typeObjectAttributes.Count > 0)
            {
                initializer.Add(typeof(ICoreTypeObjectAttributes), typeObjectAttributes);
            }

            if (expandoAttributes.Count > 0)
            {
                initializer.Add(typeof(ICoreExpandoAttributes), expandoAttributes);
            }
        }

        /// <summary>
        /// Rebuilds an IsUserLibraryElement element into the blob in three steps: the start tag
        /// with its non-null attributes, then at most two known children copied verbatim, then the
        /// end tag. Children are matched by position. AdditionalParts is copied only when it is the
        /// first child, and IecplLibTypeDependencies only when it is first or directly follows
        /// AdditionalParts. Any other content is not copied.
        /// </summary>
        private static void WriteLibElementCorXmlBlob(XmlReader xmlSubTreeReader, CoreXmlBlob isUserLibraryElementCoreXmlBlob)
        {
            // Positions the subtree reader on the root element so that its name and attributes can
            // be copied.
            xmlSubTreeReader.MoveToContent();
            using (XmlWriter xmlReconstructionWriter = isUserLibraryElementCoreXmlBlob.GetXmlWriter())
            {
                // Reconstructing the IsUserLibraryElement
                xmlReconstructionWriter.WriteStartElement(xmlSubTreeReader.Name);
                while (xmlSubTreeReader.MoveToNextAttribute())
                {
                    xmlReconstructionWriter.WriteNotNullAttribute(xmlSubTreeReader.Name, xmlSubTreeReader.Value);
                }

                // Read leaves the attributes and moves to the first child. ReadOuterXml then
                // consumes that child and stops on the next sibling, which is the node the
                // IecplLibTypeDependencies check looks at.
                if (xmlSubTreeReader.Read() && xmlSubTreeReader.IsStartElement() && xmlSubTreeReader.Name == "AdditionalParts")
                {
                    string attributesElementXml = xmlSubTreeReader.ReadOuterXml();
                    xmlReconstructionWriter.WriteRaw(attributesElementXml);
                }

                if (xmlSubTreeReader.IsStartElement() && xmlSubTreeReader.Name == "IecplLibTypeDependencies")
                {
                    string iecDependeciesElementXml = xmlSubTreeReader.ReadOuterXml();
                    xmlReconstructionWriter.WriteRaw(iecDependeciesElementXml);
                }
                xmlReconstructionWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Parses a tick count as an UTC time.
        /// The return value - instead of DateTime - is bool. And the default is DateTime.Min.
        /// So we can detect parsing errors and react on them.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool DateTimeTryParse(string str, out DateTime value)
        {
            // Preset so that a failed parse leaves DateTime.MinValue; for example, "abc" returns
            // false. On success the tick count is taken as UTC, the same as CompileTime in
            // ReadIdentES_V10.
            value = DateTime.MinValue;
            long lTime;
            if (!long.TryParse(str, out lTime))
            {
                return false;
            }
            value = new DateTime(lTime, DateTimeKind.Utc);
            return true;
        }

        /// <summary>
        /// Builds the table used for AdditionalLoadableBinaryData attributes. Each attribute name
        /// is bound to a TryParse-style parser, and a parsed value is added to container under that
        /// same name. Values that fail to parse are skipped, and names not listed here are ignored.
        /// </summary>
        private static XmlElementConsumer GetXmlElementConsumer(PEDictionary<string, object> container)
        {
            return new XmlElementConsumer(container)
                .Add<int>("PenaltyBytes", int.TryParse)
                .Add<ulong>("UnencryptedCodeBinaryLength", ulong.TryParse)
                .Add<int>("BlockNameOffset", int.TryParse)
                .Add<int>("LibraryConformance", int.TryParse)
                .Add<DateTime>("CompileTime", DateTimeTryParse)
                .Add<DateTime>("DownloadTime", DateTimeTryParse)
                .Add<uint>("FailSafeCrcCode", uint.TryParse)
                .Add<uint>("FailSafeCrcOpti", uint.TryParse)
                .Add<uint>("ClosedImmediateCrc", uint.TryParse)
                .Add<long>("LoadMemoryLength", long.TryParse);
        }

        /// <summary>
        /// Copies recognised attributes of the current AdditionalLoadableBinaryData element into
        /// the expando dictionary. Returns false without reading anything when the reader is on
        /// another element or the element has no attributes. Otherwise it returns true, even if no
        /// attribute was recognised.
        /// </summary>
        private static bool SetAdditionalLoadableBinaryDataToExpandoAttributes(XmlReader xmlReader, PEDictionary<string, object> initialExpandoInformation)
        {
            if (xmlReader == null)
                throw new ArgumentNullException("xmlReader");

            if (initialExpandoInformation == null)
                throw new ArgumentNullException("initialExpandoInformation");


            if (xmlReader.Name != "AdditionalLoadableBinaryData")
                return false;

            if (!xmlReader.HasAttributes)
                return false;

            var consumers = GetXmlElementConsumer(initialExpandoInformation);
            // MoveToNextAttribute leaves the reader on the last attribute, and the caller's next
            // Read continues from there to the next node.
            while (xmlReader.MoveToNextAttribute())
            {
                Action<string> consumerAction;

                if (!consumers.TryGetConsumer(xmlReader.Name, out consumerAction))
                    continue;

                consumerAction(xmlReader.Value);
            }
            return true;
        }

        /// <summary>
        /// Writes the DownloadHistory attribute as one element named by
        /// attributeNameInIFRForHistoryEntry. At most MaxHistoryEntriesInIFR - 1 (9) non-empty
        /// entries are kept, each followed by ';'; for example, "a;;b" is written as "a;b;". A
        /// missing or empty history writes no element.
        /// </summary>
        private static void AddDownloadHistoryIFR(IGenericAttributeSet expandoInformation, XmlTextWriter xmlWriter, string attributeNameInIFRForHistoryEntry)
        {
            if (expandoInformation == null)
            {
                throw new ArgumentNullException("expandoInformation");
            }

            if (xmlWriter == null)
            {
                throw new ArgumentNullException("xmlWriter");
            }

            var downloadHistory = (string)expandoInformation.GetAttribute("DownloadHistory");
            if (string.IsNullOrEmpty(downloadHistory))
            {
                return;
            }

            var historyBuilder = new StringBuilder();
            foreach (var historyEntry in DissectHistoryEntries(downloadHistory, MaxHistoryEntriesInIFR - 1))
            {
                historyBuilder.Append(historyEntry + ";");
            }
            xmlWriter.WriteElementString(attributeNameInIFRForHistoryEntry, historyBuilder.ToString());
        }

        /// <summary>
        /// Lazily yields up to maxReturnCount non-empty entries separated by ';', in order. Empty
        /// entries are skipped and not counted. Example: "a;;b;c" with maxReturnCount 2 yields a,
        /// then b, and stops before c. A count of 0 yields nothing.
        /// </summary>
        private static IEnumerable<string> DissectHistoryEntries(string fullHistoryEntries, uint maxReturnCount)
        {
            if (string.IsNullOrEmpty(fullHistoryEntries))
            {
                yield break;
            }

            foreach (var historyEntry in fullHistoryEntries.Split(';'))
            {
                if (maxReturnCount == 0)
                {
                    yield break;
                }

                if (string.IsNullOrEmpty(historyEntry))
                {
                    continue;
                }

                maxReturnCount--;
                yield return historyEntry;
            }
        }

        #region OMSPLUS
        /// <summary>
        /// Reads the time of the last offline change of the project from the PLC.
        /// </summary>
        /// <param name="clientSession">The OMSPlus clientsession.</param>
        /// <param name="changeTime">receives the time of the change</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error GetChangeOffline(ClientSession clientSession, ref DateTime changeTime)
        {
            // Reads attribute 3746 of object 3 remotely and converts the PLC time to ES time.
            // changeTime is assigned even when the remote read fails, so the returned Error must
            // be checked before changeTime is used.
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            var changeValue = new Value();
            ulong plcTime = 0;
            var asRid = new Rid(3);
            var changeAid = new Aid(3746);
            int nFeedbackId = -1;

            var err = clientSession.GetVariableRemote(asRid, changeAid, ref changeValue, ref nFeedbackId);
            changeValue.GetValue(ref plcTime);
            changeValue.Dispose();

            changeTime = DateTimeExtensions.ConvertPLCToESTime(plcTime);
            return err;
        }

        /// <summary>
        /// Sets the ES_ChangeCounter of the project.
        /// Needed for AS-Changes detection
        /// </summary>
        /// <param name="clientSession">The OMSPlus clientsession.</param>
        /// <param name="bState">OFF/ON value sets in the flag "NOT_ES_CONSISTENT" (bit 15 in attribute 3635).</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error SetESConsistent(ClientSession clientSession, bool bState)
        {
            // Writes the flag remotely only, passing OnlineTree as the byte change-operation code.
            // The local proxy is not changed here, whereas the GuardedObject overload writes only
            // the proxy.
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            var secondValue = new Value(bState);
            var asRid = new Rid(3);
            var csFlags = new Aid(3635);
            int nFeedbackId = -1;
            byte nChangeOperation = (byte)ChangeOperation.OnlineTree;
            var err = clientSession.SetVariableRemote(asRid, csFlags, secondValue, nChangeOperation, ref nFeedbackId);
            secondValue.Dispose();

            return err;
        }

        /// <summary>
        /// Sets the ES_ChangeCounter of the project.
        /// Needed for PgES-Changes detection
        /// </summary>
        /// <param name="plcProgramContainer">plcProgramContainer - GuardedObject in requested OMSP+ tree.</param>
        /// <param name="bState">OFF/ON value sets in the flag "NOT_ES_CONSISTENT" (bit 15 in attribute 3635).</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error SetESConsistent(ref GuardedObject plcProgramContainer, bool bState)
        {
            // Writes only the local proxy object through SetSyncVariable. No session check is
            // done, and plcProgramContainer must not be null.
            var secondValue = new Value(bState);
            var csFlags = new Aid(3635);
            var err = plcProgramContainer.ObjectGuarded.SetSyncVariable(csFlags, secondValue);
            secondValue.Dispose();

            return err;
        }

        /// <summary>
        /// Gets the ES_ChangeCounter of the project.
        /// Needed for AS-Changes detection
        /// </summary>
        /// <param name="clientSession">OMSP client session.</param>
        /// <returns>Returns TRUE if the ES has checked the object structure after attach, signals (if FALSE) that ES_ChangeCounter used for AS-Changes detection could be a random start value</returns>
        public static bool GetESConsistent(ClientSession clientSession)
        {
            // Returns false for an unusable session, a failed remote read or a failed bool
            // conversion. A false result therefore does not distinguish "not consistent" from
            // "unreadable".
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return false;
            }

            var asChangeCounter = new Value();
            var asRid = new Rid(3);
            var csFlags = new Aid(3635);
            int nFeedbackId = -1;

            var err = clientSession.GetVariableRemote(asRid, csFlags, ref asChangeCounter, ref nFeedbackId);

            var aBool = false;
            if (err.Succeeded)
            {
                err = asChangeCounter.GetValue(ref aBool);
                if (err.Failed)
                {
                    return false;
                }
            }
            asChangeCounter.Dispose();

            return aBool;
        }

        /// <summary>
        /// Get a change counter Remote.
        /// </summary>
        /// <param name="clientSession">The OMSPlus client session</param>
        /// <param name="counterAid">The counter attribute.</param>
        /// <returns>Returns the value of the change counter or 0, if the access fails</returns>
        public static ulong GetChangeCounterRemote(ClientSession clientSession, uint counterAid)
        {
            // Reads the counter attribute given by the caller from object 56 remotely. Any failure
            // to reach the session or read the attribute yields 0, so a real counter value of 0
            // looks the same as a failure.
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return 0;
            }

            var asChangeCounter = new Value();
            var asRid = new Rid(56);
            var csAid = new Aid(counterAid);
            int nFeedbackId = -1;

            var err = clientSession.GetVariableRemote(asRid, csAid, ref asChangeCounter, ref nFeedbackId);
            ulong ulTmp = 0;
            if (err.Succeeded)
            {
                err = asChangeCounter.GetValue(ref ulTmp);
                asChangeCounter.Dispose();

                return ulTmp;
            }

            asChangeCounter.Dispose();
            return 0;
        }

        /// <summary>
        /// Sets the change counter Local.
        /// </summary>
        /// <param name="plcProgramChange">plcProgramChange - GuardedObject in requested OMSP+ tree.</param>
        /// <param name="changeCounterValue">the new value of the change counter.</param>
        /// <param name="changeCounterAid">An AID of the change counter attribute in the OMS+ object to write.</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error SetChangeCounterValueToProxyObject(ref GuardedObject plcProgramChange, ulong changeCounterValue, Aid changeCounterAid)
        {
            // Only the guarded object is checked. The counter is written to the local proxy object
            // only, not remotely.
            if (plcProgramChange == null)
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            using (var value = new Value(changeCounterValue))
            {
                return plcProgramChange.ObjectGuarded.SetSyncVariable(changeCounterAid, value);
            }
        }

        /// <summary>
        /// Gets the ES version of the project.
        /// </summary>
        /// <param name="asRoot">:ProgUnit of a Project where we search the version of the ES</param>
        /// <param name="version">Array, where the version will be written in</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error GetESVersion(GuardedObject asRoot, ref byte[] version)
        {
            // Copies the ES version bytes into the caller's pre-sized array, one element at a
            // time. The count is the smaller of version.Length and the stored element count. For
            // example, a 4-byte array with 3 stored elements fills version[0..2] and leaves
            // version[3] unchanged.
            var err = new Error();

            var aesVersion = new Aid(2459);
            using (var es_Version = new Value())
            {
                err = asRoot.ObjectGuarded.GetVariable(aesVersion, es_Version);
                var numBytesRequested = (uint)(version.Length > es_Version.ElementCount ? (int)es_Version.ElementCount : version.Length);

                Value ver = null;
                for (uint i = 0; i < numBytesRequested; i++)
                {
                    // A failed element read returns at once, and the bytes copied before it stay
                    // in version.
                    err = es_Version.GetValue(i, ref ver);

                    using (ver)
                    {
                        if (err.Failed)
                        {
                            return err;
                        }
                        err = ver.GetValue(ref version[i]);
                    }
                }
            }

            // err holds the last element conversion result, or the GetVariable result when no
            // element was copied.
            return err;
        }

        /// <summary>
        /// same as GetESVersion() but read from the local proxy when available
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static Error GetESVersion(ClientSession clientSession, ref byte[] version)
        {
            // Tries the local proxy first and reads remotely only when the three-argument overload
            // falls back to it.
            return GetESVersion(clientSession, false, ref version);
        }

        /// <summary>
        /// same as GetESVersion() but with additional getFromRemote option (=TRUE) when required
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="getFromRemote"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static Error GetESVersion(ClientSession clientSession, bool getFromRemote, ref byte[] version)
        {
            // Reads attribute 2459 of object 1, either from the local proxy or remotely, then
            // copies the elements into the caller's array.
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            var progUnitRid = new Rid(1);
            var aesVersion = new Aid(2459);
            var esVersionVal = new Value();

            var err = new Error();
            if (!getFromRemote)
            {
                Object aoPgm = new Object();
                err = clientSession.ProxyObjectRoot.GetObjectFromID(progUnitRid.RID, ref aoPgm);
                // Falls back to a remote read only when the object is missing from the proxy tree
                // (OMS_NOT_FOUND) or the value is not available locally (OMS_VALUE_NOT_AVAILABLE).
                // Any other local error is kept, and no remote read is made.
                getFromRemote = err.Code == ErrorCode.OMS_NOT_FOUND;

                if (err.Succeeded)
                {
                    err = aoPgm.GetVariable(aesVersion, esVersionVal);
                    getFromRemote = err.Code == ErrorCode.OMS_VALUE_NOT_AVAILABLE;
                }
            }

            if (getFromRemote)
            {
                int nFeedbackId = -1;
                err = clientSession.GetVariableRemote(progUnitRid, aesVersion, ref esVersionVal, ref nFeedbackId);
            }

            using (esVersionVal)
            {
                Value verVal = null;

                // Unlike the GuardedObject overload, this loop runs over the full array length,
                // and the first failed element read returns its error.
                for (uint i = 0; i < version.Length; i++)
                {
                    err = esVersionVal.GetValue(i, ref verVal);

                    using (verVal)
                    {
                        if (err.Failed)
                        {
                            return err;
                        }

                        err = verVal.GetValue(ref version[i]);
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Sets the Culture_Info attribute of the project.
        /// </summary>
        /// <param name="plcProgramContainer">plcProgramContainer - GuardedObject in requested OMSP+ tree.</param>
        /// <param name="clientSession">The current OMSP+ Client Session.</param>
        /// <param name="culture">Contains the culture (LCID) for the project</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error SetCulture(ref GuardedObject plcProgramContainer, ClientSession clientSession, ushort culture)
        {
            // Writes the culture first to the local proxy object, then remotely to object 3 with
            // the OnlineTree operation. A local failure returns before the remote write is tried.
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            var cultureVal = new Value(culture);

            var pou = new Rid(3);
            var cultureInfoAid = new Aid(4271);
            int nFeedbackId = -1;
            byte nChangeOperation = (byte)ChangeOperation.OnlineTree;
            var err = new Error();
            err = plcProgramContainer.ObjectGuarded.SetSyncVariable(cultureInfoAid, cultureVal);
            if (err.Failed)
            {
                return err;
            }
           

            err = clientSession.SetVariableRemote(pou, cultureInfoAid, cultureVal, nChangeOperation, ref nFeedbackId);

            cultureVal.Dispose();
            return err;
        }

        /// <summary>
        /// Sets the DBnumberDynRange attribute of the project.
        /// This function sets the min and max value of the DBnumberDynRange attribute
        /// </summary>
        /// <param name="plcProgramContainer">plcProgramContainer - GuardedObject in requested OMSP+ tree.</param>
        /// <param name="clientSession">The current OMSP+ Client Session.</param>
        /// <param name="mddPlusEdit">Contains the range to set</param>
        /// <returns>Error code, that has occurred.</returns>
        public static Error SetDBnumberDynRange(ref GuardedObject plcProgramContainer, ClientSession clientSession, IMDDPlusServiceEdit mddPlusEdit)
        {
            if ((clientSession == null)
                || (clientSession.ObjectState == ObjectStateType.OST_PERM)
                || (clientSession.ProxyObjectRoot == null))
            {
                return new Error(ErrorCode.OMS_INVALID_OBJECT);
            }

            // With a null mddPlusEdit, the call writes nothing and returns an Error whose
            // CompleteCode is set to -3.
            Error error = new Error();

            if (mddPlusEdit == null)
            {
                error.CompleteCode = -3;
                return error;
            }

            var newDynRangeMin = new Value();
            var newDynRange = new Value();
            var pou = new Rid(3);
            var dBnumberDynRangeAid = new Aid(4543);
            int nFeedbackId = -1;

            byte nChangeOperation = (byte)ChangeOperation.OnlineTree;

            // The attribute is a two-element Word array holding the range as [min, max]. For
            // example, a range of 100 to 200 is sent as {100, 200}.
            var tempValue = new ValueType(ScalarValueType.SVT_Word, ArrayValueType.Array);
            error = newDynRange.SetEmptyArrayValue(tempValue, 2);
            if (error.Failed)
            {
                newDynRangeMin.Dispose();
                newDynRange.Dispose();
                return error;
            }

            // newDynRangeMin serves as a scratch element: it carries the minimum into slot 0 and
            // is then overwritten with the maximum for slot 1.
            error = newDynRangeMin.SetValue((ushort)mddPlusEdit.DBnumberDynRange.MinValue);
            if (error.Failed)
            {
                newDynRangeMin.Dispose();
                newDynRange.Dispose();
                return error;
            }
            error = newDynRange.SetValue(0, newDynRangeMin);
            if (error.Failed)
            {
                newDynRangeMin.Dispose();
                newDynRange.Dispose();
                return error;
            }

            error = newDynRangeMin.SetValue((ushort)mddPlusEdit.DBnumberDynRange.MaxValue);
            if (error.Failed)
            {
                newDynRangeMin.Dispose();
                newDynRange.Dispose();
                return error;
            }
            error = newDynRange.SetValue(1, newDynRangeMin);
            if (error.Failed)
            {
                newDynRangeMin.Dispose();
                newDynRange.Dispose();
                return error;
            }
            // The local proxy write happens first. Only when it succeeds is the same array sent
            // remotely to object 3 with the OnlineTree operation.
            error = plcProgramContainer.ObjectGuarded.SetSyncVariable(dBnumberDynRangeAid, newDynRange);
            if (error.Failed)
            {
                return error;
            }

            error = clientSession.SetVariableRemote(pou, dBnumberDynRangeAid, newDynRange, nChangeOperation, ref nFeedbackId);

            newDynRangeMin.Dispose();
            newDynRange.Dispose();
            return error;
        }

        /// <summary>
        /// Gets an attribute from a substructure.
        /// </summary>
        /// <param name="omsPlusObject">The object.</param>
        /// <param name="structureID">The id of the attribute substructure.</param>
        /// <param name="attributeID">The id of the attribute inside of the attribute substructure we want to get the value of.</param>
        /// <param name="attributeValue">The objects in which we want to save the data.</param>
        public static bool GetVariableFromStructuredBlob(Object omsPlusObject, uint structureID, uint attributeID, Value attributeValue)
        {
            // Reads one member of a structured attribute by the two-level path {structureID,
            // attributeID} into the caller's Value, which is not disposed here. The returned bool
            // only says whether the read succeeded.
            var err = new Error();

            var pus_S7format_AS = new uint[]
            {
                structureID,
                attributeID
            };
            err = omsPlusObject.GetVariableSubrange(pus_S7format_AS, attributeValue);

            return err.Succeeded;
        }
        #endregion

        /// <summary>
        /// Remote call to get the serial number of a modul for identifcation purposes (OMS-SPlus Api)
        /// </summary>
        /// <param name="clientSession">Client Session to read the serial number from</param>
        /// <param name="target">"SD" reads the SD object, any other value reads the NoSD object</param>
        /// <returns></returns>
        public static string GetSerialNumberRemote(ClientSession clientSession, string target)
        {
            // Returns an empty string for an unusable session or a failed read. Target "SD" reads
            // object 51 and any other value reads object 49, both through attribute 3753.
            if ( clientSession == null || clientSession.ObjectState == ObjectStateType.OST_PERM || clientSession.ProxyObjectRoot == null)
            {
                return "";
            }

            // Starts as a 60-byte buffer, but GetValue receives it by ref and may replace it,
            // which is why its length is checked again below.
            var data = new byte[60];
            var serNumber = new Value();
            int feedbackId = -1;

            Error err = new Error();

            if (target == "SD")
            {
                err = clientSession.GetVariableRemote(new Rid(51), new Aid(3753), ref serNumber, ref feedbackId);

                if (err.Succeeded)
                {
                    err = serNumber.GetValue(ref data);
                }
            }
            else
            {
                err = clientSession.GetVariableRemote(new Rid(49),
                    new Aid(3753), ref serNumber, ref feedbackId);
                if (err.Succeeded)
                {
                    err = serNumber.GetValue(ref data);
                }
            }

            if (err.Failed)
            {
                serNumber.Dispose();
                return "";
            }

            string retStr;
            if (data.Length < 44) // AS_OFFSET (28) + 16 == 44 (16 -> length of serial number)
            {
                // A buffer that is too short yields sixteen '0' characters instead of an empty
                // string, so callers can tell it apart from a failed read.
                retStr = "0000000000000000";
            }
            else
            {
                // The 16 bytes at offset 28 are decoded as ASCII; in a 60-byte buffer these are
                // bytes 28 to 43.
                retStr = System.Text.Encoding.ASCII.GetString(data, 28, 16);
            }

            serNumber.Dispose();
            return retStr;
        }

        /// <summary>
        /// returns sparse array data for non zero values.
        /// </summary>
        /// <param name="refData"></param>
        /// <returns></returns>
        public static long SparseArrayGetSize(Value refData)
        {
            return OmsPlusBlockUtilities2.SparseArrayGetSize(refData);
        }

        /// <summary>
        /// Maps names to actions that parse a string and add the result to a shared container. Add
        /// returns this so that registrations can be chained. Registering the same name twice
        /// throws from Dictionary.Add.
        /// </summary>
        private sealed class XmlElementConsumer
        {
            /// <summary>
            /// Target dictionary shared by every registered action; each parsed value is added
            /// under the name it was registered with.
            /// </summary>
            private readonly IDictionary<string, object> m_Container;
            private readonly IDictionary<string, Action<string>> m_XmlElementConsumer = new Dictionary<string, Action<string>>(); 
            public XmlElementConsumer(IDictionary<string, object> container)
            {
                m_Container = container;
            }

            /// <summary>
            /// Wraps parseFunc in a closure over name. A value that fails to parse is dropped
            /// without touching the container.
            /// </summary>
            public XmlElementConsumer Add<TParserOutput>(string name, TryParseAction<string, TParserOutput> parseFunc)
            {
                m_XmlElementConsumer.Add(name, delegate(string elValue) {
                    TParserOutput ret;
                    if (!parseFunc(elValue, out ret))
                        return;
                    m_Container.Add(name, ret);
                });
                return this;
            }

            /// <summary>
            /// Matches the signature of the standard TryParse methods, so int.TryParse,
            /// ulong.TryParse and DateTimeTryParse can be passed directly.
            /// </summary>
            public delegate bool TryParseAction<in TIn, TOut>(TIn strValue, out TOut value);

            /// <summary>
            /// Returns false for a name with no registered parser, which the caller uses to skip
            /// unknown attributes.
            /// </summary>
            public bool TryGetConsumer(string element, out Action<string> consumerAction)
            {
                return m_XmlElementConsumer.TryGetValue(element, out consumerAction);
            }
        }
    }
}
