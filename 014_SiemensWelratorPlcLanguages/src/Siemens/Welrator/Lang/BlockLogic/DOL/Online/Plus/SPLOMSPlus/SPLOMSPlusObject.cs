using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.Lang.BlockLogicInterfaces;
using Siemens.Welrator.Lang.Extensions;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DAC.Omsp.IfrHash;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate;
using Siemens.Welrator.Lang.Loader.AsomWriter.DACPrivate.IfrHash;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.SPLPlatformToolbox.Extensions;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.SPLOMSPlus
{
    /// <summary>
    /// Provides AsData functionality for OMS+
    /// </summary>
    internal partial class SPLOMSPlusObject : IAsDataMapper, IDisposable
    {
        #region fields

        /// <summary>
        /// The wrapped store object. It is null after Dispose, and most members dereference it
        /// without a null check.
        /// </summary>
        private Siemens.Automation.OMSPlus.Managed.Object m_asObject;
        private bool disposedValue = false;  //To detect redundant calls
        /// <summary>
        /// When false, Dispose only drops the reference and leaves the store object for its owner
        /// to dispose.
        /// </summary>
        private bool m_ObjectShallBeDisposed = true;

        private const uint CompileUnitInlinedClassRid = 2541;
        private const uint InlinedSfcObjectClassRid = 2592;
        private const uint BlockInlinedClassRid = 2538;
        private const uint DataInterfaceInlinedClassRid = 2547;

        private const uint InitialValueBlobStructId = 1533;
        private const uint PhysicalRidBlobAttribute = 1;
        private const uint ClassicValuesBlobAttribute = 3;
        private const uint RetainValuesBlobAttribute = 4;
        private const uint VolatileValuesBlobAttribute = 5;
        private const uint ModificationTimeBlobAttribute = 6;
        private const uint OverloadingBinaryBlobAttribute = 2548;

        #endregion

        private delegate Error GetValueDelegate<T>(Value omsValue, ref T innerValue);

        private SPLOMSPlusObject() { }

        #region Properties

        /// <summary>
        /// Gets or sets the name of the SPLOMSPlusObject.
        /// </summary>
        /// <value>
        /// The name of the OMS+ object.
        /// </value>
        public string Name
        {
            // The getter tolerates a disposed wrapper and returns null. The setter throws in that
            // case.
            get { return m_asObject?.Name; }
            set { m_asObject.Name = value; }
        }

        /// <summary>
        /// Gets the OMS+ Rid of the SPLOMSPlusObject.
        /// </summary>
        /// <value>
        /// The OMS+ Rid.
        /// </value>
        public Siemens.Automation.OMSPlus.Managed.Rid RID => m_asObject?.RID ?? default;

        /// <summary>
        /// Gets the class Rid of the SPLOMSPlusObject.
        /// </summary>
        public Siemens.Automation.OMSPlus.Managed.Rid ClassRID => m_asObject?.ClassObject?.RID ?? default;

        /// <summary>
        /// Gets the state of the SPLOMSPlusObject.
        /// </summary>
        /// <value>
        /// The OMS+ object state.
        /// </value>
        public Siemens.Automation.OMSPlus.Managed.ObjectStateType ObjectState => m_asObject.ObjectState;
        #endregion
        public Siemens.Automation.OMSPlus.Managed.Object AsObject
        {
            get { return m_asObject; }
        }
        public static Siemens.Automation.OMSPlus.Managed.Error Create(IRidService ridService, ProxyRoot proxyObjectRoot, ICoreObject blockCoreObject, out IAsDataMapper splOMSPlusObject, bool objectShallBeDisposed = true)
        {
            // The flag is set before the lookup, so it also applies if GetObjectFromID fails. The
            // out instance is returned even on error and may then hold a null object.
            SPLOMSPlusObject instance = new SPLOMSPlusObject { m_ObjectShallBeDisposed = objectShallBeDisposed };
            
            // The cast to uint assumes the block rid fits in 32 bits.
            var blockRid = (uint)ridService.GetBlockRid(blockCoreObject);
            Error error = proxyObjectRoot.GetObjectFromID(blockRid, ref instance.m_asObject);

            splOMSPlusObject = instance;
            return error;
        }

        /// <summary>
        /// Wraps a caller-provided object without a lookup. With objectShallBeDisposed set to
        /// false, the caller keeps ownership.
        /// </summary>
        public static IAsDataMapper Create(ref Siemens.Automation.OMSPlus.Managed.Object asObject, bool objectShallBeDisposed = true) 
        {
            return new SPLOMSPlusObject() { m_asObject = asObject, m_ObjectShallBeDisposed = objectShallBeDisposed };
        }

        #region methods

        /// <summary>
        /// Idempotent: a second call does nothing. The reference is cleared even when the object is
        /// not owned, so this wrapper can't reach it afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (m_ObjectShallBeDisposed)
                    {
                        // dispose managed state (managed objects).
                        m_asObject?.Dispose();
                    }

                    m_asObject = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Gets a flag from OMS+.
        /// </summary>
        /// <param name="flagsObject">Identifies the flag to get.</param>
        /// <param name="value">Receives the flag value.</param>
        /// <returns>An error, if getting the flag did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetFlag(FlagsObject flagsObject, out bool value)
        {
            // The value stays false when GetFlag fails.
            value = false;
            return m_asObject.GetFlag((uint)flagsObject, ref value);
        }

        /// <summary>
        /// Calculate the serialized size of the object (without its embedded subobjects).
        /// This is not a lightweight operation.
        /// </summary>
        /// <param name="size">Receives the serialized size.</param>
        /// <param name="format">The storage type.</param>
        /// <param name="flags">How the referenced object should be serialized.</param>
        /// <returns>An error, if calculating the size did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error CalculateLoadMemorySize(out uint size, StorageFormat format, StorageWriteFlags flags)
        {
            return m_asObject.CalculateLoadMemorySize(out size, format, flags);
        }

        /// <summary>
        /// Gets a link attribute of the object.
        /// </summary>
        /// <param name="aid">The link attribute ID.</param>
        /// <param name="value">The target as <see cref="Value"/>.</param>
        /// <returns>An error, if getting the link did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetLink(Siemens.Automation.OMSPlus.Managed.Aid aid, Value value)
        {
            return m_asObject.GetLink(aid, value);
        }

        /// <summary>
        /// Gets a list of incomplete links of the SPLOMSPlusObject.
        /// </summary>
        /// <value>
        /// The list of incomplete links as <see cref="IncompleteLink"/>[].
        /// </value>
        public IncompleteLink[] GetIncompleteLinks()
        {
            return m_asObject.GetIncompleteLinks();
        }

        /// <summary>
        /// Gets the attribute hash of the block interface.
        /// </summary>
        /// <returns>The hash as byte[].</returns>
        public byte[] GetBlockAttributesHash()
        {
            var reader = CreateReader();
            if (reader is null)
            {
                return Array.Empty<byte>();
            }

            var calculator = new IfrHashCalculator();
            return calculator.Calculate(reader);
        }

        /// <summary>
        /// Create a DataInterfaceReader for the current object
        /// </summary>
        /// <returns>A DataInterfaceReader based on the class of the object; null, if no reader could be created</returns>
        private IDataInterfaceReader CreateReader()
        {
            // The order matters if a class derives from more than one of these classes, because
            // the first match wins. Returns null for any other class.
            IDataInterfaceReader reader = null;
            if (IsClass(CompileUnitInlinedClassRid))
            {
                reader = new ControllerAreaReader(this);
            }
            else if (IsClass(InlinedSfcObjectClassRid))
            {
                reader = new FunctionalObjectReader(this);
            }
            else if (IsClass(BlockInlinedClassRid))
            {
                reader = new BlockReader(this);
            }
            else if (IsClass(DataInterfaceInlinedClassRid))
            {
                reader = new DataInterfaceReader(this);
            }

            return reader;
        }

        /// <summary>
        /// Checks, whether the class of the object is or is derived from the given class.
        /// </summary>
        /// <param name="classRID">Class RID to check for</param>
        /// <returns>true, if the object class is or is derived from the given class</returns>
        public bool IsClass(uint classRID)
        {
            // Also counts derived classes. Returns false when the object or its class object is
            // missing.
            return m_asObject?.ClassObject?.IsClass(classRID) ?? false;
        }

        /// <summary>
        /// Gets a scalar value out of the given address of the object.
        /// </summary>
        /// <param name="addressList">The address of the value.</param>
        /// <param name="value">The value as <see cref="Value"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetVariableSubrange(uint[] addressList, Value value)
        {
            return m_asObject.GetVariableSubrange(addressList, value);
        }

        /// <summary>
        /// Unlike the typed overloads, the returned Value is not disposed here. The caller owns it
        /// even when the read failed.
        /// </summary>
        public Siemens.Automation.OMSPlus.Managed.Error GetAttribute(uint[] aid, out Value val)
        {
            Value tempVal = new Value();
            Error result = m_asObject.GetVariableSubrange(aid, tempVal);
            val = tempVal;
            return result;
        }

        /// <summary>
        /// Gets an ulong value of the given address of the object.
        /// </summary>
        /// <param name="aid">Address to the value.</param>
        /// <param name="val">The value as ulong.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetAttribute(uint[] aid, out ulong val)
        {
            val = 0;

            using var tempVal = new Value();
            var res = m_asObject.GetVariableSubrange(aid, tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Gets a string value of the given address of the object.
        /// </summary>
        /// <param name="aid">Address to the value.</param>
        /// <param name="val">The value as string.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetAttribute(uint[] aid, out string val)
        {
            val = null;

            using var tempVal = new Value();
            var res = m_asObject.GetVariableSubrange(aid, tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Gets a byte array of the given address of the object.
        /// </summary>
        /// <param name="aid">The address of the value.</param>
        /// <param name="val">The value as byte array.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetAttribute(uint[] aid, out byte[] val)
        {
            val = null;

            using var tempVal = new Value();
            var res = m_asObject.GetVariableSubrange(aid, tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Gets a Bitset16 of the given address of the object.
        /// </summary>
        /// <param name="aid">Address to the value.</param>
        /// <param name="val">The value as Bitset16</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Siemens.Automation.OMSPlus.Managed.Error GetAttribute(uint[] aid, out Siemens.Automation.OMSPlus.Managed.Bitset16 val)
        {
            val = default;

            using var tempVal = new Value();
            var res = m_asObject.GetVariableSubrange(aid, tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Reads a value by attribute path. Only ushort, byte[] and Bitset16 are supported, and any
        /// other T gives INVALID_ARGUMENT with default(T). If the path read works but the
        /// conversion fails, the error is returned together with whatever value the conversion
        /// left.
        /// </summary>
        public (IDataAccessResult result, T value) TryGetData<T>(uint[] dataIds)
        {
            var tType = typeof(T);
            if (tType == typeof(ushort))
            {
                using var omsValue = new Value();
                var error = GetVariableSubrange(dataIds, omsValue);
                if (error.Failed)
                {
                    return (DataAccessResult.FromOmspError(error), default);
                }

                ushort result = 0;
                error = omsValue.GetValue(ref result);

                return (DataAccessResult.FromOmspError(error), (T)(object)result);
            }
            if (tType == typeof(byte[]))
            {
                using var omsValue = new Value();
                var error = GetVariableSubrange(dataIds, omsValue);
                if (error.Failed)
                {
                    return (DataAccessResult.FromOmspError(error), default);
                }

                byte[] result = null;
                error = omsValue.GetValue(ref result);

                return (DataAccessResult.FromOmspError(error), (T)(object)result);
            }
            if (tType == typeof(Siemens.Automation.OMSPlus.Managed.Bitset16))
            {
                using var omsValue = new Value();
                var error = GetVariableSubrange(dataIds, omsValue);
                if (error.Failed)
                {
                    return (DataAccessResult.FromOmspError(error), default);
                }

                Siemens.Automation.OMSPlus.Managed.Bitset16 result = default;
                error = omsValue.GetValue(ref result);

                return (DataAccessResult.FromOmspError(error), (T)(object)result);
            }

            return (DataAccessResult.FromOmspErrorCode(Siemens.Automation.OMSPlus.Managed.ErrorCode.INVALID_ARGUMENT), default);
        }

        /// <summary>
        /// Reads a top-level attribute by a single ID and maps the type through T. An unsupported T
        /// gives INVALID_ARGUMENT with default(T). On a failed read the value is the getter's
        /// initial default, for example an empty byte[] or an empty dictionary, and not always
        /// default(T).
        /// </summary>
        public (IDataAccessResult result, T value) TryGetData<T>(uint dataId)
        {
            Error error;
            var value = default(T);
            var tType = typeof(T);
            if (tType == typeof(byte[]))
            {
                error = GetAttributeByteArray(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(IReadOnlyDictionary<uint, string>))
            {
                error = GetAttributeDictionaryWithUintAndString(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(IReadOnlyDictionary<uint, byte[]>))
            {
                error = GetAttributeDictionaryWithUintAndByteArray(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(uint))
            {
                error = GetAttributeUInt32(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(int))
            {
                error = GetAttributeInt(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(ushort))
            {
                error = GetAttributeUInt16(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(bool))
            {
                error = GetAttributeBool(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(byte))
            {
                error = GetAttributeByte(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(Siemens.Automation.OMSPlus.Managed.Timespan))
            {
                error = GetAttributeTimespan(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(Siemens.Automation.OMSPlus.Managed.Timestamp))
            {
                error = GetAttributeTimestamp(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(DateTime))
            {
                error = GetAttributeDateTime(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(Siemens.Automation.OMSPlus.Managed.Rid))
            {
                error = GetAttributeRid(dataId, out var result);
                value = (T)(object)result;
            }
            else if (tType == typeof(Siemens.Automation.OMSPlus.Managed.Bitset16))
            {
                error = GetAttributeBitset16(dataId, out var result);
                value = (T)(object)result;
            }
            else 
            {
                error = new (ErrorCode.INVALID_ARGUMENT);
            }
            return (DataAccessResult.FromOmspError(error), value);
        }

        /// <summary>
        /// On a read failure the out dictionary is empty, not null.
        /// </summary>
        private Error GetAttributeDictionaryWithUintAndString(uint aid, out IReadOnlyDictionary<uint, string> dictionary)
        {
            using var omsValue = new Value();
            var error = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (error.Failed)
            {
                dictionary = new Dictionary<uint, string>();
                return error;
            }

            return SparseArrayToDictionary(omsValue, (Value v, ref string str) => v.GetValue(ref str), out dictionary);
        }

        private Error GetAttributeDictionaryWithUintAndByteArray(uint aid, out IReadOnlyDictionary<uint, byte[]> dictionary)
        {
            using var omsValue = new Value();
            var error = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (error.Failed)
            {
                dictionary = new Dictionary<uint, byte[]>();
                return error;
            }

            return SparseArrayToDictionary(omsValue, (Value v, ref byte[] str) => v.GetValue(ref str), out dictionary);
        }

        /// <summary>
        /// Turns a sparse array into a dictionary keyed by element index, for example elements at 3
        /// and 7 give keys {3, 7}. On any element error the out parameter is an empty dictionary,
        /// never a partial one. Iterator keys are assumed to be unique, because Add throws on a
        /// duplicate key.
        /// </summary>
        private static Error SparseArrayToDictionary<T>(Value value, GetValueDelegate<T> getValue, out IReadOnlyDictionary<uint, T> dictionary)
        {
            var resultDictionary = new Dictionary<uint, T>();
            foreach (var indexInnerValueTupel in EnumerateSparseArray(value, getValue))
            {
                if (indexInnerValueTupel.error.Failed)
                {
                    dictionary = new Dictionary<uint, T>();
                    return indexInnerValueTupel.error;
                }

                resultDictionary.Add(indexInnerValueTupel.indexInnerValuePair.Key,
                                     indexInnerValueTupel.indexInnerValuePair.Value);
            }

            dictionary = resultDictionary;
            // default(Error) is returned as the success result.
            return default;
        }

        /// <summary>
        /// Lazily walks a sparse array and yields one (error, key/value) tuple per present element.
        /// On a failure it yields a single tuple with that error and a default pair, then stops.
        /// Callers must check the error before using the pair.
        /// </summary>
        private static IEnumerable<(Error error, KeyValuePair<uint, T> indexInnerValuePair)>
            EnumerateSparseArray<T>(Value value, GetValueDelegate<T> getValue)
        {
            using (var iterator = new Siemens.Automation.OMSPlus.Managed.ArrayValueIterator())
            {
                var iteratorError = iterator.SetIteratingValue(value);
                if (iteratorError.Failed)
                {
                    yield return (iteratorError, default);
                    yield break;
                }

                // The iterator visits only the keys that are present, so gaps in the sparse index
                // are skipped and not returned as defaults.
                while (!iterator.Done())
                {
                    // The inner value is created by value.GetValue and disposed in the finally
                    // block. Because of the try/finally around the yield, it is disposed even if
                    // the caller stops enumerating early.
                    Siemens.Automation.OMSPlus.Managed.Value omsValueInner = null;
                    try
                    {
                        uint elementKey = iterator.ElementKey;
                        var elementError = value.GetValue(elementKey, ref omsValueInner);
                        if (elementError.Failed)
                        {
                            yield return (elementError, default);
                            yield break;
                        }

                        var innerValue = default(T);
                        var innerError = getValue(omsValueInner, ref innerValue);
                        if (innerError.Failed)
                        {
                            yield return (innerError, default);
                            yield break;
                        }

                        // innerError is the success result here, so consumers see Failed == false
                        // together with a real pair.
                        yield return (innerError, new(elementKey, innerValue));
                    }
                    finally
                    {
                        omsValueInner?.Dispose();
                    }
                    // The iterator advances only after the finally block has disposed the current
                    // element's inner value.
                    iterator.Next();
                }
            }
        }

        /// <summary>
        /// Gets a value of the given attribute from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as <see cref="Value"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        public Error GetAttribute(uint aid, out Value val)
        {
            // The caller owns and must dispose the returned Value, even on error.
            Value omsValue = new Value();
            Error result = m_asObject.GetVariable(new Aid(aid), omsValue);
            val = omsValue;
            return result;
        }

        /// <summary>
        /// Gets a <see cref="Bitset16"/> from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as <see cref="Bitset16"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        private Error GetAttributeBitset16(uint aid, out Bitset16 val)
        {
            val = default;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        private Error GetAttributeTimespan(uint aid, out Timespan val)
        {
            val = default;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        private Error GetAttributeRid(uint aid, out Rid val)
        {
            val = default;

            using var omsValue = new Value();
            Error result = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (result.Failed)
            {
                return result;
            }

            result = omsValue.GetValue(ref val);
            return result;
        }

        /// <summary>
        /// PLC time is read as a ulong and converted to engineering-system time. The conversion
        /// runs even if GetValue failed, in which case it converts 0.
        /// </summary>
        private Error GetAttributeDateTime(uint aid, out DateTime val)
        {
            val = default;
            using var omsValue = new Value();
            var error = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (error.Failed)
            {
                return error;
            }

            ulong omsDateTime = 0;
            error = omsValue.GetValue(ref omsDateTime);
            val = Siemens.Welrator.Lang.Platform.DOLExternal.Extensions.DateTimeExtensions.ConvertPLCToESTime(omsDateTime);
            return error;
        }


        private Error GetAttributeByte(uint aid, out byte val)
        {
            val = 0;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        private Error GetAttributeInt(uint aid, out int val)
        {
            val = 0;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        private Error GetAttributeBool(uint aid, out bool val)
        {
            val = false;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Gets a <see cref="ushort"/> from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as <see cref="ushort"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        private Error GetAttributeUInt16(uint aid, out ushort val)
        {
            val = 0;

            using var tempVal = new Value();
            var res = m_asObject.GetVariable(new Aid(aid), tempVal);
            if (res.Failed)
            {
                return res;
            }

            res = tempVal.GetValue(ref val);
            return res;
        }

        /// <summary>
        /// Gets a <see cref="uint"/> from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as <see cref="uint"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        private Error GetAttributeUInt32(uint aid, out uint val)
        {
            val = 0;

            using var omsValue = new Value();
            Error result = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (result.Failed)
            {
                return result;
            }

            result = omsValue.GetValue(ref val);
            return result;
        }

        /// <summary>
        /// Gets a <see cref="Siemens.Automation.OMSPlus.Managed.Timestamp"/> from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as <see cref="Siemens.Automation.OMSPlus.Managed.Timestamp"/>.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        private Error GetAttributeTimestamp(uint aid, out Siemens.Automation.OMSPlus.Managed.Timestamp val)
        {
            val = default;

            using var omsValue = new Value();
            Error result = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (result.Failed)
            {
                return result;
            }

            result = omsValue.GetValue(ref val);
            return result;
        }

        /// <summary>
        /// Gets a byte array from the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value as byte array.</param>
        /// <returns>An error, if getting the value did not succeed.</returns>
        private Error GetAttributeByteArray(uint aid, out byte[] val)
        {
            // Starts as an empty array, not null, so a failed read still gives callers a non-null
            // buffer.
            val = new byte[0];

            using var omsValue = new Value();
            Error result = m_asObject.GetVariable(new Aid(aid), omsValue);
            if (result.Failed)
            {
                return result;
            }

            result = omsValue.GetValue(ref val);
            return result;
        }

        /// <inheritdoc/>
        public IDataAccessResult SetFlag(uint flagsObject, bool value)
        {
            var error = m_asObject.SetFlag(flagsObject, value);
            return DataAccessResult.FromOmspError(error);
        }

        /// <inheritdoc/>
        public IDataAccessResult AddIncompleteLinks(uint aid, uint rid)
        {
            // Adds one incomplete link that has a single target rid.
            var links = new[] {
                new IncompleteLink 
                {
                    AIDLink = new Aid(aid), 
                    RIDList = new [] { new RidNS(rid)}
                }
            };
            var error = m_asObject.AddIncompleteLinks(links);
            return DataAccessResult.FromOmspError(error);
        }

        /// <summary>
        /// Single-attribute overload. Passing a size of 0 makes the array exactly val.Length long.
        /// </summary>
        public IDataAccessResult SetFixedArrayAttribute(uint aid, sbyte scalarValueType, byte[] val)
        {
            return SetFixedArrayAttribute(new uint[] { aid }, scalarValueType, val, 0);
        }

        /// <summary>
        /// Writes a byte buffer as a fixed-size simple array of the given scalar type. A size of 0
        /// means the array is sized to val.Length. If size is larger than val.Length, only the
        /// first val.Length slots are set and the rest stay empty. If size is smaller than
        /// val.Length, writing the later elements is up to SetValue and may fail.
        /// </summary>
        public IDataAccessResult SetFixedArrayAttribute(uint[] aids, sbyte scalarValueType, byte[] val, uint size)
        {
            using var omsValue = new Value();
            // One inner scalar is reused for every element. Each omsValue.SetValue(i, inner) call
            // is expected to take the current content before the next iteration overwrites it.
            using var omsValueInner = new Value();
            if (size == 0)
            {
                size = (uint) val.Length;
            }
            // The inner scalar gets its type before the loop, so each SetValue(byte) converts into
            // scalarValueType.
            var error = omsValueInner.SetEmptyValueScalar((ScalarValueType)scalarValueType);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            var arrType = new Siemens.Automation.OMSPlus.Managed.ValueType((ScalarValueType)scalarValueType, ArrayValueType.SIMPLE);
            error = omsValue.SetEmptyArrayValue(arrType, size);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            uint length = (uint)val.Length;
            for (uint i = 0; i < length; ++i)
            {
                error = omsValueInner.SetValue(val[i]);
                if (error.Failed)
                {
                    return DataAccessResult.FromOmspError(error);
                }

                error = omsValue.SetValue(i, omsValueInner);
                if (error.Failed)
                {
                    return DataAccessResult.FromOmspError(error);
                }
            }

            return DataAccessResult.FromOmspError(SetValue(aids, omsValue));
        }

        /// <summary>
        /// Reads a fixed array element by element into bytes. On any failure it returns an empty
        /// array, never a partially filled one. Every element has to be readable as a byte.
        /// </summary>
        public (IDataAccessResult result, byte[] value) GetFixedArrayAttribute(uint[] aids)
        {
            using var omsValue = new Value();
            var error = m_asObject.GetVariableSubrange(aids, omsValue);
            if (error.Failed)
            {
                return (DataAccessResult.FromOmspError(error), Array.Empty<byte>());
            }

            var length = omsValue.ElementCount;
            var value = new byte[length];
            for (uint i = 0; i < length; ++i)
            {
                Value omsValueInner = null;
                try
                {
                    error = omsValue.GetValue(i, ref omsValueInner);
                    if (error.Failed)
                    {
                        return (DataAccessResult.FromOmspError(error), Array.Empty<byte>());
                    }
                    // The element is written directly into value[i] by ref.
                    error = omsValueInner.GetValue(ref value[i]);
                    if (error.Failed)
                    {
                        return (DataAccessResult.FromOmspError(error), Array.Empty<byte>());
                    }
                }
                finally
                {
                    omsValueInner?.Dispose();
                }
            }

            return (DataAccessResult.Success(), value);
        }

        private Error SetValue(uint[] aids, Value value)
        {
            // Use SetVariable if only one element is given, because SetVariableSubrange expects at least 2 aids.
            if (aids.Length == 1)
            {
                return m_asObject.SetVariable(new Aid(aids[0]), value);
            }
            return m_asObject.SetVariableSubrange(aids, value);
        }

        /// <summary>
        /// Builds the initial-value blob struct from struct ID 1533, fills its fields and writes
        /// the whole struct to attribute 2548 in one SetVariable call. It stops at the first
        /// failing step, so a failure never writes a partly filled blob to the object.
        /// </summary>
        public IDataAccessResult SetValueInitial<T>(SPLRid rid, ulong modificationTime, T classicValues, T retainValues, T volatileValues)
        {
            // GetStructFromID fills this instance by ref. It is not disposed here, while the
            // StructValue and Value below are.
            Struct blob = new Struct();
            var error = m_asObject.GetStructFromID(InitialValueBlobStructId, ref blob);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            using var omsStructValue = new StructValue();
            using var omsValue  = new Value();
            error = omsStructValue.SetStruct(blob);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            error = omsValue.SetValue(omsStructValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            // Fields are filled in this order: modification time, physical rid, classic values,
            // retain values, volatile values. Each call writes into omsValue, which already
            // carries the struct shape set above.
            error = SetTypeSafeBlobValue(ModificationTimeBlobAttribute, modificationTime, omsValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            error = SetTypeSafeBlobValue(PhysicalRidBlobAttribute, rid, omsValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            error = SetTypeSafeBlobValue(ClassicValuesBlobAttribute, classicValues, omsValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            error = SetTypeSafeBlobValue(RetainValuesBlobAttribute, retainValues, omsValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            error = SetTypeSafeBlobValue(VolatileValuesBlobAttribute, volatileValues, omsValue);
            if (error.Failed)
            {
                return DataAccessResult.FromOmspError(error);
            }

            // The blob is written only after every field has been set without error.
            error = m_asObject.SetVariable(new Aid(OverloadingBinaryBlobAttribute), omsValue);

            return DataAccessResult.FromOmspError(error);
        }

        /// <summary>
        /// Set a sparse array attribute as string.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as IReadOnlyDictionary of uint and string.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetSparseArrayAttribute(uint aid, IReadOnlyDictionary<uint, string> val)
        {
            // A sparse array is created with a placeholder size of 1. Elements are then set by
            // their dictionary keys, so indexes need not be contiguous. An empty dictionary still
            // writes an empty sparse array.
            using var omsValue = new Value();
            var arrType = new Siemens.Automation.OMSPlus.Managed.ValueType(Siemens.Automation.OMSPlus.Managed.ScalarValueType.STRING, Siemens.Automation.OMSPlus.Managed.ArrayValueType.SPARSE);
            var error = omsValue.SetEmptyArrayValue(arrType, 1);
            if (error.Failed)
            {
                return error;
            }
            foreach (var keyVal in val)
            {
                uint index = keyVal.Key;
                string strVal = keyVal.Value;
                using var omsValueInner = new Value();
                error = omsValueInner.SetValue(strVal);
                if (error.Failed)
                {
                    return error;
                }

                error = omsValue.SetValue(index, omsValueInner);
                if (error.Failed)
                {
                    return error;
                }
            }
            
            return SetAttributeValue(aid, omsValue);
        }

        /// <summary>
        /// Byte-array counterpart of the string overload. It uses the same placeholder size of 1
        /// and sets entries by key.
        /// </summary>
        private Error SetSparseArrayAttribute(uint aid, IReadOnlyDictionary<uint, byte[]> val)
        {
            using var omsValue = new Value();
            var arrType = new Siemens.Automation.OMSPlus.Managed.ValueType(Siemens.Automation.OMSPlus.Managed.ScalarValueType.BYTE, Siemens.Automation.OMSPlus.Managed.ArrayValueType.SPARSE);
            uint size = 1;
            var error = omsValue.SetEmptyArrayValue(arrType, size);
            if (!error.Succeeded)
            {
                return error;
            }
            foreach (var keyVal in val)
            {
                using var omsValueInner = new Value();
                error = omsValueInner.SetValue(keyVal.Value);
                if (error.Failed)
                {
                    return error;
                }
                error = omsValue.SetValue(keyVal.Key, omsValueInner);
                if (error.Failed)
                {
                    return error;
                }
            }

            return SetAttributeValue(aid, omsValue);
        }

        /// <summary>
        /// Sets a scalar value at the given address into the object.
        /// </summary>
        /// <param name="addressList">The address in the object to be set.</param>
        /// <param name="value">The value to set as <see cref="Value"/>.</param>
        /// <returns>An error, if setting the value did not succeed.</returns>
        private Error SetVariableSubrange(uint[] addressList, Value value)
        {
            return m_asObject.SetVariableSubrange(addressList, value);
        }

        private Error SetAttributeSplBitset16(uint aid, SPLBitset16 val)
        {
            // The SPL bitset's raw ushort is carried over unchanged.
            var omsValue = new Bitset16 { UInt16Value = val.SPLBitset16Object };

            using var valueToSet = new Value();
            var result = valueToSet.SetValue(omsValue);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), valueToSet);
            return result;
        }

        private Error SetAttributeSplBitset8(uint aid, SPLBitset8 val)
        {
            var omsValue = new Bitset8(val.SPLBitset8Object);

            using var valueToSet = new Value();
            var result = valueToSet.SetValue(omsValue);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), valueToSet);
            return result;
        }

        /// <summary>
        /// Sets an attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="Value"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeValue(uint aid, Value val)
        {
            return m_asObject.SetVariable(new Aid(aid), val);
        }

        /// <summary>
        /// Sets a <see cref="bool"/> attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="bool"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeBool(uint aid, bool val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets a <see cref="byte"/> attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="byte"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeByte(uint aid, byte val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        private Error SetAttributeLong(uint aid, long val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        private Error SetAttributeInt(uint aid, int val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets an <see cref="ulong"/> attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="ulong"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeUlong(uint aid, ulong val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        private Error SetAttributeFloat(uint aid, float val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        private Error SetAttributeDouble(uint aid, double val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets a <see cref="ushort"/> attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="ushort"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeUInt16(uint aid, ushort val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets a <see cref="uint"/> attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as <see cref="uint"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeUInt32(uint aid, uint val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets a string attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The value to set as string.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeString(uint aid, string val)
        {
            using var omsValue = new Value();
            var result = omsValue.SetValue(val);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets a byte array attribute.
        /// </summary>
        /// <param name="aid">The attribute to set.</param>
        /// <param name="val">The byte array to set as byte[].</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeByteArray(uint aid, byte[] val)
        {
            // An empty input is written as an explicit zero-length BYTE array and not through
            // SetValue(byte[]). A null val throws at the Length check.
            using var omsValue = new Value();
            Error result;
            if (val.Length!=0)
            {
                result = omsValue.SetValue(val);
            }
            else
            {
                Siemens.Automation.OMSPlus.Managed.ValueType type = new Siemens.Automation.OMSPlus.Managed.ValueType(Siemens.Automation.OMSPlus.Managed.ScalarValueType.BYTE);
                result = omsValue.SetEmptyArrayValue(type, 0);
            }
            
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Sets the given value in the given attribute of the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The SPLRid to set as <see cref="SPLRid"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeSplRid(uint aid, SPLRid val)
        {
            Rid omsValue = new Rid(value: val.SPLRidObject);

            using var valueToSet = new Value();
            var result = valueToSet.SetValue(omsValue);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), valueToSet);
            return result;
        }

        /// <summary>
        /// Sets the given value in the given attribute of the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value to set as <see cref="SPLTimespan"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeSplTimespan(uint aid, SPLTimespan val)
        {
            Timespan omsValue = new Timespan(val.SPLTimespanObject);

            using var valueToSet = new Value();
            var result = valueToSet.SetValue(omsValue);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), valueToSet);
            return result;
        }

        /// <summary>
        /// Sets the given value in the given attribute of the OMS+ object.
        /// </summary>
        /// <param name="aid">The attribute ID.</param>
        /// <param name="val">The value to set as<see cref="SPLTimestamp"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeSplTimestamp(uint aid, SPLTimestamp val)
        {
            Timestamp omsValue = new Timestamp(val.SPLTimestampObject);

            using var valueToSet = new Value();
            var result = valueToSet.SetValue(omsValue);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), valueToSet);
            return result;
        }

        /// <summary>
        /// Set a <see cref="DateTime"/> attribute
        /// </summary>
        /// <param name="aid">The attribute to set</param>
        /// <param name="val">The value to set as <see cref="DateTime"/>.</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeDateTime(uint aid, DateTime val)
        {
            using var omsValue = new Value();
            // Engineering-system time is converted to PLC time before writing, which mirrors
            // GetAttributeDateTime.
            var converted = Siemens.Welrator.Lang.Platform.DOLExternal.Extensions.DateTimeExtensions.ConvertESToPLCTime(val);
            var result = omsValue.SetValue(converted);
            if (result.Failed)
            {
                return result;
            }
            result = m_asObject.SetVariable(new Aid(aid), omsValue);
            return result;
        }

        /// <summary>
        /// Set a ushort array attribute
        /// </summary>
        /// <param name="aid">The attribute to set</param>
        /// <param name="values">The value to set as ushort[]</param>
        /// <returns>An error, if setting the attribute did not succeed.</returns>
        private Error SetAttributeUInt16Array(uint aid, ushort[] values)
        {
            // Builds a simple UINT16 array of exactly values.Length elements, reusing one scalar
            // for every slot. A null values throws.
            var type = new Siemens.Automation.OMSPlus.Managed.ValueType(Siemens.Automation.OMSPlus.Managed.ScalarValueType.UINT16, Siemens.Automation.OMSPlus.Managed.ArrayValueType.SIMPLE);
            var size = (uint)values.Length;
            using var omsArrayValue = new Value();
            using var omsScalarValue = new Value();
            var result = omsArrayValue.SetEmptyArrayValue(type, size);

            if (result.Failed)
            {
                return result;
            }

            for (var i = 0u; i < size; i++)
            {
                result = omsScalarValue.SetValue(values[i]);
                if (result.Failed)
                {
                    return result;
                }
                result = omsArrayValue.SetValue(i, omsScalarValue);
                if (result.Failed)
                {
                    return result;
                }
            }

            result = m_asObject.SetVariable(new Aid(aid), omsArrayValue);
            return result;
        }
        #endregion
    }
}
