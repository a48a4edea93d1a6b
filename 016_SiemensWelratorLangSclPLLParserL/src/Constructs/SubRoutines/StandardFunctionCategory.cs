// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Sorts the standard functions into categories, with no explicit values, so members are
    /// numbered in declaration order from 0 for None to 22 for MiscellaneousFunction, and inserting
    /// or moving a member renumbers every later one.
    /// </summary>
    internal enum StandardFunctionCategory
    {
        /// <summary>
        /// None is 0, so it is also the default of any category field that was never set.
        /// </summary>
        None,
        ImplicitConversionFunction,
        ExplicitConversionFunction,
        ArithmeticFunction,
        LogarithmicFunction,
        TrigonometricFunction,
        BitStringFunction,
        StringManipulationFunction,
        StringComparisonFunction,
        SelectionFunction,
        AbsoluteIndexedAccessingFunction,
        TimerFunction,
        CounterFunction,
        VariantTypeFunction,
        MemSwapFunction,
        MemValueTransformationFunction,
        ErrorRelatedFunction,
        EncodingDecodingFunction,
        DataTypeConcatenationFunction,
        VariantHandlingFunction,
        IndirectAddressingFunction,
        BitCopyFunction,
        MiscellaneousFunction
    }
}
