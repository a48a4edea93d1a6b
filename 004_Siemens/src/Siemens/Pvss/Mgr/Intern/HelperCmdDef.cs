namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ==================================================================================
  internal partial class HelperCmdDef
  {
    internal const string s_GmsCommandDefinitionName = "_GmsCommandDefinition";
    internal const string s_DpeXml = ".Xml:_original.._value";



    /// <summary>
    /// Unpacks the system and name from the id and delegates; the result tells whether the DP was
    /// found.
    /// </summary>
    public static bool ResolveCmdDefDp( CmdDefId cmdDefId, ref DpIdentifier dpIdCmdDef )
    {
      return ResolveCmdDefDp( cmdDefId.m_NameSystem, cmdDefId.m_Name, ref dpIdCmdDef );
    }//ResolveCmdDefDp


    //  ---------------------------------------------------------------------------
    /// <summary>Transform a CommandDefinition name to a persistent object</summary>
    /// <param name="function">Master object to transform in</param>
    /// <param name="pb">Element to be affected by the command</param>
    /// <param name="commandRule">reference to object to be amended</param>
    public static void ResolveCmdDef3( Function function, PropertyBase pb, CommandRule commandRule, string nameCommandDefinition )
    {
      // An empty name is a hard error, message 1027, unlike a name that cannot be resolved, which
      // is only traced.
      if ( string.IsNullOrEmpty( nameCommandDefinition ) )
      {
        throw PvssMgrException.CreateWithClientMessage( null, 1027, new Object[] { function.FunctionId } );
      }

      DpIdentifier dpIdCmdDef = null;
      // The command definition is read only when its DP exists; otherwise only a warning is
      // written.
      if ( ResolveCmdDefDp( function.System._name, nameCommandDefinition, ref dpIdCmdDef ) )
      {
        // The command-definition DP exists: try to read it.
        try
        {
          // A read failure is traced and swallowed, so m_CommandDefinition keeps its earlier value
          // and the walk goes on.
          commandRule.m_CommandDefinition = Cache.InternalGetCommandDefinition( new CmdDefId( function.System, nameCommandDefinition ), false );
        }
        catch ( Exception exc )
        {
          Object[] arr = new Object[] { nameCommandDefinition, pb.Name, function.FunctionId };
          TrcWrp.Exc( exc, "Failed to resolve CommandDefinition='{0}' for property='{1}' in {2}\nBeing properly caught, the business logic continues hereafter", arr );
        }
      }
      else
      {
        // The command-definition DP does not exist:
        Object[] arr = new Object[] { nameCommandDefinition, pb.Name, function.FunctionId };
        TrcWrp.WarUncond( "Failed to resolve CommandDefinition='{0}' for property='{1}' in {2}", arr );
      }
    }//ResolveCmdDef


    //  ---------------------------------------------------------------------------
    /// <summary>Transform a CommandDefinition name to a persistent object</summary>
    /// <param name="function">The archetype to resolve the entity of</param>
    /// <param name="pb">Whichever property to transform</param>
    public static void ResolveCmdDef2( Function function, PropertyBase pb )
    {
      // A property without command rules is skipped.
      if ( !ReferenceEquals( null, pb.m_CommandRules ) )
      {
        foreach ( CommandRule commandRule in pb.m_CommandRules )
        {
          ResolveCmdDef3( function, pb, commandRule, commandRule.m_NameCommandDefinition );
        }//foreach
      }// if CommandRule
    }//ResolveCmdDef


    //  ---------------------------------------------------------------------------
    /// <summary>Transform the CommandDefinition name to a persistent object</summary>
    /// <param name="function">Which function</param>
    public static void ResolveCmdDef1( Function function )
    {
      // Every property of the function is resolved; a failure on one does not stop the others
      // unless a name is empty.
      foreach ( PropertyBase pb in function.Values )
      {
        ResolveCmdDef2( function, pb );
      }//foreach property
    }//ResolveCmdDef


  }//HelperCmdDef
}//Siemens.Pvss.Mgr.Intern
