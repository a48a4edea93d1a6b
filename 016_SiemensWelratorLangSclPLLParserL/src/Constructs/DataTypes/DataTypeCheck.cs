using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    #region AssignmentType

    /// <summary>
    /// Assignment type can be StatementAssignment or ParameterAssignemnt here
    /// </summary>
    public enum AssignmentType
    {
        /// <summary>
        /// Decides which conversion rules a check applies to.
        /// </summary>
        StatementAssignment,
        ParameterAssignment,
        Direct = StatementAssignment,
        OpenAssignment = ParameterAssignment
    };

    #endregion

    #region IDataType

    /// <summary>
    /// IDataType Interface
    /// </summary>
    internal interface IDataType
    {
        /// <summary>
        /// For LeftNode & RightExpression if ImplicitCheckRequired is true,do ImplicitTypeRankConversion 
        /// otherwise do ExplicitTypeRankConversion
        /// </summary>
        bool IsImplicitCheckRequired { get; set; }

        /// <summary>
        /// AssigmentType either StatementAssignemnt or ParameterAssignemnt
        /// </summary>
        AssignmentType AssignmentType { get; set; }

        /// <summary>
        /// Perform Semantic operations.
        /// </summary>
        ISemanticManager SemanticManager { get; set; }

        /// <summary>
        /// AssignNode will have an incremental RefID and TypeInfo 
        /// which will be stored in the List of IdentCache for VariableStack LookUp
        /// </summary>
        ISCLNode AssignmentNode { get; set; }

        /// <summary>
        /// LeftNode will have an incremental RefID and TypeInfo 
        /// which will be stored in the List of IdentCache for VariableStack LookUp
        /// </summary>
        ISCLNode LeftNode { get; set; }

        /// <summary>
        /// Holds the right assignment expression
        /// </summary>
        ISCLExpression RightExpression { get; set; }

        /// <summary>
        /// Holds the left identifier identinfo which is used for checking conditions 
        /// based on the leftIdent type for want of semantic analysis
        /// </summary>
        ISymbol LeftSymbol { get; set; }

        /// <summary>
        /// Holds the right identifier identinfo which is used for checking conditions
        /// based on the rightIdent type for want of semantic analysis
        /// </summary>
        ISymbol RightSymbol { get; set; }

        /// <summary>
        /// Holds the SclTypeNode corresponding to the left data structure
        /// </summary>
        SclTypeNode LeftTypeNode { get; set; }

        /// <summary>
        /// Holds the SclTypeNode corresponding to the right data structure
        /// </summary>
        SclTypeNode RightTypeNode { get; set; }

        /// <summary>
        /// To verify whether the input data structure is valid or not
        /// </summary>
        /// <returns>bool</returns>
        bool IsValid();
    }

    #endregion
}
