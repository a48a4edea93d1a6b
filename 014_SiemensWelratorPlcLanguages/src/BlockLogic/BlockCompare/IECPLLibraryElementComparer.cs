/*
 * Sorts library elements by name, ignoring case, for a sorted merge; a null element sorts before
 * any non-null one.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Orders library elements for the sorted merge with a library: by name, case ignored.
    /// </summary>
    internal sealed class IECPLLibraryElementComparer : IComparer<ICoreObject>
    {
        private readonly IHelper m_Helper;

        public IECPLLibraryElementComparer(IHelper helper)
        {
            m_Helper = helper;
        }

        public int Compare(ICoreObject x, ICoreObject y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            // Ordinal ignore-case means "Motor" and "MOTOR" compare as 0, so elements whose names
            // differ only in case take the same place.
            return string.Compare((string)x.GetName(), (string)y.GetName(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
