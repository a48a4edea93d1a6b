/*
 * Supplies the message cells for a difference inside one network pair. The source and target
 * columns show the block path and a localized label for that side's network number. The modified
 * column shows BlocksString and a label built from both numbers. Every network-dependent cell
 * falls back to UnknownString while NetworkPair is null, so the attributes can be built before a
 * pair is known.
 */
using MultiLang = Siemens.Automation.Basics.MultiLanguageString;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public sealed class NetworkMsgAttributes : MsgAttributes
    {
        public INetworkPair NetworkPair
        {
            get;
            set;
        }

        public string SourceNetwork
        {
            get
            {
                if (NetworkPair == null)
                {
                    return UnknownString;
                }

                // The 1-based network number is passed as the only format argument of the
                // ID_TAG_NETWORK text. A pair side of -1, meaning no network, is formatted as it
                // is.
                return new MultiLang(
                    "ID_TAG_NETWORK",
                    typeof(Feedback),
                    new object[] { NetworkPair.SourceNetwork }).ToString();
            }
        }

        public string TargetNetwork
        {
            get
            {
                if (NetworkPair == null)
                {
                    return UnknownString;
                }

                return new MultiLang(
                    "ID_TAG_NETWORK",
                    typeof(Feedback),
                    new object[] { NetworkPair.TargetNetwork }).ToString();
            }
        }

        private bool IsNetworkPairValid
        {
            get
            {
                return NetworkPair != null;
            }
        }

        private string NetworksString
        {
            get
            {
                if (!IsNetworkPairValid)
                {
                    return UnknownString;
                }

                // The source number comes first and the target number second, matching the
                // argument order of the ID_TAG_NETWORKS text.
                return new MultiLang(
                    "ID_TAG_NETWORKS",
                    typeof(Feedback),
                    new object[] { NetworkPair.SourceNetwork, NetworkPair.TargetNetwork }).ToString();
            }
        }

        public NetworkMsgAttributes(string sourcePath, string targetPath, INetworkPair networkPair)
            : base(sourcePath, targetPath)
        {
            NetworkPair = networkPair;
        }

        /// <summary>
        /// A new array is built on each read, so the localized label reflects the current
        /// NetworkPair.
        /// </summary>
        public override string[] Source
        {
            get
            {
                return new string[]{ SourcePath, SourceNetwork };
            }
        }

        public override string[] Target
        {
            get
            {
                return new string[]{ TargetPath, TargetNetwork };
            }
        }

        public override string[] Modified
        {
            get
            {
                return new string[]{ BlocksString, NetworksString };
            }
        }
    }
}
