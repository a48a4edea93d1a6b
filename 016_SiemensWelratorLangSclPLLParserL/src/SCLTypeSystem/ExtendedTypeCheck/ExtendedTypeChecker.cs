using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck {

  /// <summary>
  /// Base class for all Extended Typecheck class
  /// </summary>
  /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
  /// <Attribute Name="Classification">Unrestricted</Attribute>
  /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
  public abstract class ExtendedTypeChecker : IExtendedTypeChecker {
    #region Fields
    ISemanticManager m_SemanticManagerInstance;

    ISymbol m_TargetOperand;
    ISymbol m_SourceOperand;
    AssignmentType m_AssignmentType;

    SclTypeNode m_TargetTypeNode;
    SclTypeNode m_SourceTypeNode;

    bool m_IsRightSpecified;
    bool m_IsLeftSpecified;

    /// <summary>
    /// Starts as Undef so the type switch in ExtendedTypeCheck has a value to read even when
    /// Initialize skips the computation because an operand is null.
    /// </summary>
    ISplType m_TargetExtendedType = LegacyCommonTypesSupport.CommonTypes.Undef;
    ISplType m_SourceExtendedType = LegacyCommonTypesSupport.CommonTypes.Undef;
    bool m_IecFlag;

    ISCLNode m_TargetNode;
    ISCLNode m_SourceNode;

    string m_MessageId;
    string m_DefaultMessageId;
    #endregion

    #region Properties
    /// <summary>
    /// Provides the MessageId used in the Typecheck.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
	public string MessageId {
      get {
        return m_MessageId;
      }
    }

    /// <summary>
    /// Provides the SemanticManager instance
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
	protected ISemanticManager SemanticManagerInstance {
      get {
        return m_SemanticManagerInstance;
      }
      set {
        m_SemanticManagerInstance = value;
      }
    }

    /// <summary>
    /// Provides the left side of the given SCL expression.
    /// </summary>
    /// <ComponentType>SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISymbol TargetOperand {
      get {
        return m_TargetOperand;
      }
      set {
        m_TargetOperand = value;
      }
    }

    /// <summary>
    /// Provides the right side of the given SCL expression.
    /// </summary>
    /// <ComponentType>SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISymbol SourceOperand {
      get {
        return m_SourceOperand;
      }
      set {
        m_SourceOperand = value;
      }
    }

    /// <summary>
    /// Provides the extended datatype of TargetOperand.
    /// For target operand, TypeCheck is called before assignments.
    /// Extended datatype is by default the declared datatype and the destination is
    /// specialized if extended check is successful.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISplType TargetExtendedType {
      get {
        return m_TargetExtendedType;
      }
      set {
        m_TargetExtendedType = value;
      }
    }

    /// <summary>
    /// Provides the extended datatype of SourceOperand.
    /// For source operand, TypeCheck is called before assignments.
    /// Extended datatype is by default the declared datatype and the destination is
    /// specialized if extended check is successful.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISplType SourceExtendedType {
      get {
        return m_SourceExtendedType;
      }
      set {
        m_SourceExtendedType = value;
      }
    }

    /// <summary>
    /// Provides the typenode for TargetOperand.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected SclTypeNode TargetTypeNode {
      get {
        return m_TargetTypeNode;
      }
      set {
        m_TargetTypeNode = value;
      }
    }

    /// <summary>
    /// Provides the typenode for SourceOperand.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected SclTypeNode SourceTypeNode {
      get {
        return m_SourceTypeNode;
      }
      set {
        m_SourceTypeNode = value;
      }
    }

    /// <summary>
    /// Provides the information about the specified left side of expression
    /// required foe extended type check.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool IsLeftSpecified {
      get {
        return m_IsLeftSpecified;
      }
      set {
        m_IsLeftSpecified = value;
      }
    }

    /// <summary>
    /// Provides the information about the specified right side of expression
    /// required for extended type check.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool IsRightSpecified {
      get {
        return m_IsRightSpecified;
      }
      set {
        m_IsRightSpecified = value;
      }
    }

    /// <summary>
    /// Provides informatiopn whether the extended typecheck is for IEC
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool IecFlag {
      get {
        return m_IecFlag;
      }
      set {
        m_IecFlag = value;
      }
    }

    /// <summary>
    /// Provides Source Node
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISCLNode SourceNode {
      get {
        return m_SourceNode;
      }
      set {
        m_SourceNode = value;
      }
    }

    /// <summary>
    /// Provides Target Node
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISCLNode TargetNode {
      get {
        return m_TargetNode;
      }
      set {
        m_TargetNode = value;
      }
    }

    /// <summary>
    /// Recomputed from the symbol on every read, unlike SourceExtendedType, which holds the value
    /// fixed at construction and possibly rewritten by subclasses.
    /// </summary>
    private ISplType sourceExtendedType {
      get {
        return GetExtendedType(SourceOperand);
      }
    }

    private ISplType targetExtendedType {
      get {
        return GetExtendedType(TargetOperand);
      }
    }
    #endregion

    #region Construction
    /// <summary>
    /// Initializes a new instance of the <see cref="ExtendedTypeChecker"/> class.
    /// </summary>
    /// <param name="semanticManager">The semantic manager.</param>
    /// <param name="targetOperand">The target operand.</param>
    /// <param name="sourceOperand">The source operand.</param>
    /// <param name="isLeftSpecified">if set to <c>true</c> [is left specified].</param>
    /// <param name="isRightSpecified">if set to <c>true</c> [is right specified].</param>
    protected ExtendedTypeChecker(ISemanticManager semanticManager, ISymbol targetOperand, ISymbol sourceOperand, bool isLeftSpecified, bool isRightSpecified, ISCLNode leftNode, ISCLNode rightNode) {
      this.SemanticManagerInstance = semanticManager;
      this.TargetOperand = targetOperand;
      this.SourceOperand = sourceOperand;

      this.IsLeftSpecified = isLeftSpecified;
      this.IsRightSpecified = isRightSpecified;

      this.SourceNode = rightNode;
      this.TargetNode = leftNode;

      // This field is always null at this point in a fresh instance, so every checker starts with
      // the generic type-mismatch message.
      if (m_DefaultMessageId == null) {
        m_DefaultMessageId = Siemens.Welrator.PlcLanguages.SclPLL.MessageId.SF_TYPE_MISMATCH.ToString();
      }
      m_MessageId = m_DefaultMessageId;

      // Must run after the operands are assigned, because the extended types and type nodes are
      // derived from them.
      this.Initialize();
    }
    #endregion

    #region Typecheck
    /// <summary>
    /// ExtendedTypeCheck is performed to check for special types i.e., 
    /// which are not checked by the typesystem.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    public virtual bool ExtendedTypeCheck(out IPLLMessage message) {
      message = null;

      // Array and String may be assigned to each other from language level V4 on; at lower levels
      // the pair falls through to the normal checks.
      if (this.TargetOperand != null && this.SourceOperand != null) {
        if ((this.targetExtendedType.TypeClass == (TypeClass)(TypeClassEnum.Array) &&
          this.sourceExtendedType.TypeClass == (TypeClass)(TypeClassEnum.String)) ||
          (this.sourceExtendedType.TypeClass == (TypeClass)(TypeClassEnum.Array) &&
          this.targetExtendedType.TypeClass == (TypeClass)(TypeClassEnum.String))) {
          if (this.m_SemanticManagerInstance.ParserOptions.CurrentLanguageLevel >= LanguageLevel.LL_V4)
            return true;
        }
      }
      // The switch reads the cached extended type, so with a null operand it sees Undef and falls
      // through.
      switch (TargetExtendedType.TypeClass) {
        case (TypeClass)TypeClassEnum.FB:
        case (TypeClass)TypeClassEnum.SFB:
        case (TypeClass)TypeClassEnum.SDB:
          // Block instance types are checked by the ident cache, which also fills in the message.
          return this.SemanticManagerInstance.IdentCache.CheckFBTDataType(this.TargetNode,
                                                                          this.SourceNode,
                                                                          ref message);
        case (TypeClass)TypeClassEnum.Block_UDT:
          // A UDT assigned from another UDT breaks out and is handled by the later UDT and chain
          // checks.
          if (SourceExtendedType.TypeClass != (TypeClass)TypeClassEnum.Block_UDT)
            return this.SemanticManagerInstance.IdentCache.CheckFBTDataType(this.TargetNode,
                                                                            this.SourceNode,
                                                                            ref message);
          break;
        case (TypeClass)TypeClassEnum.DataBlockFieldRef:
        case (TypeClass)TypeClassEnum.Variant:
          return true;
      }

      if (IsTargetOrSourceASpecialBuildInType()) {
        return true;
      }

      // When neither side is a derived or special type, only the subclass check decides; a failure
      // clears the message ID, so the caller does not report a generic mismatch.
      if ((!IsExtendedTypeCheckNecessary(TargetExtendedType)) && (!IsExtendedTypeCheckNecessary(SourceExtendedType))) {
        if (!OperationSpecificCheck()) {
          m_MessageId = null;
          return false;
        }
        return true;
      }

      // An unspecified constant on the right is accepted without further checks.
      if (SymbolHelper.IsConstSymbol(SourceOperand) && (IsRightSpecified == false)) {
        return true;
      }

      ISplType sourceIdentType = this.SemanticManagerInstance.LegacyIdentInfoTypeTranslator.TranslateType(SourceOperand);
      // An unknown or undefined source type is accepted so that no second error is reported for an
      // operand that already failed to resolve.
      if (sourceIdentType.TypeClass == (TypeClass)(TypeClassEnum.Unknown) || UtilityClass.GetInstance.IsUndefType(sourceIdentType)) {
        return true;
      }

      // Outside IEC mode, two UDT-based types are always accepted unless one of them is an alarm
      // type.
      if (!this.IecFlag) {
        if (!this.IsAlarmType(TargetExtendedType) && !this.IsAlarmType(SourceExtendedType)) {
          if ((TargetTypeNode.BaseType.TypeClass == (TypeClass)TypeClassEnum.UDefinedDataTypeIdentifier)) {
            if ((SourceTypeNode.BaseType.TypeClass == (TypeClass)TypeClassEnum.UDefinedDataTypeIdentifier)) {
              return true;
            }                            
          }
        }
      }
      if (IsPortType()) {
        return true;
      }
      // Runs before the comparison so a subclass can rewrite the cached types, for example through
      // TypeSettingManipulation.
      OperationSpecificManipulation();
      bool result = false;
      // Below ES language level V3.1, result stays false, so every assignment that reaches this
      // point is rejected.
      if (this.SemanticManagerInstance.ParserOptions.CurrentESLanguageLevel >= ESLanguageLevel.V13) {
        if (SourceExtendedType.Equals(TargetExtendedType)) {
          // Equal types are accepted, except that an FC source still has to pass the subclass
          // check.
          if (sourceIdentType.TypeClass == (TypeClass)TypeClassEnum.FC) {
            if (!OperationSpecificCheck()) {
              m_MessageId = null;
              return false;
            }
            return true;
          }
          return true;
        }
        // ALARM_SD and UDINT are rejected in either direction even though one may derive from the
        // other, so this test must come before the chain test.
        if (IsNotValidAssignmentForAlarmSdAndDwordType()) {
          return false;
        }
        // Derivation is accepted in either direction, so a base and a type derived from it are
        // compatible both ways.
        result = (HasChainRelationship(SourceTypeNode, TargetTypeNode) || HasChainRelationship(TargetTypeNode, SourceTypeNode));
        // For parameter assignments, an alarm type cannot be passed where the target is the root
        // UDT of the source, unless the target is a data block field.
        if (result && (m_AssignmentType == AssignmentType.ParameterAssignment)) {
          if (IsAlarmType(SourceExtendedType) || IsAlarmType(TargetExtendedType)) {
            if (GetBaseType(SourceExtendedType).Equals(TargetExtendedType) && TargetExtendedType.TypeClass != (TypeClass)(TypeClassEnum.DataBlockField)) {
              result = false;
            }
          }
        }
      }
      return result;
    }
    #endregion

    #region Private/protected methods
    /// <summary>
    /// Initialize
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private void Initialize() {
      // Null check for the operands are done in the TypeCheck
      if (SourceOperand != null && TargetOperand != null) {
        // Both lookups read the other operand's raw extended type and not the cached one, so the
        // order of these two calls does not change the result.
        TargetExtendedType = GetTargetExtendedType();
        SourceExtendedType = GetSourceExtendedType();

        // These nodes are null when an operand is null, so any later path that uses them depends
        // on the early exits above.
        TargetTypeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(TargetExtendedType);
        SourceTypeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(SourceExtendedType);
      }
    }

    /// <summary>
    /// Returns the ExtendedDataType for the target operand
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private ISplType GetTargetExtendedType() {
      ISplType targetType = this.targetExtendedType;

      ISplType targetElementType = GetElementType(TargetOperand);

      ISplType sourceType = this.sourceExtendedType;

      // An Undef extended type falls back to the element type, which carries the bit-access type.
      if (UtilityClass.GetInstance.IsUndefType(targetType)) {
        targetType = targetElementType;
      }

      // Only library and built-in parameters, which can accept several types, take their type from
      // the source.
      if (!SymbolHelper.IsLibraryOrBuiltInParameterSymbol(TargetOperand)) {
        return targetType;
      }

      if (TargetOperand.ParameterInfo?.ValidTypes == null) {
        targetType = targetElementType;
      }
      else {
        // When the source's type class is listed among the parameter's valid types, the target
        // takes the source type, so the later equality test succeeds.
        foreach (ISplType iType in TargetOperand.ParameterInfo?.ValidTypes) {
          if (iType.TypeClass == sourceType.TypeClass) {
            targetType = sourceType;
            break;
          }
        }
      }
      return targetType;
    }

    /// <summary>
    /// Returns the ExtendedDataType for the source operand
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private ISplType GetSourceExtendedType() {
      ISplType sourceType = this.sourceExtendedType;

      // ISymbol.Type is declared type in the source operand.
      // ISymbol.ElementType is set only for Bit Access operation.
      // If BitAccess, the extended type is "BitAccessType".
      // If not BitAccess, the extended type is the same as "ISymbol.Type".

      ISplType sourceElementType = GetElementType(SourceOperand);

      ISplType targetType = this.targetExtendedType;

      if (UtilityClass.GetInstance.IsUndefType(sourceType)) {
        sourceType = sourceElementType;
      }

      if (!SymbolHelper.IsLibraryOrBuiltInParameterSymbol(SourceOperand)) {
        return sourceType;
      }
      if (SourceOperand.ParameterInfo?.ValidTypes == null) {
        sourceType = sourceElementType;
      }
      else {
        // Mirrors the target case: a multi-type source parameter takes the target type when it is
        // one of the valid types.
        foreach (ISplType iType in SourceOperand.ParameterInfo?.ValidTypes) {
          if (iType.TypeClass == targetType.TypeClass) {
            sourceType = targetType;
            break;
          }
        }
      }
      return sourceType;
    }

    /// <summary>
    /// Retrieves the type which is present in the last in the type hierarchy
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private ISplType GetBaseType(ISplType type) {
      SclTypeNode typeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(type);
      // Walks up until the next base type is a UDT identifier or Unknown, so the result is the
      // last type before the root. For example, in A derives from B derives from a UDT identifier,
      // A gives B.
      while (typeNode.BaseType?.TypeClass != (TypeClass)TypeClassEnum.UDefinedDataTypeIdentifier && typeNode.BaseType?.TypeClass != (TypeClass)TypeClassEnum.Unknown) {
        typeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(typeNode.BaseType);
      }
      return typeNode.SplType;
    }

    /// <summary>
    /// Determines whether a type has chain relationship.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private bool HasChainRelationship(SclTypeNode srcTypeNode, SclTypeNode tgtTypeNode) {
      // Reaching the root without a match means no chain relationship; the recursion moves one
      // level up per call.
      if (srcTypeNode.BaseType?.TypeClass == (TypeClass)TypeClassEnum.UDefinedDataTypeIdentifier || srcTypeNode.BaseType?.TypeClass == (TypeClass)TypeClassEnum.Unknown) {
        return false;
      }

      if (srcTypeNode.BaseType.Equals(tgtTypeNode.SplType)) {
        return true;
      }

      srcTypeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(srcTypeNode.BaseType);

      if (HasChainRelationship(srcTypeNode, tgtTypeNode)) {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Determines Whether TargetOperand or SourceOperand is of special buildin type
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private bool IsTargetOrSourceASpecialBuildInType() {
      if (IsSpecialBuildInType(TargetExtendedType) || IsSpecialBuildInType(SourceExtendedType)) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Determines whether specified Extended Type is buildin type (State, Msg_3xx, Serial,
    /// PowerVariable, POI or PII).
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private bool IsSpecialBuildInType(ISplType extendedType) {
      DataType type = UtilityClass.GetInstance.SplType2DataType(extendedType);
      // Msg_301 to Msg_304 is a range check, so it depends on how the DataType enum orders its
      // members.
      if ((type >= DataType.Msg_301 && type <= DataType.Msg_304) || (type == DataType.POI) || (type == DataType.PII) ||
          (type == DataType.SERIAL) || (type == DataType.POWERVARIABLE) || (type == DataType.State)) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Determines whether specified Extended Type is buildin type AlarmUlt/ErrorAck/Err/Wrn/Info/Ack.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private bool IsAlarmType(ISplType type) {
      TypeClass typeClass = type.TypeClass;
      // A range over the TypeClass enum from Info to AlarmULT. Reordering the enum would change
      // which types count as alarms.
      if (typeClass >= TypeClass.Info && typeClass <= TypeClass.AlarmULT) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Determines whether source is AlarmSD and target type is Dword or vice versa
    /// </summary>
    /// <ComponentType>Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    private bool IsNotValidAssignmentForAlarmSdAndDwordType() {
      if ((SourceTypeNode.SplType.TypeClass == (TypeClass)TypeClassEnum.ALARM_SD && TargetTypeNode.SplType.TypeClass == (TypeClass)TypeClassEnum.UDINT) ||
           (SourceTypeNode.SplType.TypeClass == (TypeClass)TypeClassEnum.UDINT && TargetTypeNode.SplType.TypeClass == (TypeClass)TypeClassEnum.ALARM_SD)) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Operation specific typecheck
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected virtual bool OperationSpecificCheck() {
      return true;
    }

    /// <summary>
    /// Operation specific manipulation after typecheck
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected virtual void OperationSpecificManipulation() {
    }

    /// <summary>
    /// Check whether specified Extended type is BlockFB, BlockFC, BlockDB,
    /// ENumConst, DataBlockFieldRef
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool IsExtendedTypeCheckNecessary(ISplType extendedType) {
      if (extendedType.TypeClass == (TypeClass)TypeClassEnum.EnumValue) {
        return false;
      }

      // A type that is its own base, meaning it derives directly from the root or a primitive,
      // needs no extended check.
      if (GetBaseType(extendedType).TypeClass == extendedType.TypeClass) {
        return false;
      }

      if (extendedType.Equals(SclTypes.Type) || extendedType.Equals(SclTypes.TypeAddress) || extendedType.Equals(SclTypes.TypeRef) ||
               extendedType.Equals(SclTypes.VariantRef) || extendedType.Equals(SclTypes.BuildInParameter)) {
        return false;
      }

      switch (extendedType.TypeClass) {
        case TypeClass.CounterType:
        case TypeClass.TimerType:
        case TypeClass.Block_SDB:
        case TypeClass.DataBlockFieldRef:
          return false;
      }
      return true;
    }

    /// <summary>
    /// Gets the ExtendedType of particular operand for Error reporting
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    public ISplType GetExtendedTypeforErrorReporting(ISymbol symbol, SclTypeNode typeNode) {
      if (symbol == null) {
        return LegacyCommonTypesSupport.CommonTypes.Undef;
      }
      ISplType extendedType = GetExtendedType(symbol);
      // Reports the declared node type for plain types and arrays, but only when the node type is
      // known; otherwise it reports the extended type.
      if ((typeNode.SplType != null && typeNode.SplType.TypeClass != (TypeClass)TypeClassEnum.Unknown) && (!IsExtendedTypeCheckNecessary(extendedType) || typeNode.SplType.Equals(SclTypes.Array))) {
        return typeNode.SplType;
      }
      return extendedType;
    }
    /// <summary>
    /// Typecheck for DBAssignment with DBs having Extended memory
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool ExtendedTypeCheckDBAssignmentWithExtendedMemory() {
      bool isTypeCompatible = true;
      if (this.SourceOperand != null && SymbolHelper.IsDbWithExtensionMemory(this.SourceOperand)) {
        this.SemanticManagerInstance.ErrorHandler.ReportSemanticError(BlockLogicError.SF_UNSUPPORTED_OPER_WITH_EXTENDED_MEMORY.ToString(), this.SourceNode, new object[] { });
        isTypeCompatible = false;
      }

      // The target is reported but does not affect the result; only the source makes the check
      // fail.
      if (this.TargetOperand != null && SymbolHelper.IsDbWithExtensionMemory(this.TargetOperand)) {
        this.SemanticManagerInstance.ErrorHandler.ReportSemanticError(BlockLogicError.SF_UNSUPPORTED_OPER_WITH_EXTENDED_MEMORY.ToString(), this.TargetNode, new object[] { });
      }
      return isTypeCompatible;
    }

    /// <summary>
    /// Member functions to perform Typecheck for DBAssignment with DBs having Extended memory
    /// </summary>
    /// <ComponentType>Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool DBAssignmentWithExtendedMemory() {
      if (!this.ExtendedTypeCheckDBAssignmentWithExtendedMemory()) { 
        return false;
      }
      return true;
    }
    /// <summary>
    /// Changing the DataType of SCL custom libraries(1500 Cpu) TypeSetting
    /// LReal—>Real, LInt—>Int, LDT—>DT, LTime—>DInt
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected void TypeSettingManipulation() {
      switch (this.SourceExtendedType.TypeClass) {
        case TypeClass.Real:
        case TypeClass.LReal:
        case TypeClass.DT:
        case TypeClass.LTime:
        case TypeClass.DInt:
        case TypeClass.LInt:
        case TypeClass.Int:
          // On plus CPUs from ES level V3.1, these numeric source types are treated as DInt before
          // the comparison.
          if (this.SemanticManagerInstance.ParserOptions.CurrentESLanguageLevel >= ESLanguageLevel.V13 &&
            UtilityClass.GetInstance.IsPlusCPU(this.SemanticManagerInstance.ParserOptions.CurrentCpu)) {
            this.SourceExtendedType = this.SemanticManagerInstance.LegacyIdentInfoTypeTranslator.GetSplTypeFromSclDataType(DataType._Dint);
            this.SourceTypeNode = this.SemanticManagerInstance.ParserTypeSystem.GetSclTypeNode(SourceExtendedType);
          }
          break;
      }
    }

    /// <summary>
    /// Checks whether the source or target type is of port pin types.
    /// </summary>
    /// <ComponentType>Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected bool IsPortType() {
      return (this.TargetExtendedType.TypeClass == TypeClass.InPortType || this.SourceExtendedType.TypeClass == TypeClass.InPortType);
    }

    /// <summary>
    /// Member functions to calculate extended datatype for type-check
    /// </summary>
    /// <ComponentType>Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISplType GetExtendedType(ISymbol symbol) {
      return this.SemanticManagerInstance.LegacyIdentInfoTypeTranslator.TranslateExtendedType(symbol);
    }
    /// <summary>
    /// Member functions to calculate element type for array type-check
    /// </summary>
    /// <ComponentType>Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    protected ISplType GetElementType(ISymbol symbol) {
      return this.SemanticManagerInstance.LegacyIdentInfoTypeTranslator.TranslateElementType(symbol);
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Set the Assignment Type for Classic Custom Alarms.
    /// </summary>
    /// <ComponentType>Siemens.Welrator.Lang.SclPLL.SemanticAnalysis.SclTypeSystem</ComponentType>
    /// <Attribute Name="Classification">Unrestricted</Attribute>
    /// <Attribute Name="SubSystemInfo">SCL Language/Compiler Frontend</Attribute>
    internal void SetAssignmentTypeForClassicAlarmExtendedTypeCheck(AssignmentType assignmentType) {
      this.m_AssignmentType = assignmentType;
    }
    #endregion
  }
}
