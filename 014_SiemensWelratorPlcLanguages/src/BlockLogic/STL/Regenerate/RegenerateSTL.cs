/*
 * Rebuilds an STL compile unit from the compiled bytes of an online compile unit. Regenerate
 * creates a statement-list compiler for the unit and holds exclusive ident-manager access while an
 * AwlRegenerator DLC fills that compiler from the bytes. Only on success does it refresh
 * cross-reference data and write the compiler's result back into the compile unit as XML. The
 * cross-reference pass gives each statement a UId provider. For calls with a generic interface, it
 * copies template values and compiler selectors from the call info's instruction usage to the
 * operand's.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.CodeGenClassic.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.BlockLogic.STL;
using Siemens.Welrator.PlcLanguages.BlockLogic.STL.STLCallInfo;
using Siemens.Welrator.PlcLanguages.BlockLogic.STL.Statement;
using Siemens.Welrator.PlcLanguages.PLInterface;
using IdentManagerRegisterMode = Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.IdentManagerRegisterMode;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.STL.Regenerate
{
  internal class RegenerateSTL
  {
    #region constructors
    /// <summary>
    /// All three dependencies are required; a null one throws ArgumentNullException before any
    /// field is set.
    /// </summary>
    public RegenerateSTL(IWorkingContext workingContext, ICompileUnit compileUnit, IIdentManager identManager)
    {
      if (workingContext == null) throw new System.ArgumentNullException("workingContext");
      if (compileUnit == null) throw new System.ArgumentNullException("compileUnit");
      if (identManager == null) throw new System.ArgumentNullException("identManager");
      m_WorkingContext = workingContext;
      m_CompileUnit = compileUnit;
      m_IdentManager = identManager;
    }
    #endregion // constructors

    #region public methods

    public bool Regenerate(byte[] compilation, IOnlineCompileUnit onlineCompileUnit)
    {
      if (onlineCompileUnit == null) throw new System.ArgumentNullException("onlineCompileUnit");
      // The compiler is created before exclusive access is taken and serves both the regeneration
      // and the steps after it.
      IAwlStatementCompilerInternal statementListCompiler = ((ICompileUnitInternal)m_CompileUnit).CreateAwlCompiler(false);
      using (m_IdentManager.Register(IdentManagerRegisterMode.ExclusiveAccess))
      {
        bool regenerated = RegenerateCompilation(compilation, onlineCompileUnit, statementListCompiler);
        // On failure the compile unit's XML is left untouched and false is returned.
        if (regenerated)
        {
          UpdateXRefLocations(statementListCompiler);
          statementListCompiler.GetXmlToCompileUnit(false);
        }
        return regenerated;
      }
    }
    #endregion //public methods


    #region private methods

    private bool RegenerateCompilation(byte[] compilation, IOnlineCompileUnit onlineCompileUnit, IAwlStatementCompiler statementListCompiler)
    {
      // The DLC is loaded for each call and unloaded right after use; a null load throws
      // BlockLogicException.
      IAwlRegenerator regenerator = (IAwlRegenerator)m_WorkingContext.DlcManager.Load(c_ServiceId);
      if (regenerator == null)
      {
        throw new BlockLogicException("Can't load 'Siemens.Welrator.Lang.CodeGenClassic.DOL.AwlRegenerator'-dlc.");
      }
      bool regenerated = regenerator.Regenerate(m_IdentManager, onlineCompileUnit, statementListCompiler, compilation);
      m_WorkingContext.DlcManager.Unload((IDlc)regenerator);
      return regenerated;
    }

    private void UpdateXRefLocations(IAwlStatementCompilerInternal statementListCompiler)
    {
      // One provider, wrapping the language's common UId service, is shared by all statements in
      // this pass.
      IUIdProvider uIdProvider = new UIdProvider(m_CompileUnit.GetLanguageService(typeof(ICommonUIdProvider)) as ICommonUIdProvider);
      foreach (IAwlStatementInternal statement in statementListCompiler.StatementArray)
      {
        statement.UIdProvider = uIdProvider;
        statement.CreateSpecialIndirektIdentIfNeeded(m_IdentManager);

        // Template handling applies only to statements with a first operand and a call info that
        // has a generic interface.
        if (statement.Operands[0] != null && statement.CallInfo != null && statement.CallInfo.GenericInterface != null)
        {
          IReference reference = statement.Operands[0];
          ICallInfoRegenerate callInfoRegenerate = statement.CallInfo as ICallInfoRegenerate;

          // Default template parameters are applied before the ones set with a parameter-type
          // check.
          callInfoRegenerate.SetDefaultTemplateParameters();
          callInfoRegenerate.SetTemplateParameterWithCheckParameterType();

          if (reference.Operand is Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IInstruction)
          {
            int refID = m_CompileUnit.RefID;
            Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IInstruction instruction = reference.Operand as Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IInstruction;

            // Both usages are looked up at this unit's RefID, one by the operand's UId and one by
            // the call info's UId.
            Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IInstructionUsage instructionUsageForReference = instruction.GetInstructionUsageForLocation(refID, reference.UId);
            Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IInstructionUsage instructionUsageForCallInfo = instruction.GetInstructionUsageForLocation(refID, callInfoRegenerate.UId);

            // The operand's usage receives the call info's template values, or null when the call
            // info has no usage at that location.
            if (instructionUsageForReference != null)
            {
              instructionUsageForReference.TemplateValueHandler.SetTemplateValues(
                instructionUsageForCallInfo != null ? instructionUsageForCallInfo.TemplateValueHandler.GetTemplateValues() : null);
            }

            if (instructionUsageForReference != null)
            {
              // The private compiler selector is copied in the same way, or set to null.
              instructionUsageForReference.PrivateCompilerSelector.SetPrivateCompilerSelector(
                instructionUsageForCallInfo != null ? instructionUsageForCallInfo.PrivateCompilerSelector.GetPrivateCompilerSelector() : null);
            }
          }
        }
      }
      // Runs after every statement has its UId provider and template data in place.
      statementListCompiler.UpdateXRefLocations();
    }
    #endregion //private methods

    #region private fields
    private const string c_ServiceId = "Siemens.Welrator.Lang.CodeGenClassic.DOL.AwlRegenerator";
    private readonly IWorkingContext m_WorkingContext;
    private readonly ICompileUnit m_CompileUnit;
    private readonly IIdentManager m_IdentManager;
    #endregion //private fields

    #region nested types
    private sealed class UIdProvider : IUIdProvider
    {
      private readonly ICommonUIdProvider m_Provider;

      public UIdProvider(ICommonUIdProvider provider)
      {
        m_Provider = provider;
      }

      /// <summary>
      /// Returns one new UId from the common provider; its out flag is discarded.
      /// </summary>
      public int GetUId()
      {
        bool ignored;
        return m_Provider.GetOneUId(out ignored);
      }
    }
    #endregion //nested types
  }
}
