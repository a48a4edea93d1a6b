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
        public void CallbackDelegatesCrossToFunctionPointersAndBack()
        {
            int seen = 0;
            eddCallBack cb = (f, h, meta, v) => { seen = (int)f * 1000 + (int)h; return 7; };
            IntPtr fp = Marshal.GetFunctionPointerForDelegate(cb);
            var back = Marshal.GetDelegateForFunctionPointer<eddCallBack>(fp);
            Assert.Equal(7, back(EDD_CALLBACK_FUNC.DD_CB_READ, 42, IntPtr.Zero, IntPtr.Zero));
            Assert.Equal((int)EDD_CALLBACK_FUNC.DD_CB_READ * 1000 + 42, seen);

            string got = null;
            DLG_CompilerMessageNotify notify = (level, msg, no, file, line) => got = level + ":" + msg + ":" + no + ":" + file + ":" + line;
            var notifyBack = Marshal.GetDelegateForFunctionPointer<DLG_CompilerMessageNotify>(Marshal.GetFunctionPointerForDelegate(notify));
            notifyBack(default(mEDD_CompileLogLevel), "missing item", 12, "a.ddl", 3);
            Assert.Equal(default(mEDD_CompileLogLevel) + ":missing item:12:a.ddl:3", got);

            EDDL_ATTRID changed = default(EDDL_ATTRID);
            uint handle = 0;
            DLG_MetaAttributeChangedNotify attr = (h, id) => { handle = h; changed = id; };
            var attrBack = Marshal.GetDelegateForFunctionPointer<DLG_MetaAttributeChangedNotify>(Marshal.GetFunctionPointerForDelegate(attr));
            EDDL_ATTRID some = (EDDL_ATTRID)Enum.GetValues(typeof(EDDL_ATTRID)).GetValue(1);
            attrBack(9, some);
            Assert.Equal(9u, handle);
            Assert.Equal(some, changed);
            GC.KeepAlive(cb); GC.KeepAlive(notify); GC.KeepAlive(attr);
        }

        [Fact]
        public void StructLayoutsMatchTheNativeRecords()
        {
            int ptr = IntPtr.Size;
            Assert.Equal(ptr == 8 ? 16 : 8, Marshal.SizeOf(typeof(EDD_HOBJECTARRAY)));
            Assert.Equal(ptr == 8 ? 16 : 8, Marshal.SizeOf(typeof(mEDD_ATTRPOS)));
            Assert.Equal(ptr, (int)Marshal.OffsetOf(typeof(mEDD_ATTRPOS), "hEddObject"));
            Assert.Equal(8, Marshal.SizeOf(typeof(mEDD_PD_READ_REQ_NODE)));
            Assert.Equal(4, (int)Marshal.OffsetOf(typeof(mEDD_PD_READ_REQ_NODE), "wSubIndex"));
            Assert.Equal(8, Marshal.SizeOf(typeof(mEDD_PD_WRITE_ERROR_RESP_NODE)));
        }

        [Fact]
        public void RelationTableEntryCarriesRelationTypeAndCoupling()
        {
            var item = new mEDD_RELINFOITEM { relID = "r1", relType = mEDD_RELTYPE_BODY.EDD_CHILD_RELATION, relCoupling = mEDD_RELCOUPLING.EDD_AGGREGATION };
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(mEDD_RELINFOITEM)));
            try
            {
                Marshal.StructureToPtr(item, p, false);
                var back = Marshal.PtrToStructure<mEDD_RELINFOITEM>(p);
                Assert.Equal("r1", back.relID);
                Assert.Equal(mEDD_RELTYPE_BODY.EDD_CHILD_RELATION, back.relType);
                Assert.Equal(mEDD_RELCOUPLING.EDD_AGGREGATION, back.relCoupling);
                Marshal.DestroyStructure<mEDD_RELINFOITEM>(p);
            }
            finally { Marshal.FreeHGlobal(p); }
        }
    }
}
