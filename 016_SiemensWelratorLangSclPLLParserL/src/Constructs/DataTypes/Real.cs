/*
 * Inherits ElementaryTypes as is, so IsValid always passes and requests the implicit check.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class Real : ElementaryTypes
    {
    }
}
