/*
 * xUnit tests for the interop types that pass callbacks and structs across the native boundary.
 * The first test checks the text that the Start.Part003 helpers return for a callback and for
 * notifications, including the rejected case. The second checks struct sizes and field offsets,
 * which change with pointer width. The third writes a relation entry into unmanaged memory and
 * reads it back.
 */
using System;
using System.Runtime.InteropServices;
using Siemens.Automation.Edd.Base.EddlApiWrapper;
using Xunit;

namespace Tests.Part003
{
    /// <summary>003 is the type library through which callers hand delegates and structs to the native EDD engine.</summary>
    public class EddlApiWrapperTests
    {
        [Fact]
        public void TheEngineCallsTheCallbacksBackAcrossFunctionPointers()
        {
            // The expected text embeds the enum's numeric value through a cast, so it follows
            // whatever DD_CB_READ is defined as, and the handle passed as "42" comes back
            // unchanged.
            Assert.Equal(new[] { "callback DD_CB_READ (" + (int)EDD_CALLBACK_FUNC.DD_CB_READ + ") on handle 42", "result 0" }, Start.Part003.Callback("DD_CB_READ", "42"));
            Assert.Equal(new[] { "compiler Error (2) 12 at a.ddl:3: missing item" }, Start.Part003.Notify(new[] { "compiler", "Error", "missing item", "12", "a.ddl", "3" }));
            Assert.Equal(new[] { "attribute DDA_MANUFACTURER (2) changed on handle 9" }, Start.Part003.Notify(new[] { "attribute", "9", "2" }));
            // With the severity word "Fatal" in place of "Error", Notify throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Start.Part003.Notify(new[] { "compiler", "Fatal", "x", "1", "a.ddl", "1" }));
        }

        [Fact]
        public void StructLayoutsMatchTheNativeRecords()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the expected sizes
            // switch between 16 and 8 bytes.
            int ptr = IntPtr.Size;
            Assert.Equal(ptr == 8 ? 16 : 8, Marshal.SizeOf(typeof(EDD_HOBJECTARRAY)));
            Assert.Equal(ptr == 8 ? 16 : 8, Marshal.SizeOf(typeof(mEDD_ATTRPOS)));
            // hEddObject starts one pointer width into the struct: offset 8 on 64-bit, 4 on
            // 32-bit.
            Assert.Equal(ptr, (int)Marshal.OffsetOf(typeof(mEDD_ATTRPOS), "hEddObject"));
            // These two node structs are 8 bytes whatever the pointer width.
            Assert.Equal(8, Marshal.SizeOf(typeof(mEDD_PD_READ_REQ_NODE)));
            Assert.Equal(4, (int)Marshal.OffsetOf(typeof(mEDD_PD_READ_REQ_NODE), "wSubIndex"));
            Assert.Equal(8, Marshal.SizeOf(typeof(mEDD_PD_WRITE_ERROR_RESP_NODE)));
        }

        [Fact]
        public void RelationTableEntryCarriesRelationTypeAndCoupling()
        {
            var item = new mEDD_RELINFOITEM { relID = "r1", relType = mEDD_RELTYPE_BODY.EDD_CHILD_RELATION, relCoupling = mEDD_RELCOUPLING.EDD_AGGREGATION };
            // Memory from AllocHGlobal is outside the garbage collector, so the finally block
            // frees it even when an assertion throws.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(mEDD_RELINFOITEM)));
            try
            {
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(item, p, false);
                var back = Marshal.PtrToStructure<mEDD_RELINFOITEM>(p);
                Assert.Equal("r1", back.relID);
                Assert.Equal(mEDD_RELTYPE_BODY.EDD_CHILD_RELATION, back.relType);
                Assert.Equal(mEDD_RELCOUPLING.EDD_AGGREGATION, back.relCoupling);
                // DestroyStructure releases the unmanaged data that StructureToPtr created for
                // fields such as the relID string; FreeHGlobal then frees the block itself.
                Marshal.DestroyStructure<mEDD_RELINFOITEM>(p);
            }
            finally { Marshal.FreeHGlobal(p); }
        }
    }
}
