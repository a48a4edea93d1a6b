/*
 * Validates an assignment to a UDT-typed target. After the base check passes, only sources whose
 * type class is struct, UDT, UDT linker dummy or DB are examined, by StructUDTSemantics. Any other
 * source class keeps the initial false. Every failure, from the base check or the semantics, is
 * reported through ReportError before returning.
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
    /// Block_UDT
    /// </summary>
    internal class BlockUDT : DerivedTypes
    {     /// <summary>
          /// Determines whether this instance is valid.
          /// </summary>
          /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;
            if (!base.IsValid())
            {
                ReportError();
                return false;
            }
            // This flag is set only after the base check succeeds, whereas Struct.IsValid clears
            // the same flag before its base check runs.
            IsImplicitCheckRequired = false;
            switch (RightTypeNode.SplType.TypeClass)
            {
                case TypeClass.Struct:
                case TypeClass.BlockUdt:
                case TypeClass.UdtLinkerDummy:
                case TypeClass.BlockDb:
                    {
                        returnValue = StructUDTSemantics();
                        break;
                    }
            }
            if (!returnValue)
            {
                ReportError();
            }
            return returnValue;
        }
    }
}
