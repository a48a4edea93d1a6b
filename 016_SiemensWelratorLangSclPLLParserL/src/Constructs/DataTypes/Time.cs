/*
 * Time is an elementary type that, as an ISpecialType, gives DInt from the legacy common types as
 * its equivalent signed or unsigned type. The field initializer captures it once for each Time
 * object.
 */
using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Time Type
    /// </summary>
    internal class Time : ElementaryTypes, ISpecialType
    {
        private readonly ISplType m_EquivalentSignedOrUnsignedType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).DInt;
        public ISplType EquivalentSignedOrUnsignedType => m_EquivalentSignedOrUnsignedType;
    }
}
