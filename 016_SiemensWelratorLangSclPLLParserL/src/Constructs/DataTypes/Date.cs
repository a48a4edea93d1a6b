/*
 * Date is an elementary type that, as an ISpecialType, exposes UInt from the legacy common types
 * as its equivalent signed or unsigned type. The field initializer reads it once when each Date
 * object is created.
 */
using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Date Type
    /// </summary>
    internal class Date : ElementaryTypes, ISpecialType
    {
        private readonly ISplType m_EquivalentSignedOrUnsignedType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).UInt;
        public ISplType EquivalentSignedOrUnsignedType => m_EquivalentSignedOrUnsignedType;
    }
}
