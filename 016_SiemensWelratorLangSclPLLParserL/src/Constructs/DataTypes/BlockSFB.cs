/*
 * Validates an assignment to a BlockSfb-typed target with the same steps as BlockSDB and BlockSFC.
 * The base check must pass, or it is reported and false is returned. The rest of the decision
 * belongs to isValidCheckForBlockSDBBlockSFBAndBlockSFC.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Block_SFB
    /// </summary>
    internal class BlockSFB : ParameterTypes
    {
        #region Implementation of IDataType
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;

            if (!base.IsValid())
            {
                ReportError();
                return returnValue;
            }

            // The shared check's result passes straight through, and this method adds no error
            // report of its own here.
            return isValidCheckForBlockSDBBlockSFBAndBlockSFC();



        }
        #endregion
    }
}
