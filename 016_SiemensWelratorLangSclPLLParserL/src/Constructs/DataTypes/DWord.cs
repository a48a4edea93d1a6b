using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// DWord Type
    /// </summary>
    internal class DWord : ElementaryTypes
    {
    }
}
