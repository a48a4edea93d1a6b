/*
 * Validates an assignment to a struct-typed target with the same source rule as BlockUDT. Only
 * struct, UDT, UDT linker dummy and DB sources reach StructUDTSemantics, any other source type
 * class fails, and every failure is reported. The base check must pass first.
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
    // Struct Type
    internal class Struct : DerivedTypes
    {
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;
            // The flag is cleared before the base check runs, so it is false even when that check
            // fails; BlockUDT clears it only after the check passes.
            IsImplicitCheckRequired = false;
            if (!base.IsValid())
            {
                ReportError();
                return false;
            }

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
