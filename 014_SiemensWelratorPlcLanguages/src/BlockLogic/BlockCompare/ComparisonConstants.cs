namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Options to customize comparison
    /// </summary>
    public static class ComparisonConstants
    {
        /// <summary>
        /// Option to specify if only visible header should be compared (e.g: IF ELSIF Labels)
        /// </summary>
        public const string CompareVisibleHeader = "CompareVisibleHeader";

        /// <summary>
        /// Option to specify if block interface Data should be compared.
        /// </summary>
        public const string CompareInterfaces = "CompareInterfaces";

        /// <summary>
        /// Option to specify if code section should be compared.
        /// </summary>
        public const string CompareCodeSection = "CompareCodeSection";

        /// <summary>
        /// Option to specify if comments and titles should be compared.
        /// </summary>
        public const string CheckCommentsAndTitles = "CheckCommentsAndTitles";

        /// <summary>
        /// Option to specify if network numbers should be compared.
        /// </summary>
        public const string CheckNetworkNumbers = "CheckNetworkNumbers";

        /// <summary>
        /// Option to specify if symbolic names should be compared.
        /// </summary>
        public const string CheckSymbolicNames = "CheckSymbolicNames";

        /// <summary>
        /// Option to specify if absolute address should be ignored.
        /// </summary>
        public const string IgnoreAbsoluteAddress = "IgnoreAbsoluteAddress";

        /// <summary>
        /// Option to specify if global access offsets should be ignored.
        /// </summary>
        public const string IgnoreGlobalAccessOffsets = "IgnoreGlobalAccessOffsets";

        /// <summary>
        /// Option to specify if whitespace should be compared (e.g: SPACE, TAB and other separators)
        /// </summary>
        public const string CheckWhitespace = "CheckWhitespace";

        /// <summary>
        /// Option to specify if empty blocks should be compared.
        /// </summary>
        public const string CheckEmptyBlocks = "CheckEmptyBlocks";

        /// <summary>
        /// Option to specify if parameter names should be compared.
        /// </summary>
        public const string CheckParameterNames = "CheckParameterNames";

        /// <summary>
        /// Option to specify if relative offsets should be compared.
        /// </summary>
        public const string CheckRelativeOffsets = "CheckRelativeOffsets";

        /// <summary>
        /// Option to specify if datatypes should be compared.
        /// </summary>
        public const string CheckDataTypes = "CheckDataTypes";

        /// <summary>
        /// Option to specify if initial values should be compared.
        /// </summary>
        public const string CheckInitialValues = "CheckInitialValues";

        /// <summary>
        /// Option to specify if retain attributes should be compared.
        /// </summary>
        public const string CheckRetainAttributes = "CheckRetainAttributes";

        /// <summary>
        /// Option to specify if parameter comments should be compared.
        /// </summary>
        public const string CheckParameterComments = "CheckParameterComment";

        /// <summary>
        /// Option to specify if floating comments should be compared.
        /// </summary>
        public const string CheckFloatingComments = "CheckFloatingComments";

        /// <summary>
        /// Option to specify if empty lines should be ignored in code section.
        /// </summary>
        public const string IgnoreEmptyLines = "CheckEmptyLines";

        /// <summary>
        /// Option to specify if UDT struct flags like repetition count and cross-hierarchical ExtendedAccess
        /// should be compared.
        /// </summary>
        public const string CheckUDTStructEqual = "CheckUDTStructEqual";

        /// <summary>
        /// Option to specify if access modifiers should be compared.
        /// </summary>
        public const string CheckAccessModifiers = "CheckAccessModifiers";

        /// <summary>
        /// Option to specify if user defined attributes should be compared
        /// </summary>
        public const string CheckUDAs = "CheckUDAs";

        /// <summary>
        /// Option to specify if HMI accessibility should be compared
        /// </summary>
        public const string CheckHMI = "CheckHMI";

        /// <summary>
        /// Option to specify if set-point accessibility should be compared
        /// </summary>
        public const string CheckSetPoint = "CheckSetPoint";


        /// <summary>
        /// Option to specify if comparison results, which are attributed to local offset deltas, should be suppressed.
        /// This for instance allows compare variations like a changed block number due to added/deleted methods to appear equal.
        /// </summary>
        internal const string IgnoreLocalOffsets = "IgnoreLocalOffsets";

        /// <summary>
        /// Identifier for the feedback compare service.
        /// </summary>
        internal const string FeedbackServiceId = "BlockCompareFeedback";
    }
}
