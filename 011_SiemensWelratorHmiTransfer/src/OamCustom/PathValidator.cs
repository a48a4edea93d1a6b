/*
 * Decides whether a target directory path can be used for file transfer, keeping a per-server
 * cache of known network shares. IsValid rejects overlong paths, checks local paths with
 * Directory.Exists, and sends UNC paths to TestPath. TestPath consults the share list for the
 * server, filling it once through the Windows NetShareEnum call in GetShares. The cache lives in
 * the StateHolder singleton and is cleared whenever a different configuration object is passed to
 * the configuration overload. Server and share names are compared in lower case.
 */
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    internal static class PathValidator
    {
        #region Import External .NET API
        
        /// <summary>
        /// Enumerates the shares on a server. At level 0 the returned buffer holds an array of
        /// SHARE_INFO_0 entries that must be released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int NetShareEnum(
            StringBuilder ServerName,
            int level,
            ref IntPtr bufPtr,
            uint prefmaxlen,
            ref int entriesread,
            ref int totalentries,
            ref int resume_handle
        );

        [DllImport("Netapi32.dll", EntryPoint = "NetApiBufferFree", SetLastError = true)]
        private static extern int NetApiBufferFree(
            IntPtr Buffer);
        
        #endregion Import External .NET API
                             
        #region Constants

        /// <summary>
        /// Paths longer than this many characters fail: a 143-character path passes and a
        /// 144-character one does not.
        /// </summary>
        private const int MaxPathLength = 143;

        /// <summary>
        /// All bits set, which asks NetShareEnum to allocate as much buffer as the full share list
        /// needs.
        /// </summary>
        private const uint MAX_PREFERRED_LENGTH = unchecked((uint)-1);
        private const int NERR_Success = 0;

        #endregion Constants

        #region Static Constructor

        /// <summary>
        /// Creates the share cache before any IsValid call can read or clear it.
        /// </summary>
        static PathValidator()
        {
            StateHolder.Singleton.KnownShareList = new Dictionary<string, List<string>>();
        }

        #endregion Static Constructor
                        
        #region Public Methods

        /// <summary>
        /// Method which determines whether device directory is valid
        /// </summary>
        public static bool IsValid(string path, IOamConfiguration configuration)
        {
            // The comparison is by reference, so a new configuration object, even one with equal
            // content, clears the cache and forces shares to be enumerated again.
            if (StateHolder.Singleton.PreviousConfiguration != configuration)
            {
                StateHolder.Singleton.PreviousConfiguration = configuration;
                StateHolder.Singleton.KnownShareList.Clear();
            }

            return IsValid(path);
        }

        /// <summary>
        /// Method which determines whether device directory is valid
        /// </summary>
        public static bool IsValid(string path)
        {
            // The path must not be null, since its length is read first.
            if (!TestPathLength(path))
            {
                return false;
            }

            bool isValid = false;

            if (path.StartsWith(@"\\"))
            {
                // Example: \\Srv\Data\hmi splits into Srv, Data and hmi, and the empty entries
                // from the leading backslashes are dropped. \\Srv alone gives one part and stays
                // invalid.
                string[] pathParts = path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (pathParts.Length > 1)
                {
                    isValid = TestPath(path, pathParts);
                }
            }
            else
            {
                isValid = Directory.Exists(path);
            }

            return isValid;
        }

        public static bool TestPathLength(string path)
        {
            if (path.Length > MaxPathLength)
            {                
                return false;
            }

            return true;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Test if the network path is valid
        /// </summary>
        /// <param name="path">path to be tested</param>
        /// <param name="pathParts">the parts of the path; the first is the server and the second the share name.</param>
        /// <returns>true if valid, false otherwise</returns>
        private static bool TestPath(string path, string[] pathParts)
        {
            bool isValid = false;
            // Lower-cased because GetShares stores names in lower case, so Srv\Data and srv\data
            // match the same cache entry.
            string serverName = pathParts[0].ToLowerInvariant();
            string shareName = pathParts[1].ToLowerInvariant();

            // Each server is enumerated only once per configuration. A failed enumeration still
            // caches an empty list, so later checks go straight to the directory probe.
            if (!StateHolder.Singleton.KnownShareList.ContainsKey(serverName))
            {
                StateHolder.Singleton.KnownShareList.Add(serverName, GetShares(serverName));
            }

            DownloadUtils.WriteLog("Method: Testpath3");
            // There is a known bug; on certain rare circumstances .NET can fail to determine listed shares unless the server was pinged by IP rather than the server name.
            // API Check for shares should work to give the required access.  The directory exists test is must be retained due to the API issue.

            if (StateHolder.Singleton.KnownShareList[serverName].Contains(shareName))
            {
                // Being a known share is not enough: the full path below the share must exist too.
                isValid = Directory.Exists(path);
            }
            else if (Directory.Exists(Path.Combine(@"\\" + serverName, shareName)))
            {
                // Recording a share found by probing avoids repeating the probe for later paths on
                // the same share. Example: for \\srv\data\hmi the probe is \\srv\data.
                StateHolder.Singleton.KnownShareList[serverName].Add(shareName);
                isValid = Directory.Exists(path);
            }

            return isValid;
        }

        #endregion Private Methods

        #region Helper Classes

        /// <summary>
        /// Holds the shared share cache and the last configuration. A single instance serves every
        /// caller in the process.
        /// </summary>
        internal class StateHolder
        {
            private static StateHolder s_stateHolder = new StateHolder();

            private StateHolder()
            {
            }

            public static StateHolder Singleton
            {
                get
                {
                    return s_stateHolder;
                }
            }

            /// <summary>
            /// Maps each lower-case server name to its lower-case share names.
            /// </summary>
            public Dictionary<string, List<string>> KnownShareList
            {
                get;
                set;
            }

            public IOamConfiguration PreviousConfiguration
            {
                get;
                set;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHARE_INFO_0
        {
            /// <summary>
            /// Marshalled as a Unicode string to match the level 0 entry, which carries only the
            /// share name.
            /// </summary>
            public string netname;
        }

        #endregion Helper Classes

        #region Helper methods

        private static List<string> GetShares(string serverNameOrIP)
        {
            List<string> shares = new List<string>();

            int entriesRead = 0;
            int totalRead = 0;
            int resumeHandle = 0;

            // The entry size is the stride used to step from one array element to the next in the
            // returned buffer.
            long structSize = RuntimeInteropServiceWrapper.SizeOf(typeof(SHARE_INFO_0));
            IntPtr pInfo1 = IntPtr.Zero;
            int result = NetShareEnum(new StringBuilder(serverNameOrIP), 0, ref pInfo1, MAX_PREFERRED_LENGTH, ref entriesRead, ref totalRead, ref resumeHandle);

            // Any non-zero result leaves the returned list empty.
            if (NERR_Success == result)
            {
                IntPtr pBuffer = pInfo1;

                // entriesRead counts the elements actually in the buffer; totalRead and
                // resumeHandle are not used further.
                for (int i = 0; i < entriesRead; i++)
                {
                    SHARE_INFO_0 shareInfo = (SHARE_INFO_0)RuntimeInteropServiceWrapper.PtrToStructure(pBuffer, typeof(SHARE_INFO_0));

                    shares.Add(shareInfo.netname.ToLowerInvariant());

                    pBuffer = new IntPtr(pBuffer.ToInt64() + structSize);
                }

                // The buffer is freed only after every name has been copied into managed strings.
                // A failure to free is logged, not thrown.
                if (0 != NetApiBufferFree(pInfo1))
                {
                    DownloadUtils.WriteLog("The allocated memory could not be freed");
                }
            }
            return shares;
        }
                
        #endregion Helper methods
    }
}
