using System.Collections.Generic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// This interface defines the methods and properties to be implemented for Type database.
    /// SCL1200 and SCL300 parser can use this interface to access the type database which contains all scl data types.
    /// Typically this type data base will be initialized during the start of the parser.
    /// </summary>
    public interface ITypeDatabase
    {
        /// <summary>
        /// Creates the set of data types available in SCL 
        /// </summary>
        void CreateSclTypeList(TargetCpu currentCpu, LanguageLevel currentLanguageLevel, bool isPLC1200V41OrHigher,
            bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo);

        /// <summary>
        /// SCL type list
        /// </summary>
        List<SclTypeNode> SclTypeList { get; }

        /// <summary>
        /// Gets or stets the Type system
        /// </summary>
        ISclTypeSystem SclTypeSystem { get; set; }
    }
}
