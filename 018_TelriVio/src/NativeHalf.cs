using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

internal partial class NativeHalf
{
    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so a pointer
    /// taken with &amp;dud stays valid across garbage collections and can be handed to native code
    /// without pinning; dug, dum and dup share the type and the guarantee.
    /// </summary>
    [FixedAddressValueType]
    internal static g.Progress dud;
    /// <summary>
    /// Pinned-address int; its address can be passed to native code as an int* directly, because
    /// the attribute keeps the storage from moving.
    /// </summary>
    [FixedAddressValueType]
    internal static int duf;
    /// <summary>
    /// Second g.Progress slot at a stable address; each of dud, dug, dum and dup is separate value
    /// storage, so writing one never changes the others.
    /// </summary>
    [FixedAddressValueType]
    internal static g.Progress dug;
    /// <summary>
    /// Another stable-address int, independent of duf and dvd; native code holding its address sees
    /// every later managed write to it.
    /// </summary>
    [FixedAddressValueType]
    internal static int dul;
    /// <summary>
    /// Third g.Progress slot at a stable address, usable through a pointer from native code in the
    /// same way as dud.
    /// </summary>
    [FixedAddressValueType]
    internal static g.Progress dum;
    /// <summary>
    /// Stable-address bool; native code reading it through a pointer sees the managed one-byte
    /// layout, 0 for false and 1 for true.
    /// </summary>
    [FixedAddressValueType]
    internal static bool duo;
    /// <summary>
    /// Fourth g.Progress slot at a stable address, with the same pointer guarantee as the other
    /// three.
    /// </summary>
    [FixedAddressValueType]
    internal static g.Progress dup;
    /// <summary>
    /// Pointer into a run of parameterless void function pointers; together with
    /// __onexitbegin_app_domain it brackets that run. C# pointer subtraction on these typed
    /// pointers already divides by the element size, so end minus begin gives an entry count: with
    /// 4-byte slots, addresses 0x1010 and 0x1000 differ by 4 entries, not 16.
    /// </summary>
    [FixedAddressValueType]
    unsafe internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Untyped pointer at a stable address; the attribute pins where the pointer variable lives,
    /// not the memory it points at, whose lifetime is handled separately.
    /// </summary>
    [FixedAddressValueType]
    unsafe internal static void* dvc;
    /// <summary>
    /// Stable-address int, separate from duf and dul.
    /// </summary>
    [FixedAddressValueType]
    internal static int dvd;
    /// <summary>
    /// Unsigned size kept beside the begin and end pointers of the function-pointer run; as a uint
    /// it cannot go negative, and decrementing it from 0 in unchecked code wraps to 4294967295.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the run of parameterless void function pointers whose end is
    /// __onexitend_app_domain; each slot is one native function pointer, so begin[i] is the i-th
    /// entry.
    /// </summary>
    [FixedAddressValueType]
    unsafe internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// KERNEL32 routine that reverses EncodePointer within the same process, so
    /// DecodePointer(EncodePointer(p)) gives back p; decoding a value that was never encoded yields
    /// an unusable pointer. The ReliabilityContract promises success without corrupting state,
    /// which lets it run inside constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// KERNEL32 routine that scrambles a pointer with a per-process secret so a stored value cannot
    /// be called directly; the result is only meaningful after DecodePointer in the same process,
    /// and it carries the same reliability contract so encode and decode can pair up inside
    /// constrained regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static unsafe extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Unmanaged with PreserveSig and no DllImport, so the body is native code in this image and
    /// the uint result comes back unchanged rather than being read as an HRESULT; ezz, faa, fab and
    /// fac all share this uint-pointer, uint, uint-result shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ezz(uint* p0, uint p1);

    /// <summary>
    /// Same shape as ezz; the uint* lets the native side read or write the targeted uint, so
    /// callers pass the address of a local or of pinned storage.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint faa(uint* p0, uint p1);

    /// <summary>
    /// Identical signature to ezz and faa, so the compiler cannot catch one of these names used in
    /// place of another.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fab(uint* p0, uint p1);

    /// <summary>
    /// Last of the four uint-pointer helpers; as with the others, the result is a raw uint with no
    /// error translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fac(uint* p0, uint p1);

    /// <summary>
    /// On x86, ThisCall passes p0 in ECX as the native object and pushes p1 on the stack for the
    /// callee to remove. SetLastError, set on every DllImport here except the two KERNEL32 pointer
    /// routines, makes the marshaller save the thread's last Win32 error after return, readable
    /// through Marshal.GetLastWin32Error. The fad overloads differ only in what follows p0: a
    /// QString*, an sbyte*, or nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fad(QString* p0, QString* p1);

    /// <summary>
    /// Takes only the QString as this and returns nothing, so any outcome must be observed through
    /// the object itself.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fae(QString* p0);

    /// <summary>
    /// Returns a pointer to pointer-sized slots belonging to the QListData p0; indexing the void**
    /// steps one slot per element, 4 bytes on a 32-bit process.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** faf(QListData* p0);

    /// <summary>
    /// Identical signature to faf, so the two can be told apart only by name.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** fag(QListData* p0);

    /// <summary>
    /// In the C runtime this routine reports an invalid argument and ends the process instead of
    /// returning, so code placed after a call is not expected to run; Cdecl with no arguments
    /// leaves nothing on the stack.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// ThisCall on the QListData p0 with one int; the result is typed as the nested QListData.Data
    /// header rather than the list itself.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QListData.Data* fah(QListData* p0, int p1);

    /// <summary>
    /// Cdecl rather than ThisCall, so p0 travels on the stack as an ordinary argument; the other
    /// fai overload takes a QListData* under ThisCall, so the argument's static type decides both
    /// the overload and the calling convention.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fai(QListData.Data* p0);

    /// <summary>
    /// Returns the int byte count the C++ runtime needs for its exception-information buffer;
    /// __CxxRegisterExceptionObject expects its second argument to point at storage of at least
    /// that size.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Raises a C++ exception with p0 as the thrown object and p1 describing its type; it does not
    /// return normally. StdCall means the callee pops both 4-byte arguments on x86, 8 bytes in all.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// A non-zero result tells a handler that the exception described by p0 is a rethrow of one
    /// already in flight rather than a new throw.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Releases the record set up by __CxxRegisterExceptionObject; the int argument carries the
    /// value that call returned, so the two calls must be paired with the same buffer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// C++ catch-matching filter: given the in-flight exception p0 and handler type p1 with flags
    /// p2, a non-zero result means the clause accepts it; Cdecl, so the caller pops all four
    /// arguments.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Drops the exception_ptr stored at p0, releasing the exception once no other exception_ptr
    /// shares it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    /// <summary>
    /// Sized native deallocation with its body in this image; the uint is the byte size of the
    /// block, so it must match the size the block was allocated with. A one-argument delete
    /// overload further down frees without a size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// Copies std::exception message data from p0 into p1; when the source owns its text, the
    /// destination receives its own copy, so each side later needs __std_exception_destroy.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// Makes the exception_ptr at p0 refer to the same exception as the one at p1, sharing
    /// ownership, so both must later go through __ExceptionPtrDestroy.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Records the in-flight exception p0 into the buffer p1, which must be at least
    /// __CxxQueryExceptionSize() bytes; its int result is what __CxxUnregisterExceptionObject later
    /// takes as its second argument.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Native body in this image taking an untyped pointer and a 32-bit size, the same shape as the
    /// sized delete; a one-argument faj overload exists without the size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void faj(void* p0, uint p1);

    /// <summary>
    /// Frees the message text owned by the exception data at p0; each successful
    /// __std_exception_copy into a destination calls for one matching destroy.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// Overload picked for an int second argument; passing a QLatin1Char value selects the other
    /// fak at compile time, and an sbyte or short converts implicitly to this int one.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QChar* fak(QChar* p0, int p1);

    /// <summary>
    /// ThisCall on a QByteArray with no other arguments and no result; only ECX carries data on
    /// x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fal(QByteArray* p0);

    /// <summary>
    /// Returns a raw signed-byte pointer tied to the QByteArray p0; because sbyte is signed, native
    /// bytes 0x80 to 0xFF read back in C# as -128 to -1.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* fam(QByteArray* p0);

    /// <summary>
    /// Takes a QString as this and a QByteArray* and hands back a QByteArray* of the same type as
    /// p1.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QByteArray* fan(QString* p0, QByteArray* p1);

    /// <summary>
    /// sbyte* overload of fad: the argument is a raw byte pointer, so a C# string must be turned
    /// into bytes and pinned before the call; the QString* overload takes an existing string object
    /// instead.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fad(QString* p0, sbyte* p1);

    /// <summary>
    /// The U1 return reads only the low byte of the native result, 0 as false and anything else as
    /// true, so stray upper bits in EAX cannot turn false into true. p2 uses Qt's numbering, 0 for
    /// case-insensitive and 1 for case-sensitive.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fao(QString* p0, QChar p1, Qt.CaseSensitivity p2);

    /// <summary>
    /// Returns a QMapNodeBase.Color for the node passed as this; the enum comes back by value in a
    /// register.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QMapNodeBase.Color fap(QMapNodeBase* p0);

    /// <summary>
    /// Takes the node as this and a Color by value; nothing is returned, so the effect is only
    /// visible through the node.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void faq(QMapNodeBase* p0, QMapNodeBase.Color p1);

    /// <summary>
    /// Two QMapNodeBase pointers, the first as this and the second on the stack; both must point at
    /// live nodes since neither is checked here.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void far(QMapNodeBase* p0, QMapNodeBase* p1);

    /// <summary>
    /// Cdecl with six 4-byte arguments on x86, so the caller pops 24 bytes afterwards. The three
    /// double pointers let the callee write a pointer back into caller storage, so the caller
    /// passes the address of its own pointer variables.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fau(sbyte* p0, sbyte** p1, sbyte** p2, SlTrc** p3, uint p4, uint p5);

    /// <summary>
    /// faw has eight overloads on a QVariant* this: another QVariant*, an int, nothing, an rg*, a
    /// QDateTime*, a QString*, a double, or a U1 bool. C# chooses by the static type of the second
    /// argument, so the literal 1 picks the int overload, 1.0 the double one and true the bool one.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, QVariant* p1);

    /// <summary>
    /// QVariant as this, no other argument and no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fax(QVariant* p0);

    /// <summary>
    /// Takes and returns a pointer of the same type, with p0 in ECX on x86; the result can be used
    /// wherever an SlArchiveSvcNotifier* is expected.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlArchiveSvcNotifier* fba(SlArchiveSvcNotifier* p0);

    /// <summary>
    /// Single-argument int member of SlArchiveSvcNotifier; the int return comes back in EAX.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbb(SlArchiveSvcNotifier* p0);

    /// <summary>
    /// Exactly the same signature as fbb, so swapping the two names still compiles; only the native
    /// target differs.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbc(SlArchiveSvcNotifier* p0);

    /// <summary>
    /// The U1 bool goes out as a single byte, 1 for true and 0 for false, though on x86 it still
    /// fills a whole 4-byte stack slot; the callback pointer is passed as a raw native pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbd(SlArchiveSvcNotifier* p0, SlArchiveSvcNotifierCallbackInterface* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Fourth int-returning member on SlArchiveSvcNotifier with only this as input, sharing its
    /// signature with fbb and fbc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbe(SlArchiveSvcNotifier* p0);

    /// <summary>
    /// QMapDataBase as this with a QMapNodeBase* on the stack; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbf(QMapDataBase* p0, QMapNodeBase* p1);

    /// <summary>
    /// QMapDataBase as this and nothing else.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbg(QMapDataBase* p0);

    /// <summary>
    /// On x86, p0 rides in ECX and the remaining four arguments fill four 4-byte stack slots, 16
    /// bytes that the callee removes; the U1 bool still takes a full slot. The result is typed as a
    /// QMapNodeBase*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QMapNodeBase* fbh(QMapDataBase* p0, int p1, int p2, QMapNodeBase* p3, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

    /// <summary>
    /// Cdecl with no arguments, so nothing is pushed or popped; the QMapDataBase* comes back in
    /// EAX.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QMapDataBase* fbi();

    /// <summary>
    /// QChar is passed by value; a Qt QChar is one 16-bit UTF-16 unit, so a character above U+FFFF
    /// cannot be given in a single call. The CaseSensitivity follows Qt's 0 insensitive, 1
    /// sensitive numbering.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbj(QString* p0, QChar p1, int p2, Qt.CaseSensitivity p3);

    /// <summary>
    /// QString as this with an int and a QChar by value; the QString* result has the same type as
    /// p0.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fbk(QString* p0, int p1, QChar p2);

    /// <summary>
    /// QLatin1Char wraps one 8-bit Latin-1 character, so only code points 0 to 255 can be passed;
    /// p0 is the QChar passed as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QChar* fak(QChar* p0, QLatin1Char p1);

    /// <summary>
    /// ThisCall overload of fai on a QListData*, unlike the Cdecl overload on QListData.Data*;
    /// passing the wrong pointer type picks the other calling convention.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fai(QListData* p0);

    /// <summary>
    /// Int-returning member on QListData with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbl(QListData* p0);

    /// <summary>
    /// QListData as this with an int; the void** result addresses pointer-sized slots, so result[0]
    /// and result[1] are 4 bytes apart on a 32-bit process.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** fbm(QListData* p0, int p1);

    /// <summary>
    /// ta is passed only by pointer, so its layout does not affect this declaration; p0 becomes
    /// this and nothing is returned.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbn(ta* p0);

    /// <summary>
    /// One-pointer overload of fbo; the two-pointer overload further down takes a second ta*, and
    /// the argument count selects between them.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ta* fbo(ta* p0);

    /// <summary>
    /// The int* lets the callee write an int into caller storage: pass &amp;local and read local
    /// after the call; the plain int p2 is passed by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QListData.Data* fbp(QListData* p0, int* p1, int p2);

    /// <summary>
    /// Same shape as faf and fag, a QListData as this returning void**, distinguished only by name.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** fbq(QListData* p0);

    /// <summary>
    /// Int-returning member on SlSpBaseSvc with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbr(SlSpBaseSvc* p0);

    /// <summary>
    /// Same signature as fbr, so the compiler cannot catch one used in place of the other.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbs(SlSpBaseSvc* p0);

    /// <summary>
    /// SlSpBaseSvc as this, an int and a SlSpReply_Enum by value; enum arguments pass their
    /// underlying integer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbt(SlSpBaseSvc* p0, int p1, SlSpReply_Enum p2);

    /// <summary>
    /// SlSpBaseSvc as this with one int; the int result comes back in EAX.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbu(SlSpBaseSvc* p0, int p1);

    /// <summary>
    /// Two-pointer overload of fbo; both arguments are ta*, and the result is of the same type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ta* fbo(ta* p0, ta* p1);

    /// <summary>
    /// ta as this, no other arguments and no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbv(ta* p0);

    /// <summary>
    /// ta as this with an SlSpError* on the stack; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbw(ta* p0, SlSpError* p1);

    /// <summary>
    /// fbx has three overloads whose tails differ: (QString*, int, QChar), (int, int, int, QChar)
    /// and (uint, int, int, QChar) after the two QString* arguments. Because int and uint are
    /// distinct types, the literal 5 picks the int overload and 5u the uint one.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fbx(QString* p0, QString* p1, QString* p2, int p3, QChar p4);

    /// <summary>
    /// Takes and returns an SlArchiveSvc pointer, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlArchiveSvc* fby(SlArchiveSvc* p0);

    /// <summary>
    /// SlArchiveSvc as this with an archive-type enum, two QStringList* and a QString*; on x86 the
    /// four stack arguments are removed by the callee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fbz(SlArchiveSvc* p0, SlSpArchiveType_Enum p1, QStringList* p2, QStringList* p3, QString* p4);

    /// <summary>
    /// Seven arguments after this; the int* p5 lets the callee report an int back through caller
    /// storage alongside the QString outputs it may fill.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fca(SlArchiveSvc* p0, QStringList* p1, QString* p2, SlSpArchiveType_Enum p3, QString* p4, int* p5, QString* p6);

    /// <summary>
    /// The uint p2 is unsigned, so a negative int cast to it, such as -1, arrives as 4294967295; p3
    /// is an int written back through a pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcb(SlArchiveSvc* p0, QString* p1, uint p2, int* p3, QString* p4);

    /// <summary>
    /// SlArchiveSvc as this with a QString* and an int* for a value written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcc(SlArchiveSvc* p0, QString* p1, int* p2);

    /// <summary>
    /// Registers nothing by itself on the managed side: the callback pointer is passed raw, so its
    /// native object must stay alive for as long as the native side may use it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcd(SlArchiveSvc* p0, SlArchiveCallbackInterface* p1);

    /// <summary>
    /// Eight arguments after this, including a U1 bool p4 sent as a single byte and an int* p3 for
    /// a value written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fce(SlArchiveSvc* p0, QStringList* p1, QString* p2, int* p3, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, SlSpPtMode_Enum p5, QString* p6, QString* p7);

    /// <summary>
    /// The enum pointer lets the callee write an enum value back; the caller's variable must have
    /// the same underlying size as the native enum or neighbouring bytes are overwritten.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcf(SlArchiveSvc* p0, QString* p1, SlSpArchiveType_Enum* p2);

    /// <summary>
    /// Int-returning member on ta with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcg(ta* p0);

    /// <summary>
    /// ta as this with an int; the result is typed as an SlSpError*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlSpError* fch(ta* p0, int p1);

    /// <summary>
    /// Takes an SlCapCB as this and a raw signed-byte pointer; a C# string must be encoded to bytes
    /// and pinned first.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapCB* fci(SlCapCB* p0, sbyte* p1);

    /// <summary>
    /// SlCapCB as this and nothing else.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcj(SlCapCB* p0);

    /// <summary>
    /// The void* result carries no element type; C# forbids arithmetic on void*, so the caller
    /// casts to a typed pointer before indexing.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* fck(QArrayData* p0);

    /// <summary>
    /// Same signature as fam and fik, a QByteArray as this returning sbyte*; the three differ only
    /// by name.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* fcl(QByteArray* p0);

    /// <summary>
    /// Two QString* arguments; the other fcm overload takes an sbyte* second argument instead, and
    /// the pointer type chooses.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fcm(QString* p0, QString* p1);

    /// <summary>
    /// Same signature as fan, a QString as this plus a QByteArray* in and out.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QByteArray* fsd(QString* p0, QByteArray* p1);

    /// <summary>
    /// Single-argument fad overload, a QString as this with nothing else.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fad(QString* p0);

    /// <summary>
    /// Same parameter types as faw's QVariant* overload, so using one name for the other still
    /// compiles.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* fcn(QVariant* p0, QVariant* p1);

    /// <summary>
    /// QVariant as this; the U1 return reads only the low byte, so a native 0x100 in EAX would
    /// still read as false.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fco(QVariant* p0);

    /// <summary>
    /// The ulong is 64 bits and takes two 4-byte stack slots on x86, so after p0 in ECX the callee
    /// pops 12 bytes: 4 for the QString* and 8 for the ulong.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapReadSpec* fcp(SlCapReadSpec* p0, QString* p1, ulong p2);

    /// <summary>
    /// Ten parameters, with the two trailing U1 bools each sent as one byte. The other fcq overload
    /// takes only a source SlCapSupplementInfo*, so the argument count alone decides between them.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapSupplementInfo* fcq(SlCapSupplementInfo* p0, SlCapQualityEnum p1, QDateTime* p2, QVariant* p3, uint p4, ulong p5, uint p6, SlCapNspTypeEnum p7, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p8, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p9);

    /// <summary>
    /// Two-pointer fcq overload: p0 as this and p1 as another SlCapSupplementInfo of the same type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapSupplementInfo* fcq(SlCapSupplementInfo* p0, SlCapSupplementInfo* p1);

    /// <summary>
    /// SlCapSupplementInfo as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcr(SlCapSupplementInfo* p0);

    /// <summary>
    /// After p0 in ECX on x86, the stack holds a QString* (4), a QVariant* (4) and the 64-bit ulong
    /// (8), 16 bytes removed by the callee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapWriteSpec* fcs(SlCapWriteSpec* p0, QString* p1, QVariant* p2, ulong p3);

    /// <summary>
    /// Stack after ECX on x86: 4 for the QString*, 4 for the uint, 8 for the double and 8 for the
    /// ulong, 24 bytes popped by the callee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapAdviseSpec* fct(SlCapAdviseSpec* p0, QString* p1, uint p2, double p3, ulong p4);

    /// <summary>
    /// SlCapReadSpec as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcu(SlCapReadSpec* p0);

    /// <summary>
    /// SlCapWriteSpec as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcv(SlCapWriteSpec* p0);

    /// <summary>
    /// SlCapAdviseSpec as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcw(SlCapAdviseSpec* p0);

    /// <summary>
    /// Two SlQMdList_LinkElem pointers; fdl has a two-pointer overload with exactly these types, so
    /// only the name separates them.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMdList_LinkElem* fcx(SlQMdList_LinkElem* p0, SlQMdList_LinkElem* p1);

    /// <summary>
    /// Int-returning member with a ux* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fcy(ux* p0);

    /// <summary>
    /// wm* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcz(wm* p0);

    /// <summary>
    /// Takes and returns wm*, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe wm* fda(wm* p0);

    /// <summary>
    /// Int-returning member with a vq* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdb(vq* p0);

    /// <summary>
    /// vq* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdc(vq* p0);

    /// <summary>
    /// Takes and returns vq*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe vq* fdd(vq* p0);

    /// <summary>
    /// wn* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fde(wn* p0);

    /// <summary>
    /// Takes and returns wn*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe wn* fdf(wn* p0);

    /// <summary>
    /// Int-returning member with a vp* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdg(vp* p0);

    /// <summary>
    /// vp* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdh(vp* p0);

    /// <summary>
    /// Takes and returns vp*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe vp* fdi(vp* p0);

    /// <summary>
    /// wo* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdj(wo* p0);

    /// <summary>
    /// Takes and returns wo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe wo* fdk(wo* p0);

    /// <summary>
    /// Two-pointer overload of fdl; the one-pointer overload below takes only p0, and the argument
    /// count selects.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMdList_LinkElem* fdl(SlQMdList_LinkElem* p0, SlQMdList_LinkElem* p1);

    /// <summary>
    /// First of four int-returning members on QTime* with identical signatures, fdm, fdn, fdo and
    /// fdp; the compiler cannot catch one used for another.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdm(QTime* p0);

    /// <summary>
    /// Same QTime* to int shape as fdm.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdn(QTime* p0);

    /// <summary>
    /// Same QTime* to int shape as fdm and fdn.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdo(QTime* p0);

    /// <summary>
    /// Last of the four QTime* to int members.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fdp(QTime* p0);

    /// <summary>
    /// Cdecl, so the caller pops the arguments; the three uint values cannot carry negative
    /// numbers, and a negative int cast to uint, such as -1, becomes 4294967295.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QArrayData* fdq(uint p0, uint p1, uint p2, ej p3);

    /// <summary>
    /// Cdecl with a QArrayData* and two uint values, all plain stack arguments popped by the
    /// caller.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdr(QArrayData* p0, uint p1, uint p2);

    /// <summary>
    /// vp* as this with an int; the result is typed as an SlCapReadResult*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapReadResult* fds(vp* p0, int p1);

    /// <summary>
    /// Same signature as fds.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapReadResult* fdt(vp* p0, int p1);

    /// <summary>
    /// vq* as this with an int; the result is typed as an SlCapWriteResult*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapWriteResult* fdu(vq* p0, int p1);

    /// <summary>
    /// Same signature as fdu.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapWriteResult* fdv(vq* p0, int p1);

    /// <summary>
    /// Qt routine that throws std::bad_alloc; it does not return normally, so code after a call
    /// runs only if that exception is caught.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void qBadAlloc();

    /// <summary>
    /// int overload of faw; a short, sbyte or byte argument also lands here through implicit
    /// widening, since int is a better match than double.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, int p1);

    /// <summary>
    /// wo* as this with an SlCapReadSpec* on the stack, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdw(wo* p0, SlCapReadSpec* p1);

    /// <summary>
    /// Two-QDateTime overload of fdx; fdx also has a one-pointer form and a four-argument form
    /// built from a QDate, a QTime and a Qt.TimeSpec.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fdx(QDateTime* p0, QDateTime* p1);

    /// <summary>
    /// One-pointer fdx overload, the QDateTime alone as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fdx(QDateTime* p0);

    /// <summary>
    /// QDateTime as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fdy(QDateTime* p0);

    /// <summary>
    /// QDateTime as this and a QDate* of the same type as the result, so p1 and the returned
    /// pointer share a type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDate* fdz(QDateTime* p0, QDate* p1);

    /// <summary>
    /// QDateTime as this and a QTime* of the same type as the result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QTime* fea(QDateTime* p0, QTime* p1);

    /// <summary>
    /// One-pointer fdl overload on SlQMdList_LinkElem.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMdList_LinkElem* fdl(SlQMdList_LinkElem* p0);

    /// <summary>
    /// SlQMdList_LinkElem as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void feb(SlQMdList_LinkElem* p0);

    /// <summary>
    /// First of three int-returning members on QDate* with identical signatures, fec, fed and fee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fec(QDate* p0);

    /// <summary>
    /// Same QDate* to int shape as fec.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fed(QDate* p0);

    /// <summary>
    /// Same QDate* to int shape as fec and fed.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fee(QDate* p0);

    /// <summary>
    /// Takes and returns SlQMdList*, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMdList* fef(SlQMdList* p0);

    /// <summary>
    /// Five arguments after this, two enums, two ints and an sbyte*; the byte pointer must stay
    /// pinned until the call returns.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int feg(SlQMdList* p0, SLACX_AREA p1, SLLIST_ENUM p2, int p3, sbyte* p4, int p5);

    /// <summary>
    /// SlQMdList as this with a we* on the stack, int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int feh(SlQMdList* p0, we* p1);

    /// <summary>
    /// SlQMdList as this, a QString* of the result's type, and a link element pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fei(SlQMdList* p0, QString* p1, SlQMdList_LinkElem* p2);

    /// <summary>
    /// SlQMdList as this, a QString* of the result's type and two ints.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fej(SlQMdList* p0, QString* p1, int p2, int p3);

    /// <summary>
    /// SlQMdList as this, an int, a wf* and a trailing int; fel is the same without that trailing
    /// int.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fek(SlQMdList* p0, int p1, wf* p2, int p3);

    /// <summary>
    /// Three-argument counterpart of fek.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fel(SlQMdList* p0, int p1, wf* p2);

    /// <summary>
    /// SlQMdList as this, a QString* of the result's type and an Acx_Unit passed by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fem(SlQMdList* p0, QString* p1, Acx_Unit p2);

    /// <summary>
    /// SlCap as this with an sbyte*; the bytes must be encoded and pinned by the caller.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCap* fen(SlCap* p0, sbyte* p1);

    /// <summary>
    /// SlCap as this, five further arguments including a 64-bit ulong that takes two stack slots on
    /// x86; the outcome comes back as an SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum feo(SlCap* p0, QString* p1, QVariant* p2, uint p3, ulong p4, SlCapSupplementInfo* p5);

    /// <summary>
    /// SlCap as this, wo* and vp* pointers and a uint; returns an SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fep(SlCap* p0, wo* p1, vp* p2, uint p3);

    /// <summary>
    /// Shape of feo with a QDateTime* as the last argument in place of the SlCapSupplementInfo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum feq(SlCap* p0, QString* p1, QVariant* p2, uint p3, ulong p4, QDateTime* p5);

    /// <summary>
    /// SlCap as this, wn* and vq* pointers and a uint; returns an SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fer(SlCap* p0, wn* p1, vq* p2, uint p3);

    /// <summary>
    /// After ECX on x86 the stack holds 4 + 4 + 4 + 8 + 4 + 8 bytes for QString*, SlCapCB*, uint,
    /// double, uint and ulong, 32 bytes popped by the callee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fes(SlCap* p0, QString* p1, SlCapCB* p2, uint p3, double p4, uint p5, ulong p6);

    /// <summary>
    /// SlCap as this, wm* and SlCapCB* pointers and a uint; returns an SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fet(SlCap* p0, wm* p1, SlCapCB* p2, uint p3);

    /// <summary>
    /// SlCap as this, an SlCapCB*, a uint and a 64-bit ulong; on x86 the callee pops 16 bytes.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum feu(SlCap* p0, SlCapCB* p1, uint p2, ulong p3);

    /// <summary>
    /// Cdecl with no arguments returning a uint in EAX; fev, few and ffh share this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint fev();

    /// <summary>
    /// Same signature as fev.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint few();

    /// <summary>
    /// Cdecl with no arguments; the QDateTime* comes back in EAX without the caller passing any
    /// storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fex();

    /// <summary>
    /// Cdecl with no arguments returning a QVariant*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* fey();

    /// <summary>
    /// Cdecl with no arguments returning a QString*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fez();

    /// <summary>
    /// wn* as this with an SlCapWriteSpec* on the stack, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ffa(wn* p0, SlCapWriteSpec* p1);

    /// <summary>
    /// ux* as this with an int; the result is typed as an SlCapAdviseResult*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapAdviseResult* ffb(ux* p0, int p1);

    /// <summary>
    /// wm* as this with an SlCapAdviseSpec* on the stack, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ffc(wm* p0, SlCapAdviseSpec* p1);

    /// <summary>
    /// First of four members, ffd, ffe, fff and ffg, with exactly the same signature; after ECX on
    /// x86 the stack takes 4 + 4 + 4 + 4 + 8 = 24 bytes.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum ffd(SlCap* p0, QString* p1, QString* p2, SlCapCB* p3, uint p4, ulong p5);

    /// <summary>
    /// Same signature as ffd.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum ffe(SlCap* p0, QString* p1, QString* p2, SlCapCB* p3, uint p4, ulong p5);

    /// <summary>
    /// Same signature as ffd and ffe.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fff(SlCap* p0, QString* p1, QString* p2, SlCapCB* p3, uint p4, ulong p5);

    /// <summary>
    /// Last of the four identical SlCap signatures.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum ffg(SlCap* p0, QString* p1, QString* p2, SlCapCB* p3, uint p4, ulong p5);

    /// <summary>
    /// Cdecl with no arguments returning a uint, like fev and few.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint ffh();

    /// <summary>
    /// Int-returning member on QByteArray with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffi(QByteArray* p0);

    /// <summary>
    /// Same signature as ffi.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffj(QByteArray* p0);

    /// <summary>
    /// Returns one signed byte by value; a native 0xFF arrives as -1, so cast to byte before
    /// comparing with values above 127.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte ffk(QByteArray* p0, int p1);

    /// <summary>
    /// Same signature as ffk.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte ffl(QByteArray* p0, int p1);

    /// <summary>
    /// Int-returning member on QString with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffm(QString* p0);

    /// <summary>
    /// Int-returning member with an xp* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffn(xp* p0);

    /// <summary>
    /// xp* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ffo(xp* p0);

    /// <summary>
    /// Takes and returns xp*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe xp* ffp(xp* p0);

    /// <summary>
    /// Int-returning member with an xw* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffq(xw* p0);

    /// <summary>
    /// xw* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ffr(xw* p0);

    /// <summary>
    /// Takes and returns xw*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe xw* ffs(xw* p0);

    /// <summary>
    /// Int-returning member with an xo* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fft(xo* p0);

    /// <summary>
    /// Int-returning member with an xn* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffu(xn* p0);

    /// <summary>
    /// Same signature as ffu.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ffv(xn* p0);

    /// <summary>
    /// xn* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ffw(xn* p0);

    /// <summary>
    /// Takes and returns xn*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe xn* ffx(xn* p0);

    /// <summary>
    /// xw* as this with an int; the result is typed as a DeviceInfo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DeviceInfo* ffy(xw* p0, int p1);

    /// <summary>
    /// xn* as this with an int; the result is typed as a NodeInfo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NodeInfo* ffz(xn* p0, int p1);

    /// <summary>
    /// Cdecl, so both QString pointers are ordinary stack arguments rather than one being this, and
    /// the caller pops 8 bytes on x86; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fga(QString* p0, QString* p1);

    /// <summary>
    /// xp* as this with an int; the result is typed as an ErrorInfo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ErrorInfo* fgb(xp* p0, int p1);

    /// <summary>
    /// After ECX on x86: QString*, SlCapCB*, uint, QDateTime*, uint at 4 bytes each plus the 8-byte
    /// ulong, 28 bytes popped by the callee.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fgc(SlCap* p0, QString* p1, SlCapCB* p2, uint p3, QDateTime* p4, uint p5, ulong p6);

    /// <summary>
    /// SlCap as this, a QString*, an SlCapCB*, a uint and a ulong; the 64-bit value takes two stack
    /// slots on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fgd(SlCap* p0, QString* p1, SlCapCB* p2, uint p3, ulong p4);

    /// <summary>
    /// The U1 bool p4 goes out as one byte; the void* p2 is passed untyped, so the native side
    /// relies on p3 or its own knowledge for how much to read.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fge(SlCap* p0, SlCapCB* p1, void* p2, int p3, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, uint p5);

    /// <summary>
    /// SlCap as this with only an SlCapCB*; returns an SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fgf(SlCap* p0, SlCapCB* p1);

    /// <summary>
    /// Two-QString overload of fgg; the sbyte* overload further down takes raw bytes instead.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fgg(QString* p0, QString* p1);

    /// <summary>
    /// Takes and returns SlFileSvcEx*, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlFileSvcEx* fgh(SlFileSvcEx* p0);

    /// <summary>
    /// SlFileSvcEx as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fgi(SlFileSvcEx* p0);

    /// <summary>
    /// Int-returning member on SlFileSvcEx with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgj(SlFileSvcEx* p0);

    /// <summary>
    /// Same signature as fgj.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgk(SlFileSvcEx* p0);

    /// <summary>
    /// SlFileSvcEx as this with a QString* and an xn*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgl(SlFileSvcEx* p0, QString* p1, xn* p2);

    /// <summary>
    /// SlFileSvcEx as this with a QString* and an int* for a value written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgm(SlFileSvcEx* p0, QString* p1, int* p2);

    /// <summary>
    /// Two QString* arguments and a U1 bool sent as one byte; fhb has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgn(SlFileSvcEx* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// SlFileSvcEx as this, a QStringList*, a QString* and an xp*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgo(SlFileSvcEx* p0, QStringList* p1, QString* p2, xp* p3);

    /// <summary>
    /// Two QString* arguments, an int* written back and a U1 bool; fhc has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgp(SlFileSvcEx* p0, QString* p1, QString* p2, int* p3, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

    /// <summary>
    /// SlFileSvcEx as this, a QStringList*, a QString* and an int* written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgq(SlFileSvcEx* p0, QStringList* p1, QString* p2, int* p3);

    /// <summary>
    /// SlFileSvcEx as this with a QString* and a NodeInfo* to be filled or read by the native side.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgr(SlFileSvcEx* p0, QString* p1, NodeInfo* p2);

    /// <summary>
    /// SlFileSvcEx as this with only a QString*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgs(SlFileSvcEx* p0, QString* p1);

    /// <summary>
    /// SlFileSvcEx as this with a QStringList* and an xp*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgt(SlFileSvcEx* p0, QStringList* p1, xp* p2);

    /// <summary>
    /// Same signature as fgm, a QString* plus an int* written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgu(SlFileSvcEx* p0, QString* p1, int* p2);

    /// <summary>
    /// SlFileSvcEx as this with a QStringList* and an int* written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgv(SlFileSvcEx* p0, QStringList* p1, int* p2);

    /// <summary>
    /// The bool* has no marshalling attribute, so it points straight at a managed one-byte bool; a
    /// native write of 0 reads back as false and 1 as true.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgw(SlFileSvcEx* p0, QString* p1, bool* p2);

    /// <summary>
    /// SlFileSvcEx as this with a QString* and a uint passed by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgx(SlFileSvcEx* p0, QString* p1, uint p2);

    /// <summary>
    /// SlFileSvcEx as this with a raw callback interface pointer; its object must stay alive while
    /// the native side may use it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgy(SlFileSvcEx* p0, SlFsCallbackInterface2* p1);

    /// <summary>
    /// SlFileSvcEx as this, an int and a WhatToDoEnum passed as its underlying integer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgz(SlFileSvcEx* p0, int p1, WhatToDoEnum p2);

    /// <summary>
    /// SlFileSvcEx as this with one int; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fha(SlFileSvcEx* p0, int p1);

    /// <summary>
    /// Same signature as fgn.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhb(SlFileSvcEx* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fgp.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhc(SlFileSvcEx* p0, QString* p1, QString* p2, int* p3, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

    /// <summary>
    /// SlFileSvcEx as this with two QString* arguments and no flag.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhd(SlFileSvcEx* p0, QString* p1, QString* p2);

    /// <summary>
    /// SlFileSvcEx as this with a QString* and a U1 bool; fhf has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhe(SlFileSvcEx* p0, QString* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Same signature as fhe.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhf(SlFileSvcEx* p0, QString* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Same shape as fgw, a QString* plus a bool* written back; fhh matches too.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhg(SlFileSvcEx* p0, QString* p1, bool* p2);

    /// <summary>
    /// Same signature as fhg.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhh(SlFileSvcEx* p0, QString* p1, bool* p2);

    /// <summary>
    /// SlFileSvcEx as this, a QString*, a uint, another QString* and an ExtModCallEnum by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhi(SlFileSvcEx* p0, QString* p1, uint p2, QString* p3, ExtModCallEnum p4);

    /// <summary>
    /// Two long* slots, each receiving a 64-bit signed value, so the caller passes the addresses of
    /// two long locals.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhj(SlFileSvcEx* p0, QString* p1, long* p2, long* p3);

    /// <summary>
    /// SlFileSvcEx as this with only a QStringList*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhk(SlFileSvcEx* p0, QStringList* p1);

    /// <summary>
    /// Int-returning member on SlFileSvcEx with only this, like fgj and fgk.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhl(SlFileSvcEx* p0);

    /// <summary>
    /// SlFileSvcEx as this, an SlFsWindeviceType by value and an xw*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fhm(SlFileSvcEx* p0, SlFsWindeviceType p1, xw* p2);

    /// <summary>
    /// Takes and returns NodeInfo*, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NodeInfo* fhn(NodeInfo* p0);

    /// <summary>
    /// NodeInfo as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fho(NodeInfo* p0);

    /// <summary>
    /// Takes and returns QByteArray*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QByteArray* fhp(QByteArray* p0);

    /// <summary>
    /// QString as this with another QString* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fhq(QString* p0, QString* p1);

    /// <summary>
    /// yp* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fhr(yp* p0);

    /// <summary>
    /// Takes and returns yp*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe yp* fhs(yp* p0);

    /// <summary>
    /// yp* as this with a QString* on the stack, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fht(yp* p0, QString* p1);

    /// <summary>
    /// SlCap as this, a QString*, two ri* pointers, a uint, a ulong taking two slots on x86, and a
    /// QDateTime*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fhu(SlCap* p0, QString* p1, ri* p2, ri* p3, uint p4, ulong p5, QDateTime* p6);

    /// <summary>
    /// fhv is overloaded on its third argument: a yp* here and a QByteArray* below, with the rest
    /// of the signature identical.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fhv(SlCap* p0, QString* p1, yp* p2, uint p3, ulong p4, QDateTime* p5);

    /// <summary>
    /// QByteArray* overload of fhv.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fhv(SlCap* p0, QString* p1, QByteArray* p2, uint p3, ulong p4, QDateTime* p5);

    /// <summary>
    /// SlCap as this, a QString*, a uint, a ulong and a QDateTime*; after ECX the callee pops 4 + 4
    /// + 8 + 4 = 20 bytes on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fhw(SlCap* p0, QString* p1, uint p2, ulong p3, QDateTime* p4);

    /// <summary>
    /// Same signature as fhq and fcm's QString overload, distinguished only by name.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fse(QString* p0, QString* p1);

    /// <summary>
    /// Cdecl with no arguments returning an ri* in EAX.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ri* fhx();

    /// <summary>
    /// QByteArray as this with a single signed byte by value; a C# sbyte range of -128 to 127
    /// covers every native char value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QByteArray* fhy(QByteArray* p0, sbyte p1);

    /// <summary>
    /// Takes and returns SlAeAlarmPtrListCB*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeAlarmPtrListCB* fhz(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// SlAeAlarmPtrListCB as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fia(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// faw overload with only the QVariant as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0);

    /// <summary>
    /// Takes and returns SlAeEventSourceCB*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeEventSourceCB* fib(SlAeEventSourceCB* p0);

    /// <summary>
    /// SlAeEventSourceCB as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fic(SlAeEventSourceCB* p0);

    /// <summary>
    /// SlAeEventSourceCB as this with an SlAeEvent*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fid(SlAeEventSourceCB* p0, SlAeEvent* p1);

    /// <summary>
    /// SlAeEventSourceCB as this; the result is typed as an abk*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe abk* fie(SlAeEventSourceCB* p0);

    /// <summary>
    /// Returns a 64-bit value, which on x86 comes back in the EDX:EAX pair; the bool* lets the
    /// callee write a flag into caller storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long fif(QVariant* p0, bool* p1);

    /// <summary>
    /// SlAeEvent as this returning a uint; fjm and fjo share this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fig(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this returning an SlAeAlarmStateEnum by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeAlarmStateEnum fih(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this with an SlAeAlarmStateEnum; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fii(SlAeEvent* p0, SlAeAlarmStateEnum p1);

    /// <summary>
    /// SlAeEvent as this, a QVariant* of the result's type and an int.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* fij(SlAeEvent* p0, QVariant* p1, int p2);

    /// <summary>
    /// One-argument delete, freeing without a size; the sized overload above takes the byte count
    /// as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Same signature as fam and fcl, a QByteArray as this returning sbyte*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* fik(QByteArray* p0);

    /// <summary>
    /// Int-returning member on QString with only this, like ffm.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fil(QString* p0);

    /// <summary>
    /// Two-pointer overload of fim; fsf has exactly this signature, so only the name separates
    /// them.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeSourceInfo* fim(SlAeSourceInfo* p0, SlAeSourceInfo* p1);

    /// <summary>
    /// SlAeSourceInfo as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fin(SlAeSourceInfo* p0);

    /// <summary>
    /// SlAeAttributeInfo as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fio(SlAeAttributeInfo* p0);

    /// <summary>
    /// One-pointer overload of fip, taking and returning SlAeAttributeInfo*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeAttributeInfo* fip(SlAeAttributeInfo* p0);

    /// <summary>
    /// Two-pointer overload of fip; the argument count selects between the two.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeAttributeInfo* fip(SlAeAttributeInfo* p0, SlAeAttributeInfo* p1);

    /// <summary>
    /// Same signature as the two-pointer fim.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeSourceInfo* fsf(SlAeSourceInfo* p0, SlAeSourceInfo* p1);

    /// <summary>
    /// One-pointer overload of fim.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeSourceInfo* fim(SlAeSourceInfo* p0);

    /// <summary>
    /// SlAeCategoryInfo as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fiq(SlAeCategoryInfo* p0);

    /// <summary>
    /// Two-pointer overload of fir; fsg has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeCategoryInfo* fir(SlAeCategoryInfo* p0, SlAeCategoryInfo* p1);

    /// <summary>
    /// Same signature as the two-pointer fir.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeCategoryInfo* fsg(SlAeCategoryInfo* p0, SlAeCategoryInfo* p1);

    /// <summary>
    /// One-pointer overload of fir.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeCategoryInfo* fir(SlAeCategoryInfo* p0);

    /// <summary>
    /// SlAeEventSourceCB as this with an int; fit has the same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fis(SlAeEventSourceCB* p0, int p1);

    /// <summary>
    /// Same signature as fis.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fit(SlAeEventSourceCB* p0, int p1);

    /// <summary>
    /// Int-returning member on SlAeEventSourceCB with only this; fiv matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fiu(SlAeEventSourceCB* p0);

    /// <summary>
    /// Same signature as fiu.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fiv(SlAeEventSourceCB* p0);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with a QString*; fmc on SlAeEventPtrListCB adds a uint to the
    /// same shape.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fiw(SlAeAlarmPtrListCB* p0, QString* p1);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with an int, mirroring fmd on SlAeEventPtrListCB.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fix(SlAeAlarmPtrListCB* p0, int p1);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with an abx*, mirroring fme.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fiy(SlAeAlarmPtrListCB* p0, abx* p1);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with an acd*, mirroring fmf.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fiz(SlAeAlarmPtrListCB* p0, acd* p1);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with a uint and an acc*, mirroring fmg.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fja(SlAeAlarmPtrListCB* p0, uint p1, acc* p2);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with a uint and an xx*, mirroring fmh.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjb(SlAeAlarmPtrListCB* p0, uint p1, xx* p2);

    /// <summary>
    /// Int-returning member on SlAeAlarmPtrListCB with only this; fjd and fjf match.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjc(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// Same signature as fjc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjd(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// SlAeAlarmPtrListCB as this with three uint values; each is unsigned, so -1 cast in arrives
    /// as 4294967295.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fje(SlAeAlarmPtrListCB* p0, uint p1, uint p2, uint p3);

    /// <summary>
    /// Same signature as fjc and fjd.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjf(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// SlAeAlarmPtrListCB as this; the result is typed as an abk*, like fie and fmk.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe abk* fjg(SlAeAlarmPtrListCB* p0);

    /// <summary>
    /// QVariant as this returning an int, with a bool* for a flag written into caller storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjh(QVariant* p0, bool* p1);

    /// <summary>
    /// QVariant as this with a QString* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fji(QVariant* p0, QString* p1);

    /// <summary>
    /// Takes and returns SlAeEvent*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeEvent* fjj(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fjk(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this with a uint; fjn and fjp share this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fjl(SlAeEvent* p0, uint p1);

    /// <summary>
    /// Same signature as fig, a uint from an SlAeEvent.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fjm(SlAeEvent* p0);

    /// <summary>
    /// Same signature as fjl.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fjn(SlAeEvent* p0, uint p1);

    /// <summary>
    /// Same signature as fig and fjm.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fjo(SlAeEvent* p0);

    /// <summary>
    /// Same signature as fjl and fjn.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fjp(SlAeEvent* p0, uint p1);

    /// <summary>
    /// SlAeEvent as this with a QDateTime* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fjq(SlAeEvent* p0, QDateTime* p1);

    /// <summary>
    /// Returns a 16-bit unsigned value, so results range 0 to 65535; fjt matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort fjr(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this with one ushort; a C# int above 65535 must be cast, which keeps only the
    /// low 16 bits.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fjs(SlAeEvent* p0, ushort p1);

    /// <summary>
    /// Same signature as fjr.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort fjt(SlAeEvent* p0);

    /// <summary>
    /// SlAeEvent as this, an int and a QVariant*; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fju(SlAeEvent* p0, int p1, QVariant* p2);

    /// <summary>
    /// QString as this, another QString* of the result's type and two ints; same signature as
    /// SlQMdList-free fej's tail but on QString.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fjv(QString* p0, QString* p1, int p2, int p3);

    /// <summary>
    /// QString as this, another QString* and a CaseSensitivity in Qt's 0 insensitive, 1 sensitive
    /// numbering; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fjw(QString* p0, QString* p1, Qt.CaseSensitivity p2);

    /// <summary>
    /// Int-returning member on QByteArray with only this, like ffi and ffj.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjx(QByteArray* p0);

    /// <summary>
    /// Int-returning member on QString with only this, like ffm and fil.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjy(QString* p0);

    /// <summary>
    /// C# char is a 16-bit UTF-16 unit, the same width as a QChar, so a pinned C# string can be
    /// passed as char* without conversion.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fjz(QString* p0, char* p1);

    /// <summary>
    /// Cdecl although its first argument is a QString*, so that pointer is an ordinary stack
    /// argument; on x86 the caller pops 12 bytes for the three arguments.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fka(QString* p0, char* p1, int p2);

    /// <summary>
    /// Int-returning member with an rg* as this, like flb.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fkb(rg* p0);

    /// <summary>
    /// rg* as this with a U1 bool sent as a single byte; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkc(rg* p0, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes and returns rg*, p0 in ECX on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe rg* elv(rg* p0);

    /// <summary>
    /// Takes and returns QMapNodeBase*, so the result can feed straight into fap, faq or far.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]    
    internal static extern unsafe QMapNodeBase* fkd(QMapNodeBase* p0);

    /// <summary>
    /// QTime as this with four ints by value; the callee pops 16 bytes on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QTime* fke(QTime* p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// rg* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkf(rg* p0);

    /// <summary>
    /// rg* as this with an int; the result is typed as a QVariant*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* fkg(rg* p0, int p1);

    /// <summary>
    /// rg* as this with a QVariant* on the stack; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkh(rg* p0, QVariant* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* fki(uint p0);

    /// <summary>
    /// rg* overload of faw.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, rg* p1);

    /// <summary>
    /// QDateTime* overload of faw.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, QDateTime* p1);

    /// <summary>
    /// QString* overload of faw.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, QString* p1);

    /// <summary>
    /// double overload of faw; a float argument widens to it implicitly, and the 8-byte value takes
    /// two stack slots on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, double p1);

    /// <summary>
    /// bool overload of faw, sent as a single byte 1 or 0.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant* faw(QVariant* p0, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Returns QVariant.Type, where Qt numbers Invalid 0, Bool 1, Int 2, UInt 3, LongLong 4,
    /// ULongLong 5 and Double 6.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QVariant.Type fkj(QVariant* p0);

    /// <summary>
    /// QVariant as this returning a uint, with a bool* flag written into caller storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fkk(QVariant* p0, bool* p1);

    /// <summary>
    /// QVariant as this returning a 64-bit unsigned value, which on x86 comes back in EDX:EAX.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong fkl(QVariant* p0, bool* p1);

    /// <summary>
    /// QVariant as this; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fkm(QVariant* p0);

    /// <summary>
    /// Returns a double, which on x86 comes back on the x87 floating-point stack rather than in
    /// EAX; the bool* carries a flag back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double fkn(QVariant* p0, bool* p1);

    /// <summary>
    /// QVariant as this with a QByteArray* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QByteArray* fko(QVariant* p0, QByteArray* p1);

    /// <summary>
    /// QVariant as this with a QTime* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QTime* fkp(QVariant* p0, QTime* p1);

    /// <summary>
    /// QVariant as this with a QDateTime* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fkq(QVariant* p0, QDateTime* p1);

    /// <summary>
    /// QVariant as this with an rg* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe rg* fkr(QVariant* p0, rg* p1);

    /// <summary>
    /// QVariant as this with a qk* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe qk* fks(QVariant* p0, qk* p1);

    /// <summary>
    /// Four-argument fdx overload; Qt.TimeSpec follows Qt's numbering, LocalTime 0, UTC 1,
    /// OffsetFromUTC 2 and TimeZone 3.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDateTime* fdx(QDateTime* p0, QDate* p1, QTime* p2, Qt.TimeSpec p3);

    /// <summary>
    /// QDateTime as this; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fkt(QDateTime* p0);

    /// <summary>
    /// QDate as this with three ints by value, 12 bytes on the stack popped by the callee on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QDate* fku(QDate* p0, int p1, int p2, int p3);

    /// <summary>
    /// QMapDataBase as this, a QMapNodeBase* and an int; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkv(QMapDataBase* p0, QMapNodeBase* p1, int p2);

    /// <summary>
    /// Cdecl though its only argument is a QMapDataBase*, so p0 is a plain stack argument popped by
    /// the caller, unlike the ThisCall members such as fbg that take the same type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkw(QMapDataBase* p0);

    /// <summary>
    /// One-argument faj overload with no size; the two-argument form takes a uint as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void faj(void* p0);

    /// <summary>
    /// Takes and returns SlQMdTextInfoCb*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMdTextInfoCb* fkx(SlQMdTextInfoCb* p0);

    /// <summary>
    /// sbyte* overload of fcm; the bytes must be encoded and pinned by the caller.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]    
    internal static extern unsafe QString* fcm(QString* p0, sbyte* p1);

    /// <summary>
    /// fbx overload with three ints before the QChar; an int third argument selects this one over
    /// the uint form.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fbx(QString* p0, QString* p1, int p2, int p3, int p4, QChar p5);

    /// <summary>
    /// Int-returning member with an ri* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fky(ri* p0);

    /// <summary>
    /// ri* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fkz(ri* p0);

    /// <summary>
    /// One-pointer overload of fla, taking and returning ri*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ri* fla(ri* p0);

    /// <summary>
    /// Int-returning member with an rg* as this, like fkb.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flb(rg* p0);

    /// <summary>
    /// The double pointer lets the callee store an adapter pointer into caller storage: pass
    /// &amp;adapterVar and read adapterVar after the call; the int and sbyte** follow as Cdecl
    /// stack arguments popped by the caller.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flc(SlSnxTopoAdapter** p0, int p1, sbyte** p2);

    /// <summary>
    /// Cdecl taking the same double pointer as flc, so the callee can read or overwrite the
    /// caller's pointer variable.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fld(SlSnxTopoAdapter** p0);

    /// <summary>
    /// Named like the C routine that parses leading decimal digits: the bytes "42abc" yield 42, and
    /// input with no leading digits yields 0.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int atol(sbyte* p0);

    /// <summary>
    /// ri* as this with an int; the result is typed as a QVariant*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]    
    internal static extern unsafe QVariant* fle(ri* p0, int p1);

    /// <summary>
    /// flf takes a pointer-to-pointer and flg the pointer itself; passing &amp;p to flg or p to flf
    /// does not compile without a cast, which keeps the two apart.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flf(SlDcAdapter** p0);

    /// <summary>
    /// Cdecl with the adapter pointer as a plain stack argument rather than as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flg(SlDcAdapter* p0);

    /// <summary>
    /// Takes and returns SlArcDrv*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlArcDrv* flh(SlArcDrv* p0);

    /// <summary>
    /// SlArcDrv as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fli(SlArcDrv* p0);

    /// <summary>
    /// SlArcDrv as this, a QStringList*, a QString* and a raw callback interface pointer; flk has
    /// exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flj(SlArcDrv* p0, QStringList* p1, QString* p2, SlArcDrvCBInterface* p3);

    /// <summary>
    /// Same signature as flj.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flk(SlArcDrv* p0, QStringList* p1, QString* p2, SlArcDrvCBInterface* p3);

    /// <summary>
    /// SlArcDrv as this, a QStringList*, an enum, a long* receiving a 64-bit value and an aet*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fll(SlArcDrv* p0, QStringList* p1, SlArcDrvDataListTypeEnum p2, long* p3, aet* p4);

    /// <summary>
    /// Int-returning member on SlArcDrv with only this; fln matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flm(SlArcDrv* p0);

    /// <summary>
    /// Same signature as flm.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fln(SlArcDrv* p0);

    /// <summary>
    /// StdCall with one uint, the shape of the Win32 Sleep, whose argument is milliseconds: 1000
    /// pauses the calling thread for about one second.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// QString as this returning an int, with a bool* flag written into caller storage and an int
    /// by value.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flo(QString* p0, bool* p1, int p2);

    /// <summary>
    /// Takes and returns SlQMd*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlQMd* flp(SlQMd* p0);

    /// <summary>
    /// SlQMd as this, a nested SlQMdDrvObjTypeEnum by value and an ads*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flq(SlQMd* p0, SlQMd.SlQMdDrvObjTypeEnum p1, ads* p2);

    /// <summary>
    /// flr is overloaded on its last two pointers: a QStringList* with an ri* here, a QString* with
    /// a QVariant* below.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flr(SlQMd* p0, int p1, QStringList* p2, ri* p3);

    /// <summary>
    /// QString* and QVariant* overload of flr.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flr(SlQMd* p0, int p1, QString* p2, QVariant* p3);

    /// <summary>
    /// SlQMd as this, an int and two QString* arguments.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fls(SlQMd* p0, int p1, QString* p2, QString* p3);

    /// <summary>
    /// SlQMd as this, a nested SlQMdSnxActionEnum, an int and a text-info callback pointer; flu has
    /// exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flt(SlQMd* p0, SlQMd.SlQMdSnxActionEnum p1, int p2, SlQMdTextInfoCb* p3);

    /// <summary>
    /// Same signature as flt.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flu(SlQMd* p0, SlQMd.SlQMdSnxActionEnum p1, int p2, SlQMdTextInfoCb* p3);

    /// <summary>
    /// Cdecl with one signed-byte pointer, returning an SlMd* in EAX; the bytes must be encoded and
    /// pinned first.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlMd* flv(sbyte* p0);

    /// <summary>
    /// Cdecl taking the address of an SlMd* variable, so the callee can read or overwrite the
    /// caller's pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void flw(SlMd** p0);

    /// <summary>
    /// SlMd as this, an SlmdSnxActionEnum, an int and an SlMdDlgText*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int flx(SlMd* p0, SlmdSnxActionEnum p1, int p2, SlMdDlgText* p3);

    /// <summary>
    /// Takes and returns SlAeEventPtrListCB*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeEventPtrListCB* fly(SlAeEventPtrListCB* p0);

    /// <summary>
    /// SlAeEventPtrListCB as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void flz(SlAeEventPtrListCB* p0);

    /// <summary>
    /// Takes and returns SlAeEventSinkCB*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlAeEventSinkCB* fma(SlAeEventSinkCB* p0);

    /// <summary>
    /// SlAeEventSinkCB as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fmb(SlAeEventSinkCB* p0);

    /// <summary>
    /// SlAeEventPtrListCB as this, a QString* and a uint, the fiw shape plus that uint.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmc(SlAeEventPtrListCB* p0, QString* p1, uint p2);

    /// <summary>
    /// SlAeEventPtrListCB as this with an int, mirroring fix.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmd(SlAeEventPtrListCB* p0, int p1);

    /// <summary>
    /// SlAeEventPtrListCB as this with an abx*, mirroring fiy.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fme(SlAeEventPtrListCB* p0, abx* p1);

    /// <summary>
    /// SlAeEventPtrListCB as this with an acd*, mirroring fiz.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmf(SlAeEventPtrListCB* p0, acd* p1);

    /// <summary>
    /// SlAeEventPtrListCB as this with a uint and an acc*, mirroring fja.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmg(SlAeEventPtrListCB* p0, uint p1, acc* p2);

    /// <summary>
    /// SlAeEventPtrListCB as this with a uint and an xx*, mirroring fjb.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmh(SlAeEventPtrListCB* p0, uint p1, xx* p2);

    /// <summary>
    /// Int-returning member on SlAeEventPtrListCB with only this; fmj matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmi(SlAeEventPtrListCB* p0);

    /// <summary>
    /// Same signature as fmi.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmj(SlAeEventPtrListCB* p0);

    /// <summary>
    /// SlAeEventPtrListCB as this; the result is typed as an abk*, like fjg.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe abk* fmk(SlAeEventPtrListCB* p0);

    /// <summary>
    /// SlAeEventSinkCB as this with a QString*; int result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fml(SlAeEventSinkCB* p0, QString* p1);

    /// <summary>
    /// SlAeEventSinkCB as this with an int.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmm(SlAeEventSinkCB* p0, int p1);

    /// <summary>
    /// SlAeEventSinkCB as this with an acd*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmn(SlAeEventSinkCB* p0, acd* p1);

    /// <summary>
    /// SlAeEventSinkCB as this with a uint and an acc*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmo(SlAeEventSinkCB* p0, uint p1, acc* p2);

    /// <summary>
    /// SlAeEventSinkCB as this with a uint and an xx*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmp(SlAeEventSinkCB* p0, uint p1, xx* p2);

    /// <summary>
    /// Int-returning member on SlAeEventSinkCB with only this; fmr matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmq(SlAeEventSinkCB* p0);

    /// <summary>
    /// Same signature as fmq.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmr(SlAeEventSinkCB* p0);

    /// <summary>
    /// Cdecl with a QString*, a byte pointer and an int, all plain stack arguments; the caller pops
    /// 12 bytes on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fms(QString* p0, sbyte* p1, int p2);

    /// <summary>
    /// sbyte* overload of fgg.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fgg(QString* p0, sbyte* p1);

    /// <summary>
    /// SlCap as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fmt(SlCap* p0);

    /// <summary>
    /// SlCapNamespace as this with a QString* and a raw byte pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapNamespace* fmu(SlCapNamespace* p0, QString* p1, sbyte* p2);

    /// <summary>
    /// SlCapNamespace as this, a uint and a ulong; on x86 the callee pops 12 bytes.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fmv(SlCapNamespace* p0, uint p1, ulong p2);

    /// <summary>
    /// Cdecl with five QString* arguments, 20 bytes on x86 popped by the caller; the result is an
    /// SlCapErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlCapErrorEnum fmw(QString* p0, QString* p1, QString* p2, QString* p3, QString* p4);

    /// <summary>
    /// Cdecl taking the address of an adapter pointer variable, so the callee can store a pointer
    /// into it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmx(SlSmSystemManagerAdapter** p0);

    /// <summary>
    /// Cdecl with the adapter pointer itself as a plain stack argument.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fmy(SlSmSystemManagerAdapter* p0);

    /// <summary>
    /// QString as this with another QString* of the result's type.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fmz(QString* p0, QString* p1);

    /// <summary>
    /// QString as this; the U1 result reads only the low byte.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool fna(QString* p0);

    /// <summary>
    /// Int-returning member with an alb* as this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fnb(alb* p0);

    /// <summary>
    /// alb* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fnc(alb* p0);

    /// <summary>
    /// Takes and returns alb*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe alb* fnd(alb* p0);

    /// <summary>
    /// aky* as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fne(aky* p0);

    /// <summary>
    /// Takes and returns aky*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe aky* fnf(aky* p0);

    /// <summary>
    /// Cdecl taking the address of an SlTraceAdapter* variable, so the callee can store a pointer
    /// into it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fng(SlTraceAdapter** p0);

    /// <summary>
    /// Cdecl with the SlTraceAdapter* itself as a plain stack argument.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fnh(SlTraceAdapter* p0);

    /// <summary>
    /// Two-pointer overload of fla; the argument count chooses it over the one-pointer form.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ri* fla(ri* p0, ri* p1);

    /// <summary>
    /// SlTraceSessConn as this, two uint values, a QString* and a bool* flag written into caller
    /// storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fni(SlTraceSessConn* p0, uint p1, uint p2, QString* p3, bool* p4);

    /// <summary>
    /// Ten arguments after this, each 4 bytes on x86, so the callee pops 40 bytes; the uint* and
    /// bool* let the native side write values back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnj(SlTraceSessConn* p0, uint p1, uint* p2, QString* p3, QString* p4, aky* p5, akz* p6, ala* p7, aky* p8, alb* p9, bool* p10);

    /// <summary>
    /// SlTraceSessConn as this with a QString* and an int* written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnk(SlTraceSessConn* p0, QString* p1, int* p2);

    /// <summary>
    /// SlTraceSessConn as this and nothing else, returning an SlTraceErrEnum; fnn, fno and fns
    /// match.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnl(SlTraceSessConn* p0);

    /// <summary>
    /// Two enum pointers let the callee write a session state and an error value into caller
    /// storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnm(SlTraceSessConn* p0, TraceSessStateEnum* p1, SlTraceErrEnum* p2);

    /// <summary>
    /// Same signature as fnl.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnn(SlTraceSessConn* p0);

    /// <summary>
    /// Same signature as fnl and fnn.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fno(SlTraceSessConn* p0);

    /// <summary>
    /// SlTraceSessConn as this with a bool* written back.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnp(SlTraceSessConn* p0, bool* p1);

    /// <summary>
    /// SlTraceSessConn as this with an alg*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnq(SlTraceSessConn* p0, alg* p1);

    /// <summary>
    /// SlTraceSessConn as this, a TraceDataEventEnum and three uint values.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fnr(SlTraceSessConn* p0, TraceDataEventEnum p1, uint p2, uint p3, uint p4);

    /// <summary>
    /// Same signature as fnl, fnn and fno.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceErrEnum fns(SlTraceSessConn* p0);

    /// <summary>
    /// alb* as this with an int; the int* result can be read or written directly, and fsh has the
    /// same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* fnt(alb* p0, int p1);

    /// <summary>
    /// Same signature as fnt.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* fsh(alb* p0, int p1);

    /// <summary>
    /// aky* as this with an int; the double* result addresses 8-byte values, so stepping it by 1
    /// advances 8 bytes, and fsi matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* fnu(aky* p0, int p1);

    /// <summary>
    /// Same signature as fnu.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* fsi(aky* p0, int p1);

    /// <summary>
    /// Cdecl with a QString*, a uint and an int as plain stack arguments popped by the caller.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fnv(QString* p0, uint p1, int p2);

    /// <summary>
    /// uint overload of fbx; a uint third argument such as 5u selects it over the int form.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QString* fbx(QString* p0, QString* p1, uint p2, int p3, int p4, QChar p5);

    /// <summary>
    /// SlTraceSessConnEvents as this with an SlTraceAdapter*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTraceSessConnEvents* fnw(SlTraceSessConnEvents* p0, SlTraceAdapter* p1);

    /// <summary>
    /// SlTraceSessConnEvents as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fnx(SlTraceSessConnEvents* p0);

    /// <summary>
    /// Takes and returns SlTrp*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTrp* fny(SlTrp* p0);

    /// <summary>
    /// SlTrp as this, an int and an sbyte**, an array of byte-string pointers with each entry one
    /// 4-byte slot on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fnz(SlTrp* p0, int p1, sbyte** p2);

    /// <summary>
    /// Int-returning member on SlTrp with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int foa(SlTrp* p0);

    /// <summary>
    /// SlTrp as this with a QString* and an int* written back; returns an eTripErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fob(SlTrp* p0, QString* p1, int* p2);

    /// <summary>
    /// SlTrp as this with an int; fod and foe share this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foc(SlTrp* p0, int p1);

    /// <summary>
    /// Same signature as foc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fod(SlTrp* p0, int p1);

    /// <summary>
    /// Same signature as foc and fod.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foe(SlTrp* p0, int p1);

    /// <summary>
    /// SlTrp as this, two ints and a QString*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fof(SlTrp* p0, int p1, int p2, QString* p3);

    /// <summary>
    /// fog is overloaded with and without a trailing int; the argument count selects, and foh has
    /// the same pair.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fog(SlTrp* p0, QString* p1, int p2);

    /// <summary>
    /// One-argument fog overload.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fog(SlTrp* p0, QString* p1);

    /// <summary>
    /// Two-argument foh overload, the same types as fog's.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foh(SlTrp* p0, QString* p1, int p2);

    /// <summary>
    /// One-argument foh overload.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foh(SlTrp* p0, QString* p1);

    /// <summary>
    /// byte* is unsigned, unlike the sbyte* used elsewhere, so values 128 to 255 read back as
    /// themselves.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foi(SlTrp* p0, byte* p1);

    /// <summary>
    /// SlTrp as this and nothing else, returning an eTripErrorEnum.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum foj(SlTrp* p0);

    /// <summary>
    /// SlTrp as this with an unsigned byte pointer and an int.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eTripErrorEnum fok(SlTrp* p0, byte* p1, int p2);

    /// <summary>
    /// SlTrp as this with an SlTrpCB*; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fol(SlTrp* p0, SlTrpCB* p1);

    /// <summary>
    /// Takes and returns SlTrpCB*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlTrpCB* fom(SlTrpCB* p0);

    /// <summary>
    /// SlTrpCB as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fon(SlTrpCB* p0);

    /// <summary>
    /// SlToolMngmntSvc as this with an int; the result has the same type as p0.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlToolMngmntSvc* foo(SlToolMngmntSvc* p0, int p1);

    /// <summary>
    /// SlToolMngmntSvc as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fop(SlToolMngmntSvc* p0);

    /// <summary>
    /// SlToolMngmntSvc as this with a callback interface pointer; fos has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int foq(SlToolMngmntSvc* p0, ISlNewToolInfoCb* p1);

    /// <summary>
    /// Same signature as foq.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fos(SlToolMngmntSvc* p0, ISlNewToolInfoCb* p1);

    /// <summary>
    /// Two-pointer overload of fot; fox has exactly this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlString* fot(SlString* p0, SlString* p1);

    /// <summary>
    /// SlString as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fou(SlString* p0);

    /// <summary>
    /// SlString as this returning a raw signed-byte pointer, where bytes 0x80 to 0xFF read as -128
    /// to -1.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* fov(SlString* p0);

    /// <summary>
    /// Int-returning member on SlString with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fow(SlString* p0);

    /// <summary>
    /// One-pointer overload of fot.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlString* fot(SlString* p0);

    /// <summary>
    /// Same signature as the two-pointer fot.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlString* fox(SlString* p0, SlString* p1);

    /// <summary>
    /// SlDmDisplayManager as this with a QObject*; the result has the same type as p0.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlDmDisplayManager* foy(SlDmDisplayManager* p0, QObject* p1);

    /// <summary>
    /// SlDmDisplayManager as this with only a QString*; fpb matches.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int foz(SlDmDisplayManager* p0, QString* p1);

    /// <summary>
    /// SlDmDisplayManager as this, a QString* and a U1 bool; fpe and fpi share this signature.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpa(SlDmDisplayManager* p0, QString* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Same signature as foz.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpb(SlDmDisplayManager* p0, QString* p1);

    /// <summary>
    /// First of six members, fpc, fpd, fpf, fpg, fph and fpj, taking two QString* and a U1 bool
    /// with identical signatures.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpc(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fpc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpd(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fpa.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpe(SlDmDisplayManager* p0, QString* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Same signature as fpc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpf(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fpc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpg(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fpc.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fph(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Same signature as fpa and fpe.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpi(SlDmDisplayManager* p0, QString* p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Last of the six two-QString, one-bool members.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpj(SlDmDisplayManager* p0, QString* p1, QString* p2, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

    /// <summary>
    /// SlDmDisplayManager as this with a QString* and a QStringList*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpk(SlDmDisplayManager* p0, QString* p1, QStringList* p2);

    /// <summary>
    /// Two U1 bools, each sent as a single byte yet each filling a 4-byte stack slot on x86.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpl(SlDmDisplayManager* p0, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// SlDmDisplayManager as this with a bool* written into caller storage.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpm(SlDmDisplayManager* p0, bool* p1);

    /// <summary>
    /// Int-returning member on SlDmDisplayManager with only this.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fpn(SlDmDisplayManager* p0);

    /// <summary>
    /// Takes and returns SlDmDisplayManagerCallbackV0*.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SlDmDisplayManagerCallbackV0* fpo(SlDmDisplayManagerCallbackV0* p0);

    /// <summary>
    /// SlDmDisplayManagerCallbackV0 as this, no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fpp(SlDmDisplayManagerCallbackV0* p0);

    /// <summary>
    /// SlDmDisplayManagerCallbackV0 as this with a U1 bool; no result.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fpq(SlDmDisplayManagerCallbackV0* p0, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Native body in this image taking no arguments; C# cannot dereference the void* result
    /// without first casting it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// C runtime exit-time cleanup that runs registered exit handlers and flushes streams but
    /// returns instead of ending the process.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Ends the process abnormally without running exit handlers; the call does not return.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Seeds the value that stack buffer checks compare against, so it must run before any guarded
    /// function that relies on that value returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Exception filter used during frame unwinding; its int result is a filter disposition, where
    /// 1 means execute the handler and 0 means continue the search.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Calls the installed terminate handler, whose default action is abort; it does not return.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
}
