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
    /// <summary>
    /// The other half of <see cref="RegenerateClassicBlock"/>: regenerating the interface and the code of a
    /// classic code block.
    /// </summary>
    internal sealed partial class RegenerateClassicBlock
    {
        /// <summary>
        /// Takes the interface of the block as it stands and remembers its time stamp, so it is not regenerated
        /// again until the block changes.
        /// </summary>
        private bool InternalRegenerateInterface()
        {
            if (!(m_Block.BlockInterface is IBLBlockInterfaceInternal))
            {
                return false;
            }

            m_LastInterfaceModified = m_Block.TimeStamps.InterfaceModified;
            return true;
        }

        /// <summary>
        /// Regenerates the STL code of a classic code block from its compiled binary.
        /// </summary>
        private bool InternalRegenerateForCodeblock(IClassicLoadableBinary loadableBinary)
        {
            byte[] binary = loadableBinary.Binary;
            if (binary == null || binary.Length < c_BlockHeaderLength)
            {
                return false;
            }

            var regenerateStl = new RegenerateSTL(m_Block.WorkingContext, m_Block as ICompileUnit, m_Block.IdentManager);
            if (!regenerateStl.Regenerate(binary, m_Block as IOnlineCompileUnit))
            {
                return false;
            }

            m_LastCodeModified = m_Block.TimeStamps.CodeModified;
            return true;
        }
    }
}
