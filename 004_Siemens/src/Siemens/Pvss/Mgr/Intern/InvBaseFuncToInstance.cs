/*
 * Prepares to apply a function write to a set of datapoint ids. The set is copied into an array
 * that is walked by index, and the service's progress maximum is set to the count. The three
 * droppers and a string handler all share the same service.
 */
using System;
using System.Collections.Generic;


using Siemens.Pvss.Mgr.Types;
using Siemens.Gms.Mgr.Func;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class InvBaseFuncToInstance : InvBase
    {
        internal InvSrvFuncWrite m_InvSrv;
        internal uint[] m_ArrDps;
        internal int m_IndxArrDps;
        internal DropperHlwaFuncWriteInstUpdate m_DropperFuncWriteInstUpdate;
        internal DropperHlwaUpdateProperty m_DropperUpdateProperty;
        internal DropperHlwaDpSetSimple m_DropperSetSimple;
        internal HndlString01 m_HndlString01;

        public InvBaseFuncToInstance(InvSrvFuncWrite invSrv, HashSet<uint> hashDps)
            : base("#FacadeAfterEngReady#", null)
        {
            m_InvSrv = invSrv;
            m_ArrDps = null;
            m_IndxArrDps = 0;
            m_DropperFuncWriteInstUpdate = null;
            m_DropperUpdateProperty = null;
            m_DropperSetSimple = null;
            m_HndlString01 = null;

            invSrv.increment(true);

            // The count becomes both the progress maximum and the array length. An empty set gives
            // a maximum of 0 and a zero-length array. Copying from the HashSet means duplicates
            // cannot occur, but the array order is whatever the set enumerates.
            int countArrDps = hashDps.Count;
            invSrv.m_Progress.m_Max = countArrDps;
            m_ArrDps = new uint[countArrDps];
            hashDps.CopyTo(m_ArrDps);

            DropperHlwaUpdateProperty dropperUpdateProperty = new DropperHlwaUpdateProperty(invSrv);
            m_DropperUpdateProperty = dropperUpdateProperty;
            DropperHlwaFuncWriteInstUpdate dropperFuncWriteInstUpdate = new DropperHlwaFuncWriteInstUpdate(invSrv);
            m_DropperFuncWriteInstUpdate = dropperFuncWriteInstUpdate;
            DropperHlwaDpSetSimple dropperSetSimple = new DropperHlwaDpSetSimple(invSrv, DropperHlwaDpSetSimple.HlwaMode.Simple);
            m_DropperSetSimple = dropperSetSimple;

            // HndlString01 is given the simple-mode set dropper created just above, so it needs
            // that dropper to exist first.
            HndlString01 hndlString01 = new HndlString01(dropperSetSimple);
            m_HndlString01 = hndlString01;
        }
    }
}
