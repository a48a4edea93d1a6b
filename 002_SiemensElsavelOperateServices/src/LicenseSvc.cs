/*
 * Decides whether at least one of three option bits is set in an NC option word, reading it
 * through DataSvcWrapper and, when none is set, trying to set the P60 bit. The static constructor
 * runs DoOptionHandling once and caches the result in m_bOAOptionsSet. CheckOption returns that
 * cache and repeats the whole procedure on each call while it is still false. DoOptionHandling
 * picks between writing the bit directly and first logging in to the NC through PiSvcWrapper,
 * depending on the access level read from the NC. The helpers log failures they catch as warnings
 * and return a fallback value.
 */
using System;
using System.Diagnostics;
using Siemens.Elsavel.Operate.Services;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  internal static class LicenseSvc
  {
    /// <summary>
    /// Single-bit masks (bits 19, 27 and 28); the bit tests below use the same values as literals.
    /// </summary>
    private const uint OptionP60 = 524288;
    private const uint OptionP65 = 134217728;
    private const uint OptionP66 = 268435456;
    /// <summary>
    /// Path of the option word that is both read and written.
    /// </summary>
    private static string m_sOptionItem;
    /// <summary>
    /// Cached result; CheckOption reruns the handling while it is false.
    /// </summary>
    private static bool m_bOAOptionsSet;

    /// <summary>
    /// A false cache triggers a full new round of reads, and possibly a login and write, on every
    /// call until a bit is found.
    /// </summary>
    internal static bool CheckOption()
    {
      if (!LicenseSvc.m_bOAOptionsSet)
        LicenseSvc.DoOptionHandling();
      return LicenseSvc.m_bOAOptionsSet;
    }

    static LicenseSvc()
    {
      // The path must be set before DoOptionHandling, since every read and write of the option
      // word uses it.
      LicenseSvc.m_sOptionItem = "/NC/_N_NC_TEA_ACX/$ON_HMI_FUNCTION_MASK[1]";
      LicenseSvc.m_bOAOptionsSet = false;
      LicenseSvc.DoOptionHandling();
    }

    private static void DoOptionHandling()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.DoOptionHandling()");
      try
      {
        // The fallback steps below run only if none of the three bits is set.
        LicenseSvc.m_bOAOptionsSet = LicenseSvc.IsOAOptionSet();
        if (!LicenseSvc.m_bOAOptionsSet)
        {
          Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   No OA Option set! Set Option P60 ...");
          // A failed read yields KEY_0, which leads into the login branch.
          AccessLevel accessLevel = LicenseSvc.ReadAccessLevel();
          // For KEY_0 to KEY_3 the write is wrapped in an NC login and logout; any other level
          // writes without logging in.
          if (accessLevel == AccessLevel.KEY_0 || accessLevel == AccessLevel.KEY_1 || (accessLevel == AccessLevel.KEY_2 || accessLevel == AccessLevel.KEY_3))
          {
            if (LicenseSvc.NcuLogin())
            {
              LicenseSvc.SetOptionP60();
              LicenseSvc.NcuLogout();
            }
            else if (LicenseSvc.NcConnectState() != LicenseSvc.PlcConnectState())
            {
              LicenseSvc.m_bOAOptionsSet = true;
              Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   No NCU available. Set OA Option internally!");
            }
          }
          else
            LicenseSvc.SetOptionP60();
          // The final flag comes from a fresh read of the option word, taken after any write
          // above.
          LicenseSvc.m_bOAOptionsSet = LicenseSvc.IsOAOptionSet();
        }
      }
      catch (TelriVio.DataSvcException ex)
      {
        // Reached when a TelriVio.DataSvcException escapes the steps above; the flag keeps
        // whatever value it last had.
        Logging.Log(TraceLevel.Error, SvcEnum.LicenseSvc, 200, "Exception = " + ex.Message);
        Logging.Log(TraceLevel.Error, SvcEnum.LicenseSvc, 200, "Failed to read license information !");
      }
      // The outcome is logged at Info when the flag is set, otherwise at Error.
      if (LicenseSvc.m_bOAOptionsSet)
        Logging.Log(TraceLevel.Info, SvcEnum.LicenseSvc, 0, "   .NET OA Option set!");
      else
        Logging.Log(TraceLevel.Error, SvcEnum.LicenseSvc, 0, "   .NET OA Option NOT set!");
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.DoOptionHandling()");
    }

    /// <summary>
    /// Returns true if any of the three bits is set, and false when the read fails. Example: a
    /// value of 524289 gives 524289 &amp; 524288 = 524288 &gt; 0, so P60 is reported and the result
    /// is true.
    /// </summary>
    private static bool IsOAOptionSet()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.IsOAOptionSet()");
      bool flag = false;
      object Value = (object) 0;
      DataSvcWrapper dataSvcWrapper = (DataSvcWrapper) null;
      try
      {
        dataSvcWrapper = new DataSvcWrapper("");
        DataSvcItem dataSvcItem = new DataSvcItem(LicenseSvc.m_sOptionItem, "", Value);
        DataSvcStatusWrapper StatusInfo = new DataSvcStatusWrapper();
        dataSvcWrapper.Read(ref dataSvcItem, 10000, 0, true, ref StatusInfo, false);
        // Convert.ToUInt64 accepts whatever numeric type the read returned; the long cast keeps
        // the low bits that the masks test.
        ulong num = Convert.ToUInt64(dataSvcItem.Value);
        if (((long) num & 524288L) > 0L)
        {
          Logging.Log(TraceLevel.Verbose, SvcEnum.LicenseSvc, 0, "   OA Option P60 set.");
          flag = true;
        }
        if (((long) num & 134217728L) > 0L)
        {
          Logging.Log(TraceLevel.Verbose, SvcEnum.LicenseSvc, 0, "   OA Option P65 set.");
          flag = true;
        }
        if (((long) num & 268435456L) > 0L)
        {
          Logging.Log(TraceLevel.Verbose, SvcEnum.LicenseSvc, 0, "   OA Option P66 set.");
          flag = true;
        }
      }
      catch (Exception ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed to read options, message = " + ex.Message);
      }
      finally
      {
        dataSvcWrapper.Dispose();
        dataSvcWrapper = (DataSvcWrapper) null;
      }
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.IsOAOptionSet()");
      return flag;
    }

    /// <summary>
    /// Reads the option word and writes it back with bit 19 added when none of the three bits is
    /// set; it does nothing when IsOAOptionSet already reports a bit.
    /// </summary>
    private static void SetOptionP60()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.SetOptionP60()");
      object Value = (object) 0;
      DataSvcWrapper dataSvcWrapper = (DataSvcWrapper) null;
      try
      {
        dataSvcWrapper = new DataSvcWrapper("");
        DataSvcItem dataSvcItem = new DataSvcItem(LicenseSvc.m_sOptionItem, "", Value);
        DataSvcStatusWrapper StatusInfo = new DataSvcStatusWrapper();
        if (!LicenseSvc.IsOAOptionSet())
        {
          dataSvcWrapper.Read(ref dataSvcItem, 10000, 0, true, ref StatusInfo, false);
          ulong num = Convert.ToUInt64(dataSvcItem.Value);
          // Example: a read value of 1 matches no mask, so num becomes 1 | 524288 = 524289, and
          // that value is written back.
          if (0L == ((long) num & 524288L) && 0L == ((long) num & 134217728L) && 0L == ((long) num & 268435456L))
            num |= 524288UL;
          else
            Logging.Log(TraceLevel.Verbose, SvcEnum.LicenseSvc, 0, "   no OA Option needed.");
          DataSvcItem Item = new DataSvcItem(LicenseSvc.m_sOptionItem, "", (object) num);
          dataSvcWrapper.Write(Item, 10000, 0, true, ref StatusInfo, false);
        }
      }
      catch (Exception ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed to set option, message = " + ex.Message);
      }
      finally
      {
        dataSvcWrapper.Dispose();
        dataSvcWrapper = (DataSvcWrapper) null;
      }
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.SetOptionP60()");
    }

    /// <summary>
    /// Reads the NC access level and converts it to AccessLevel through Int16; on any failure it
    /// returns KEY_0.
    /// </summary>
    private static AccessLevel ReadAccessLevel()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.ReadAccessLevel()");
      AccessLevel accessLevel = AccessLevel.KEY_0;
      object Value = (object) 0;
      DataSvcWrapper dataSvcWrapper = (DataSvcWrapper) null;
      try
      {
        dataSvcWrapper = new DataSvcWrapper("");
        DataSvcItem dataSvcItem = new DataSvcItem("/Nck/Configuration/accessLevel", "", Value);
        DataSvcStatusWrapper StatusInfo = new DataSvcStatusWrapper();
        dataSvcWrapper.Read(ref dataSvcItem, 10000, 0, true, ref StatusInfo, false);
        accessLevel = (AccessLevel) Convert.ToInt16(dataSvcItem.Value);
      }
      catch (Exception ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed to read accesslevel, message = " + ex.Message);
      }
      finally
      {
        dataSvcWrapper.Dispose();
        dataSvcWrapper = (DataSvcWrapper) null;
      }
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.ReadAccessLevel()");
      return accessLevel;
    }

    /// <summary>
    /// Starts the login PI service on /NC with a four-part argument array; it returns false only
    /// when a TelriVio.PiSvcException is thrown, and it waits 10 ms before returning.
    /// </summary>
    private static bool NcuLogin()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.NcuLogin()");
      bool flag = true;
      PiSvcWrapper piSvcWrapper = new PiSvcWrapper();
      string[] Message = new string[4];
      Message[0] = "/NC";
      Message[1] = "001";
      Message[2] = "<NCU_PASSWORD>";
      Message[3] = "_N_LOGIN_";
      try
      {
        piSvcWrapper.Start(Message, 10000, 0);
      }
      catch (TelriVio.PiSvcException ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed to login, message = " + ex.Message);
        flag = false;
      }
      finally
      {
        piSvcWrapper.Dispose();
        piSvcWrapper = (PiSvcWrapper) null;
      }
      System.Threading.Thread.Sleep(10);
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.NcuLogin()");
      return flag;
    }

    /// <summary>
    /// Starts the logout PI service on /NC; a TelriVio.PiSvcException is logged and otherwise
    /// ignored.
    /// </summary>
    private static void NcuLogout()
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.NcuLogout()");
      PiSvcWrapper piSvcWrapper = (PiSvcWrapper) null;
      try
      {
        piSvcWrapper = new PiSvcWrapper();
        string[] Message = new string[3];
        Message[0] = "/NC";
        Message[1] = "001";
        Message[2] = "_N_LOGOUT";
        piSvcWrapper.Start(Message, 10000, 0);
      }
      catch (TelriVio.PiSvcException ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed to logout, message = " + ex.Message);
      }
      finally
      {
        piSvcWrapper.Dispose();
        piSvcWrapper = (PiSvcWrapper) null;
      }
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.NcuLogout()");
    }

    /// <summary>
    /// Reads the connect state of "nc" or "plc", with the name compared after ToLower, and returns
    /// it as an int; a failed read returns 0.
    /// </summary>
    private static int ConnectState(string server)
    {
      Logging.StepIn(SvcEnum.LicenseSvc, "LicenseSvc.ConnectState()");
      object Value = (object) 0;
      int num = 0;
      DataSvcWrapper dataSvcWrapper = (DataSvcWrapper) null;
      try
      {
        dataSvcWrapper = new DataSvcWrapper("");
        DataSvcItem dataSvcItem = (DataSvcItem) null;
        if (server.ToLower() == "nc")
          dataSvcItem = new DataSvcItem("/nc/connect_state", "", Value);
        if (server.ToLower() == "plc")
          dataSvcItem = new DataSvcItem("/plc/connect_state", "", Value);
        DataSvcStatusWrapper StatusInfo = new DataSvcStatusWrapper();
        dataSvcWrapper.Read(ref dataSvcItem, 10000, 0, true, ref StatusInfo, false);
        num = Convert.ToInt32(dataSvcItem.Value);
      }
      catch (Exception ex)
      {
        Logging.Log(TraceLevel.Warning, SvcEnum.LicenseSvc, 0, "   ... failed, message = " + ex.Message);
        num = 0;
      }
      finally
      {
        dataSvcWrapper.Dispose();
        dataSvcWrapper = (DataSvcWrapper) null;
      }
      Logging.StepOut(SvcEnum.LicenseSvc, "LicenseSvc.ConnectState()");
      return num;
    }

    private static int NcConnectState()
    {
      return LicenseSvc.ConnectState("nc");
    }

    private static int PlcConnectState()
    {
      return LicenseSvc.ConnectState("plc");
    }
  }
}
