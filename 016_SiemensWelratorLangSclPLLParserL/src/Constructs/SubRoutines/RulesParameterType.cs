/*
 * Builds nested rule tables that map a parameter's type class to a rule object. RulesParameterType
 * is the top level: it keys timer, counter, block, DB, DBAny, instance, pointer, any, remote,
 * variant, IEC timer/counter and parameter type classes to rule objects, and puts two SclTypes
 * entries into the ISplType table. ExpressionToNumberType and ExpressionToVariantType are
 * themselves RulesDataTypeMap subclasses, so each value they hold opens a second level keyed by
 * BlockFC, BlockFB and BlockOB. ExpressionToNumberTypeForCallee adds a third level that ends in
 * RulesForNumber objects, and all the levels shown here are built eagerly when the top constructor
 * runs.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Provides the rules to determine used parameter types.
    /// </summary>
    internal class RulesParameterType : RulesDataTypeMap
    {
        #region Constructors

        /// <summary>
        /// Ctor.
        /// </summary>
        public RulesParameterType()
        {
            // TimerType, CounterType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Timer, new ExpressionToNumberType());
            // Timer and Counter use the same rule class, but each Add creates a separate
            // ExpressionToNumberType, so every key holds its own sub-tree.
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Counter, new ExpressionToNumberType());
            // BlockFBType, BlockSFBType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFB, new ExpressionToNumberType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockSFB, new ExpressionToNumberType());
            // BlockFCType, BlockSFCType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFC, new ExpressionToNumberType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockSFC, new ExpressionToNumberType());
            // MultiFBType, MultiSFBType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.MultiFB, new ExpressionToNumberType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.MultiSFB, new ExpressionToNumberType());
            // BlockDBType, BlockSDBType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockDB, new ExpressionToNumberType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockSDB, new ExpressionToNumberType());
            // DBAnyType, InstanceType, PointerType, AnyType, RemoteType, VariantType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.DBAny, new ExpressionToDB_AnyType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Instance, new ExpressionToInstanceType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Pointer, new ExpressionToPointerType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Any, new ExpressionToAnyType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Remote, new ExpressionToRemoteType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Variant, new ExpressionToVariantType());
            // IECTimerType, IECCounterType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECTimer, new ExpressionToVariantType());
            // IEC timer and counter classes reuse the Variant rule class, so they get the same
            // kind of rule object as TypeClass.Variant.
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECCounter, new ExpressionToVariantType());
            // IECLTimerType, IEC counter types
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECLTimer, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECDCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECLCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECSCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECUCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECUDCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECULCounter, new ExpressionToVariantType());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.IECUSCounter, new ExpressionToVariantType());

            //ParameterType
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.Parameter, new ExpressionToParameterType());

            //PredefinedFunctionType for: ME_EN, SEL, MUX etc
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new ExpressionToNumberType());

            // VariantRef is an ISplType value rather than a TypeClass, so it goes into the
            // ISplType-keyed table.
            RulesMapForSclTypesDictionary.Add(SclTypes.VariantRef, new ExpressionToVariantRefType());
        }

        #endregion Constructors
    }

    internal class ExpressionToParameterType
    {
    }

    /// <summary>
    /// This is the second level of the tree: the type classes BlockFC, BlockFB and BlockOB each
    /// point to their own ExpressionToNumberTypeForCallee.
    /// </summary>
    internal class ExpressionToNumberType : RulesDataTypeMap
    {
        /// <summary>
        /// Each instance builds 3 callee tables of 8 entries each. RulesParameterType creates 11
        /// ExpressionToNumberType values, so this yields 33 callee tables and 264 RulesForNumber
        /// objects.
        /// </summary>
        public ExpressionToNumberType()
        {
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFC, new ExpressionToNumberTypeForCallee());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFB, new ExpressionToNumberTypeForCallee());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockOB, new ExpressionToNumberTypeForCallee());
        }
    }

    /// <summary>
    /// This is the third level: the block classes and BlockDB, plus built-in functions in the
    /// ISplType table, each map to a RulesForNumber leaf.
    /// </summary>
    internal class ExpressionToNumberTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToNumberTypeForCallee()
        {
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFC, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockSFC, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFB, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockSFB, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.MultiFB, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.MultiSFB, new RulesForNumber());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockDB, new RulesForNumber());
            // Built-in functions are keyed by an ISplType, so they go into the second table and
            // stay apart from the TypeClass entries above.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForNumber());
        }
    }

    /// <summary>
    /// Leaf value of the number rule tree; it holds no further table.
    /// </summary>
    internal class RulesForNumber
    {
    }

    /// <summary>
    /// Same second-level layout as ExpressionToNumberType, but each entry is an
    /// ExpressionToVariantTypeForCallee.
    /// </summary>
    internal class ExpressionToVariantType : RulesDataTypeMap
    {
        public ExpressionToVariantType()
        {
            // RulesParameterType creates 11 instances of this class (Variant plus ten IEC timer
            // and counter classes), so 33 ExpressionToVariantTypeForCallee objects are built.
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFC, new ExpressionToVariantTypeForCallee());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockFB, new ExpressionToVariantTypeForCallee());
            RulesMapDictionary.Add(Lang.API.TypeSystem.TypeClass.BlockOB, new ExpressionToVariantTypeForCallee());
        }
    }
}
