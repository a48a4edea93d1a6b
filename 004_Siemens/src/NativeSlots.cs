/*
 * Declares the 8-byte native slot types of the work areas and the language-text item classes.
 * Every slot struct has sequential layout, an explicit size of 8 and a single long field, so the
 * declared size and the field size agree. Because each struct holds only a long, it is blittable
 * and can sit in native memory and be read through pointers.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native slots of the report and check work areas: each holds one GCHandle (8 bytes) to the managed
/// object it stands for; the Alloc/Get/Set/Free helpers of the native half reach the object through it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringArrayHandle { private long m_Handle; }
/// <summary>
/// Each kind of slot is its own struct type, so a pointer to one kind cannot be passed where
/// another kind is expected without an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UpdateBackptrsHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UintStringMapHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TxGroupsHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TriggerInternalsHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringQueueHandle { private long m_Handle; }
/// <summary>
/// The queue, parser, encoder and scanner are each spread over several separate slots, such as a
/// state, an offset and a buffer, rather than one slot each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct QueueOffset { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct QueueState { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ParserState { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ParserCursor { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ParserBuffer { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntArrayHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FunctionQueueHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FunctionListHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EncoderState { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EncoderOffset { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EncoderFlag { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EncoderBuffer { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DpTypeWriterHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DpTypeReadOrCreateHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CacheDictionaryHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DpIdentifierHandle { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ScannerState { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ScannerOffset { private long m_Handle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CnsTreeNodeHandle { private long m_Handle; }

/// <summary>The language-text items of a function that the distinct-text collection keeps in its slots.</summary>
internal class LtFunction { }
/// <summary>
/// These classes declare no members, so an instance carries no data beyond its type.
/// </summary>
internal class LtProperty { }
internal class LtCommandRule { }
internal class LtCommandParameterOverride { }
internal class LtAlarmRow { }
internal class LtAlarmCell { }
