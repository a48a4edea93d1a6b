using System;
using System.Linq;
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
    /// <summary>
    /// The other half of <see cref="RegenerateClassicBlock"/>: regenerating the interface and the code of a
    /// classic code block.
    /// </summary>
    internal sealed partial class RegenerateClassicBlock
    {
        /// <summary>
        /// Regenerates the interface of the block from its loadable binary: the interface section (a data block's data right after
        /// the header, a code block's interface after its code) is handed to the block interface; its time stamp is remembered, so
        /// it is not regenerated again until the block changes.
        /// </summary>
        private bool InternalRegenerateInterface()
        {
            if (!(m_Block.BlockInterface is IBLBlockInterfaceInternal))
            {
                return false;
            }

            var loadableBinary = m_Block.LoadableBinary as IClassicLoadableBinary;
            var blockInterfaceOnline = m_Block.BlockInterface as IBlockInterfaceOnlineBinary;
            byte[] clb = loadableBinary?.Binary;
            if (blockInterfaceOnline != null && clb != null && clb.Length >= c_BlockHeaderLength)
            {
                int headerLength = loadableBinary.Header.Length;
                int codeLength = ConvertToInt(clb, c_OffsetMc7Length, false);
                bool dataBlock = m_Block.Blocktype == BlockClass.DB;
                int offset = dataBlock ? headerLength : headerLength + codeLength;
                int length = dataBlock ? codeLength : ConvertToInt(clb, c_OffsetAsSsbLength, false);
                if (length <= 0 || offset < headerLength || offset > clb.Length - length)
                {
                    return false;
                }
                blockInterfaceOnline.DissectOnlineBinary(null, new OnlineBinary(null, null, CopyTo(clb, offset, length), (ulong)m_Block.TimeStamps.StructureModified.Ticks), false);
            }

            m_LastInterfaceModified = m_Block.TimeStamps.InterfaceModified;
            return true;
        }

        /// <summary>
        /// Regenerates the STL code of a classic code block from its compiled binary: the code section after the header holds
        /// the networks one after the other; the additional info after code and interface begins with the network table (the
        /// number of networks, then the code length of each). Each network is regenerated into the block's compile unit of the
        /// same position, then all are converted into the block's language; the interface section is handed to the block interface.
        /// </summary>
        private bool InternalRegenerateForCodeblock(IClassicLoadableBinary loadableBinary)
        {
            byte[] clb = loadableBinary.Binary;
            if (clb == null || clb.Length < c_BlockHeaderLength || ConvertToInt(clb, c_OffsetTotalLength, false) != clb.Length)
            {
                return false;
            }

            int headerLength = loadableBinary.Header.Length;
            int codeLength = ConvertToInt(clb, c_OffsetMc7Length, false);
            int interfaceLength = ConvertToInt(clb, c_OffsetAsSsbLength, false);
            int addInfoOffset = headerLength + codeLength + interfaceLength;
            int addInfoLength = ConvertToInt(clb, c_OffsetAddInfoLength, false);
            if (codeLength <= 0 || addInfoLength < 2 || addInfoOffset < headerLength || addInfoOffset > clb.Length - addInfoLength)
            {
                return false;
            }

            int networkCount = ConvertToUShort(clb, addInfoOffset, false);
            ICompileUnit[] compileUnits = ((System.Collections.IEnumerable)m_Block.CompileUnits).Cast<ICompileUnit>().ToArray();
            if (networkCount != compileUnits.Length || addInfoLength < 2 + 2 * networkCount)
            {
                return false;
            }

            int offset = headerLength;
            for (int network = 0; network < networkCount; network++)
            {
                int length = ConvertToUShort(clb, addInfoOffset + 2 + 2 * network, false);
                if (offset + length > headerLength + codeLength ||
                    !Regenerate(new OnlineNetwork { Compilation = CopyTo(clb, offset, length) }, compileUnits[network]))
                {
                    return false;
                }
                offset += length;
            }

            if (!ConvertTo())
            {
                return false;
            }

            // The interface section follows the code, as a data block's interface data follows its header.
            var blockInterfaceOnline = m_Block.BlockInterface as IBlockInterfaceOnlineBinary;
            if (blockInterfaceOnline != null && interfaceLength > 0)
            {
                byte[] interfaceData = CopyTo(clb, headerLength + codeLength, interfaceLength);
                blockInterfaceOnline.DissectOnlineBinary(null, new OnlineBinary(null, null, interfaceData, (ulong)m_Block.TimeStamps.StructureModified.Ticks), false);
            }
            m_LastCodeModified = m_Block.TimeStamps.CodeModified;
            return true;
        }

        /// <summary>The compiled code of one network of the block as it came from the PLC.</summary>
        private sealed class OnlineNetwork : IOnlineCompileUnit
        {
            public dynamic Compilation { get; set; }
        }
    }
}
