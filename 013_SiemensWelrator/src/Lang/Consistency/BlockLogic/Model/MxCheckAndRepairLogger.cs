/*
 * Gives block-logic consistency checks one method per check or repair outcome. Each method passes
 * a fixed numeric message key, a MessageContext and its arguments to the inherited Log: the key
 * selects the message and the context selects the severity. Most check and repair methods come in
 * pairs that share one key, with the check logged as MessageContext.Error and the matching repair
 * as MessageContext.Debug. The class keeps no state of its own, and both constructor dependencies
 * go straight to the base.
 */
using System;
using JetBrains.Annotations;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model
{
  internal class MxCheckAndRepairLogger : ConsistencyLoggerBase
  {
    /// <summary>
    /// Both dependencies are handed to the base unchanged, and the NotNull attributes tell callers
    /// not to pass null.
    /// </summary>
    internal MxCheckAndRepairLogger([NotNull] IConsistencyMessageProvider messageProvider, [NotNull] ICheckConsistencyLogger logService)
      : base(messageProvider, logService)
    {
    }

    internal void LogRepairSuccess_AssignedNewTextCategory(
      int repairedElements,
      String name,
      String id)
    {
      // This repair uses its own key, 21, at Debug, while the matching missing-category check uses
      // 22.
      this.Log(21, MessageContext.Debug, repairedElements, name, id);
    }

    internal void LogCheckError_NoTextCategoryAssigned(
      int repairedElements,
      String name,
      String id)
    {
      this.Log(22, MessageContext.Error, repairedElements, name, id);
    }

    internal void LogCheckError_SclBlocksWithoutSource(String name, String objectId)
    {
      this.Log(23, MessageContext.Error, name, objectId);
    }

    /// <summary>
    /// Key 24 is shared with the repair method below, and the arguments go in as object name, then
    /// package container name.
    /// </summary>
    internal void LogCheckError_InvalidPackageContainer(String verisonedObjectName, String pcName) => this.Log(24, MessageContext.Error, verisonedObjectName, pcName);

    internal void LogRepairSuccess_InvalidPackageContainer(String versionedObjectName)
    {
      // This repair reuses key 24 but passes only the object name, one argument fewer than the
      // check.
      this.Log(24, MessageContext.Debug, versionedObjectName);
    }

    internal void LogCheckError_MissingSTEP7SoftwarePackageContainer(
      String versionedObjectName,
      String pcName)
    {
      this.Log(25, MessageContext.Error, versionedObjectName, pcName);
    }

    internal void LogRepairSuccess_MissingSTEP7SoftwarePackageContainer(
      String versionedObjectName,
      String pcName)
    {
      this.Log(25, MessageContext.Debug, versionedObjectName, pcName);
    }

    internal void LogCheckError_MultipleImplementationsForOneInstruction(string originalPartName, string proxyName)
    {
      this.Log(33, MessageContext.Error, originalPartName, proxyName);
    }

    internal void LogCheckError_InvalidAttributeValue(string objectName, string attributeName, object attributeValue, string expectedAttributeValue, ILocationNavigator gotoNavigator = null)
    {
      // The navigator goes before the message arguments and defaults to null. attributeValue is
      // typed object, so any value can fill that message slot.
      this.Log(34, MessageContext.Error, gotoNavigator, objectName, attributeName, 
        attributeValue, expectedAttributeValue);
    }

    internal void LogRepairSuccess_InvalidAttributeValue(string objectName, string attributeName)
    {
      // The repair reuses key 34 with only the object and attribute names, without the value or
      // the navigator.
      this.Log(34, MessageContext.Debug, objectName, attributeName);
    }

    internal void LogCheckError_AmbigiousBlockCommentTextCategory(string environment)
    {
      this.Log(35, MessageContext.Error, environment);
    }

    internal void LogRepairSuccess_AmbigiousBlockCommentTextCategory(string environment)
    {
      this.Log(35, MessageContext.Debug, environment);
    }

    internal void LogCheckError_InvalidBlockCommentTextCategory()
    {
      this.Log(36, MessageContext.Error);
    }

    internal void LogRepairSuccess_InvalidBlockCommentTextCategory()
    {
      this.Log(36, MessageContext.Debug);
    }

    internal void LogCheckWarning_ValidTextCategoryWithTheWrongSubtype(int checkedElements)
    {
      // This check logs at Error severity under key 37, the same key its repair counterpart logs
      // at Debug, and it passes the count of checked elements.
      this.Log(37, MessageContext.Error, checkedElements);
    }

    internal void LogRepairSuccess_ValidTextCategoryWithTheWrongSubtype(int repairedElements)
    {
      this.Log(37, MessageContext.Debug, repairedElements);
    }

    public void LogCheckError_CompileUnitProgrammimgLanguageIsNotSuitable()
    {
      // Has no repair counterpart and no message arguments.
      this.Log(38, MessageContext.Error);
    }

    internal void LogCheckError_InvalidMakeLevelAtInstanceDB(string objectName, string attributeName, object attributeValue, string expectedAttributeValue, ILocationNavigator gotoNavigator = null)
    {
      // Uses the same argument layout as the invalid attribute value check, but under key 39 and
      // with no repair method.
      this.Log(39, MessageContext.Error, gotoNavigator, objectName, attributeName,
        attributeValue, expectedAttributeValue);
    }

    public void LogCheckError_SplObjectToBeCompiledNotIncludedInDeltaCompile(string block, string component)
    {
      this.Log(41, MessageContext.Error, block, component);
    }

    internal void LogCheckError_ProgramInformationObjectExists(string programInfoTypeName)
    {
      // The check and its repair share key 42 and the same single type-name argument.
      this.Log(42, MessageContext.Error, programInfoTypeName);
    }

    internal void LogRepairSuccess_ProgramInformationObjectExists(string programInfoTypeName)
    {
      this.Log(42, MessageContext.Debug, programInfoTypeName);
    }

    internal void LogCheckError_InvalidParentFolder(string blockName, string currentParentFolder)
    {
      this.Log(43, MessageContext.Error, blockName, currentParentFolder);
    }

    internal void LogRepairSuccess_InvalidParentFolder(string blockName, string currentParentFolder)
    {
      this.Log(43, MessageContext.Debug, blockName, currentParentFolder);
    }

    internal void LogCheckError_DifferenceInAttributesOfLibInstanceCodeBlock(string content)
    {
      // The content string arrives as one preassembled argument. Keys 44 and 45 have no repair
      // methods, while key 46 does.
      this.Log(44, MessageContext.Error,  content);
    }

    internal void LogCheckError_DifferenceInAttributesOfProjectLibToSystemLibCodeBlock(string content)
    {
      this.Log(45, MessageContext.Error, content);
    }

    internal void LogCheckError_MissingDependentSystemDataTypes(string content)
    {
      this.Log(46, MessageContext.Error, content);
    }

    internal void LogRepairSuccess_MissingDependentSystemDataTypes(string content)
    {
      this.Log(46, MessageContext.Debug, content);
    }

    internal void ReportSuccess()
    {
      // The cast gives null the type ICheckConsistencyInfo, which makes the compiler pick the base
      // overload that takes that type.
      base.ReportSuccess((ICheckConsistencyInfo) null);
    }
  }
}
