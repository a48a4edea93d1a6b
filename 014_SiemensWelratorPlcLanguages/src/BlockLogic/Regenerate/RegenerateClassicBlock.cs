/*
 * Regenerates a classic block's interface and body from its loaded binary when the block's
 * timestamps show a change since the last regeneration. Body regeneration runs under a timestamp
 * lockout and write access on the ident manager, then branches on block type. Data blocks have
 * their interface bytes cut out after the header and dissected as an online binary, while code
 * blocks go to InternalRegenerateForCodeblock. A successful data-block pass stores the code
 * timestamp, so BodyNeedsRegeneration stays false until the code changes again. Byte helpers read
 * integers from the binary, and Regenerate hands one compile unit to RegenerateSTL.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Automation.Basics.Naming;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.Blocks;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.ObjectModel;
using Siemens.Welrator.Lang.ObjectModel.Text;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.CodeObject;
using Siemens.Welrator.Lang.PLInternal.Logging;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.BlockLogic.STL.Regenerate;
using Siemens.Welrator.PlcLanguages.BlockLogic.Utilities;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface.Members;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Regenerate
{
    internal sealed partial class RegenerateClassicBlock : IRegenerateClassicBlock
    {
        #region fields

        private readonly IBlock m_Block;
        /// <summary>
        /// Timestamps as seen at the last regeneration; they start at default(DateTime), so a new
        /// instance treats a block with any other timestamp as changed.
        /// </summary>
        private DateTime m_LastInterfaceModified;
        private DateTime m_LastCodeModified;

        /// <summary>
        /// Byte offsets of four-byte length fields in the block binary; the data-block path reads
        /// the one at c_OffsetMc7Length.
        /// </summary>
        private const int c_OffsetTotalLength = 8;
        private const int c_OffsetMc7Length = 12;
        private const int c_OffsetAsSsbLength = 16;
        private const int c_OffsetAddInfoLength = 20;
        /// <summary>
        /// Minimum binary size accepted for a data block.
        /// </summary>
        private const int c_BlockHeaderLength = 78;

        #endregion // fields

        #region construction

        public RegenerateClassicBlock(IBlock block)
        {
            if (block == null)
            {
                throw new ArgumentNullException("block");
            }

            m_Block = block;
        }

        #endregion // construction

        #region IRegenerateClassicBlock members

        public bool InterfaceNeedsRegeneration()
        {
            // For an online block, a changed interface timestamp or pending body regeneration
            // forces interface regeneration; otherwise the interface checks below decide.
            if (m_Block.IsOnlineBlock())
            {
                if (m_Block.TimeStamps.InterfaceModified != m_LastInterfaceModified ||
                    this.BodyNeedsRegeneration())
                {
                    return true;
                }
            }

            // An interface that does not implement IBLBlockInterfaceInternal counts as needing
            // regeneration, as does one not yet regenerated.
            IBLBlockInterfaceInternal blockInterface = m_Block.BlockInterface as IBLBlockInterfaceInternal;
            if (blockInterface == null)
            {
                return true;
            }

            if (!blockInterface.HasRegeneratedInterface())
            {
                return true;
            }

            return false;
        }

        public bool BodyNeedsRegeneration()
        {
            return m_Block.TimeStamps.CodeModified != m_LastCodeModified;
        }

        public bool RegenerateInterface()
        {
            // Returns true without doing work when nothing is stale.
            if (this.InterfaceNeedsRegeneration())
            {
                return this.InternalRegenerateInterface();
            }
            return true;
        }

        public bool RegenerateBody(IClassicLoadableBinary loadableBinary)
        {
            // An explicit binary takes precedence; without one the block's own LoadableBinary is
            // used, and when that is also null the body is not regenerated.
            if (BodyNeedsRegeneration())
            {
                if (loadableBinary == null)
                {
                    if (m_Block.LoadableBinary == null)
                    {
                        return false;
                    }
                    // A cast: a block binary of another type throws InvalidCastException.
                    loadableBinary = (IClassicLoadableBinary)m_Block.LoadableBinary;
                }

                return InternalRegenerateBody(loadableBinary);
            }

            return true;
        }

        internal bool InternalRegenerateForDatablock(IClassicLoadableBinary loadableBinary)
        {
            byte[] clb = loadableBinary.Binary;

            if (clb == null || clb.Length == 0)
            {
                return false; // we are sorry
            }

            // Shorter binaries are rejected before any offset is read, which also keeps the
            // four-byte read at offset 12 in range.
            if (clb.Length < c_BlockHeaderLength)
            {
                return false; // we are sorry, this is not a valid datablock
            }


            // Reads bytes 12 to 15 with the first byte least significant; for example bytes 10 00
            // 00 00 give 16.
            int dataLength = ConvertToInt(clb, c_OffsetMc7Length, false);

            // A zero or negative length counts as success but leaves m_LastCodeModified unchanged,
            // so the body stays marked for regeneration.
            if (dataLength <= 0)
            {
                return true; // no interface info no big thing
            }


            // A direct cast: a null BlockInterface skips dissection, while a non-matching type
            // throws.
            var blockInterfaceOnline = (IBlockInterfaceOnlineBinary)m_Block.BlockInterface;
            if (blockInterfaceOnline != null)
            {
                int headerLength = loadableBinary.Header.Length;
                // Ensures dataLength bytes fit after the header; a 100-byte binary with a 36-byte
                // header allows at most 64. Comparing against a subtraction avoids overflowing
                // headerLength + dataLength.
                if (headerLength < 0 || headerLength > clb.Length || dataLength > clb.Length - headerLength)
                {
                    return false; // we are sorry, this is not a valid datablock
                }

                byte[] interfaceData = new byte[dataLength];
                Array.Copy(clb, headerLength, interfaceData, 0, dataLength);

                // Wraps only the interface bytes, stamped with the ticks of the structure-modified
                // time.
                OnlineBinary ob = new OnlineBinary(null, null, interfaceData, (ulong)m_Block.TimeStamps.StructureModified.Ticks);

                blockInterfaceOnline.DissectOnlineBinary(null, ob, false);
            }

            // Recorded only after the data was accepted, so a rejected binary leaves the body
            // marked for regeneration.
            m_LastCodeModified = m_Block.TimeStamps.CodeModified;

            return true;
        }
        #endregion // IRegenerateBlock members

        #region private methods

        private bool InternalRegenerateBody(IClassicLoadableBinary loadableBinary)
        {
            // Timestamp changes are locked out for the whole regeneration, and write access on the
            // ident manager is held around both branches.
            using (m_Block.TimeStamps.LockoutChanges())
            {
                using (m_Block.IdentManager.Register(IdentManagerRegisterMode.WriteAccess))
                {
                    if (m_Block.Blocktype == BlockClass.DB)
                    {
                        return InternalRegenerateForDatablock(loadableBinary);
                    }
                    return InternalRegenerateForCodeblock(loadableBinary);
                }
            }
        }

        /// <summary>
        /// Converts each compile unit to the block's own language; a failed unit makes the result
        /// false but does not stop the loop.
        /// </summary>
        private bool ConvertTo()
        {
            bool allCompileUnitsConverted = true;

            ProgrammingLanguage invariantLanguage = m_Block.Language;
            ICompileUnitCollection sourceCompileUnits = m_Block.CompileUnits;

            using (m_Block.IdentManager.Register(IdentManagerRegisterMode.WriteAccess))
            {
                // Convert all code
                foreach (ICompileUnit compileUnit in sourceCompileUnits)
                {
                    if (!compileUnit.ConvertTo(invariantLanguage, false))
                    {
                        allCompileUnitsConverted = false;
                    }
                }
            }
            return allCompileUnitsConverted;
        }

        /// <summary>
        /// Builds an int from four bytes. With the flag false the first byte is least significant,
        /// with true it is most significant: bytes 01 02 00 00 give 513 or 16908288. A top byte of
        /// 0x80 or more gives a negative value.
        /// </summary>
        private static int ConvertToInt(byte[] buffer, int offset, bool littleEndian)
        {
            int result;
            if (littleEndian == false)
            {
                result = buffer[offset];
                result += buffer[offset + 1] << 8;
                result += buffer[offset + 2] << 16;
                result += buffer[offset + 3] << 24;
            }
            else
            {
                result = buffer[offset] << 24;
                result += buffer[offset + 1] << 16;
                result += buffer[offset + 2] << 8;
                result += buffer[offset + 3];
            }
            return result;
        }

        /// <summary>
        /// Two-byte counterpart of ConvertToInt with the same byte order per flag; bytes 34 12 give
        /// 0x1234 when the flag is false.
        /// </summary>
        private static ushort ConvertToUShort(byte[] buffer, int offset, bool littleEndian)
        {
            ushort result;
            if (littleEndian == false)
            {
                result = buffer[offset];
                result += (ushort)(buffer[offset + 1] << 8);
            }
            else
            {
                result = (ushort)(buffer[offset] << 8);
                result += buffer[offset + 1];
            }
            return result;
        }

        /// <summary>
        /// Copies length bytes from startIndex; the range must lie inside source, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private static byte[] CopyTo(byte[] source, int startIndex, int length)
        {
            byte[] result = new byte[length];

            for (int count = 0; count < length; count++)
            {
                result[count] = source[startIndex + count];
            }
            return result;
        }

        /// <summary>
        /// Regenerat compileUnit
        /// </summary>
        /// <returns> operation success</returns>
        private static bool Regenerate(IOnlineCompileUnit onlineNetworkRegenerator, ICompileUnit compileUnit)
        {
            // Working context and ident manager come from the compile unit's parent, and the
            // online unit's compilation bytes are the input.
            IWorkingContext workingContext = compileUnit.Parent.DlcLocater().WorkingContext;
            IIdentManager identManager = (IIdentManager)compileUnit.Parent.IdentManager;
            RegenerateSTL regenerator = new RegenerateSTL(workingContext, compileUnit, identManager);
            return regenerator.Regenerate(onlineNetworkRegenerator.Compilation, onlineNetworkRegenerator);
        }
        #endregion // private methods
    }
}
