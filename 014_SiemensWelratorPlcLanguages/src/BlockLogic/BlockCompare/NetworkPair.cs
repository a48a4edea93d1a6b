/*
 * Holds one pairing of a source network with a target network as 1-based numbers, with -1 meaning
 * that side has no network, plus a flag saying whether the pair counts as equivalent. The Exists
 * properties test for a number above zero. Clone returns an independent pair with the same values.
 */
using System.Diagnostics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    [DebuggerDisplay("{GetType().ToString()} Source = {SourceNetwork} Target = {TargetNetwork}")]
    internal sealed class NetworkPair : INetworkPair
    {
        private const int NoNetwork = -1;

        public NetworkPair()
        {
            SourceNetwork = NoNetwork;
            TargetNetwork = NoNetwork;
            AreEquivalent = false;
        }

        public NetworkPair(int sourceNetwork, int targetNetwork, bool areEquivalent)
        {
            SourceNetwork = sourceNetwork;
            TargetNetwork = targetNetwork;
            AreEquivalent = areEquivalent;
        }

        public NetworkPair Clone()
        {
            return new NetworkPair(SourceNetwork, TargetNetwork, AreEquivalent);
        }

        public int SourceNetwork
        {
            get;
            set;
        }

        public int TargetNetwork
        {
            get;
            set;
        }

        public bool AreEquivalent
        {
            get;
            set;
        }

        /// <summary>
        /// A value of 0 also counts as absent, not only -1.
        /// </summary>
        public bool SourceNetworkExists
        {
            get
            {
                return SourceNetwork > 0;
            }
        }

        public bool TargetNetworkExists
        {
            get
            {
                return TargetNetwork > 0;
            }
        }
    }
}
