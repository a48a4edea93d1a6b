using System;
using Siemens.Welrator.Lang.API.Diagnostics;
using Siemens.Welrator.Lang.API.Model;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Services.Overload;
using Siemens.Welrator.Lang.API.Model.SclPll;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SemanticProcessing;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Compare;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ArithmeticLogical;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Negate;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Target;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// UDInt Type
    /// </summary>
    internal class UDInt : ElementaryTypes
    {
    }
}
