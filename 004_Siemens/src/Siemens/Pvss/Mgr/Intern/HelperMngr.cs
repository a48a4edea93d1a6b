/*
 * Prepares client settings for a desktop manager. When the CCOM stack server is included, it sets
 * up a 16-byte IV and a 32-byte key, either creating them and storing them protected for the
 * current user or restoring them from the stored string. It also copies two resource limits into
 * the web-client init data.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Text;
  using System.Security.Cryptography;
  using System.Windows.Forms;
  using Siemens.Pvss.Mgr.Mngr;
  using Siemens.Gms.Mgr;
  using Encoding = System.Text.Encoding;

  internal partial class HelperMngr
  {
    /// <summary>
    /// All counts start at -1 and statistics start switched off.
    /// </summary>
    internal class LastStatistics
    {
      public bool statisticsOn;
      public int countRunningDispatcher;
      public int countRunningNonDispatcher;
      public int countBlockedDispatcher;
      public int countBlockedNonDispatcher;
      public LastStatistics() {
        this.statisticsOn = false;
        this.countRunningDispatcher = -1;
        this.countRunningNonDispatcher = -1;
        this.countBlockedDispatcher = -1;
        this.countBlockedNonDispatcher = -1;
      }
    } // End of inner class LastStatistics

    internal static void newCryptoKey (InvSrvMngrInitDesktop invSrvInitDesktop)
    {
      if (invSrvInitDesktop.m_IncludeCcomStackServer) {
        String tmpString = invSrvInitDesktop.m_ManagerInfo.ProjectCurrent.m_PmonPort.ToString();
        string iriWorld = SystemRegistry.Singleton.m_OwnSystem.ToString();
        string nameKeyFile = invSrvInitDesktop.m_ManagerInfo.ProjectCurrent.Name;
        StringBuilder awerHelper = new StringBuilder();
        // For each character of the project name, the entropy adds that character, the matching
        // pmon-port digit and the matching own-system character, falling back to the name
        // character when the others run out. Name "abc", port "4999" and system "x" give
        // "a4xb9bc9c"; an empty project name gives empty entropy.
        for (int index = 0; index < nameKeyFile.Length; ++index) {
          awerHelper.Append(nameKeyFile[index]);
          char digit;
          if (index < tmpString.Length) {
            digit = tmpString[index];
          } else {
            digit = nameKeyFile[index]; // Dont's know
          }
          awerHelper.Append(digit);
          char iriWorldDigit;
          if (index < iriWorld.Length) {
            iriWorldDigit = iriWorld[index];
          } else {
            iriWorldDigit = nameKeyFile[index]; // Dont's know
          }
          awerHelper.Append(iriWorldDigit);
        }
        Byte[] entropy = Encoding.UTF8.GetBytes(awerHelper.ToString());
        invSrvInitDesktop.m_EncryptionIv = new Byte[16];
        invSrvInitDesktop.m_EncryptionKey = new Byte[32];
        // With no stored value, a fresh nonzero random IV and key are generated and packed into 48
        // bytes as IV then key. They are protected with DPAPI for the current user using the
        // entropy and kept as Base64, so the next start reuses them.
        if (string.IsNullOrEmpty(invSrvInitDesktop.m_EncryptionKeyIv)) {
          using (var rng = new RNGCryptoServiceProvider()) {
            rng.GetNonZeroBytes(invSrvInitDesktop.m_EncryptionIv);
            rng.GetNonZeroBytes(invSrvInitDesktop.m_EncryptionKey);
          }
          Byte[] ivKeyUnprotected = new Byte[48];
          Array.Copy(invSrvInitDesktop.m_EncryptionIv, 0, ivKeyUnprotected, 0, 16);
          Array.Copy(invSrvInitDesktop.m_EncryptionKey, 0, ivKeyUnprotected, 16, 32);
          byte[] ivKeyProtected = ProtectedData.Protect(ivKeyUnprotected, entropy, DataProtectionScope.CurrentUser);
          invSrvInitDesktop.m_EncryptionKeyIv = Convert.ToBase64String(ivKeyProtected);
        } else {
          // Unprotecting needs the same user and the same entropy, so a changed project name, port
          // or own system makes this call throw; a result that is not 48 bytes is rejected.
          Byte[] ivKeyUnprotected = ProtectedData.Unprotect(Convert.FromBase64String(invSrvInitDesktop.m_EncryptionKeyIv), entropy, DataProtectionScope.CurrentUser);
          int length = ivKeyUnprotected.Length;
          if (48 != length) {
            throw new System.ApplicationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected length = {0}", length));
          }
          Array.Copy(ivKeyUnprotected, 0, invSrvInitDesktop.m_EncryptionIv, 0, 16);
          Array.Copy(ivKeyUnprotected, 16, invSrvInitDesktop.m_EncryptionKey, 0, 32);
        }
      } // End of if
    }

    internal static void initWebClient (InvSrvMngrInitDesktop invSrvInitDesktop, InvSrvMngrInitWeb invSrvInitWeb)
    {
      invSrvInitWeb.m_BlockedFacadeThreadsAfterSec = HelperResources.s_BlockedFacadeThreadsAfterSec;
      invSrvInitWeb.m_MaxEnqueuedTracesWhenCcomDown = HelperResources.s_MaxEnqueuedTracesWhenCcomDown;
    }

    internal static void terminateWebClient (InvSrvMngrInitDesktop invSrvInitDesktop)
    {
    }
  }
}
