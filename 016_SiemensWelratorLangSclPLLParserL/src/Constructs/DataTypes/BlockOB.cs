/*
 * Validation for a BlockOb-typed target never succeeds, because the result starts false and is
 * never changed. An error is reported only when the base check fails; when it passes, false comes
 * back with no report from this method.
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
    /// Block_OB Type
    /// </summary>
    internal class BlockOB : ParameterTypes
    {

        #region Implementation of IDataType
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;
            // Unlike the other block validators, there is no early return, so both outcomes of the
            // base check reach the same false result.
            if (!base.IsValid())
            {
                ReportError();
            }
            return returnValue;
        }
        #endregion
    }
}
