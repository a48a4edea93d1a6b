/*
 * Checks every instruction ident known to an ident manager and reports each usage whose
 * implementation details are missing or incomplete. Check walks each instruction's cross-reference
 * locations inside a registration scope. It skips deduced implementations and logs a missing
 * implementation, a negative block number or an empty name through the logger. Any such finding
 * makes Check return false. Two helpers find a network in the block behind the ident manager's
 * context object by matching its reference id: one returns that compile unit and the other builds
 * a text suffix for the logged message.
 */
using System;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockInterface;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Factory;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.ToolingIdentSource;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Model.Existence;
using Siemens.Welrator.Lang.Model.ExternSource;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Factory;
using Siemens.Welrator.PlcLanguages.BlockLogic.Proxies;
using Siemens.Welrator.PlcLanguages.BlockLogic.Reference;
using Siemens.Welrator.PlcLanguages.BlockLogic.Services;
using Siemens.Welrator.PlcLanguages.Common.Interfaces;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Diagnostic.Factory;

namespace Siemens.Welrator.Lang.Consistency.STL.Check
{
    /// <summary>
    /// Holds the ident manager to search and the logger that receives each finding, both fixed at
    /// construction.
    /// </summary>
    internal class STLCheckImplementationDetails
    {
        private IIdentManager m_IdentManager;
        private IBLCheckAndRepairLogger m_Logger;

        /// <summary>
        /// Both arguments must be non-null, otherwise an ArgumentNullException names the offending
        /// parameter.
        /// </summary>
        public STLCheckImplementationDetails(IIdentManager identManager, IBLCheckAndRepairLogger logger)
        {
            if (identManager == null)
            {
                throw new ArgumentNullException(nameof(identManager));
            }

            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            m_IdentManager = identManager;
            m_Logger = logger;
        }


        /// <summary>
        /// Returns true when nothing is wrong, including when there are no instructions or no
        /// locations. It does not stop at the first error, so every faulty location is logged in
        /// one pass.
        /// </summary>
        public bool Check()
        {
            bool checkSucceded = true;

            // Register returns a scope that is disposed when the using block ends, so the whole
            // enumeration and all logging happen while the registration is active.
            using (m_IdentManager.Register(IdentManagerRegisterMode.KeepChanged))
            {
                foreach (IInstruction instruction in m_IdentManager.GetIdentsByType(typeof(IInstruction), false,
                             IdentSearchMode.Instance))
                {
                    // Each cross-reference location identifies one usage of the instruction by
                    // network id and UID. The same pair selects the usage whose implementation
                    // details are examined.
                    foreach (IIdentXRefLocation location in (CoreArray)instruction.XRefLocations)
                    {
                        IInstructionImplementationDetails implementationDetails = instruction
                            .GetInstructionUsageForLocation(location.NetID, location.UID)
                            .InstructionImplementation.GetImplementationDetails();

                        // Deduced implementations are accepted without checking their block number
                        // or name.
                        if (implementationDetails.Implementation == TypeOfInstructionImplementation.Deduced)
                        {
                            continue;
                        }

                        if (implementationDetails.Implementation == TypeOfInstructionImplementation.Missing)
                        {
                            m_Logger?.LogCheckError_ImplementationDetails_MissingImplementation(
                                instruction.Display() + GetAdditionalBlockInformation(m_IdentManager, location.NetID),
                                instruction.RefId, location.NetID, location.UID,
                                GetCompileUnit(m_IdentManager, location.NetID));

                            checkSucceded = false;
                        }
                        else
                        {
                            // The block number and name checks are independent, so a single
                            // location can produce two MissingData errors, labelled "Blocknumber"
                            // and "Name".
                            if (implementationDetails.BlockNumber < 0)
                            {
                                m_Logger?.LogCheckError_ImplementationDetails_MissingData(
                                    instruction.Display() + GetAdditionalBlockInformation(m_IdentManager,
                                        location.NetID), instruction.RefId, "Blocknumber", location.NetID,
                                    location.UID,
                                    GetCompileUnit(m_IdentManager, location.NetID));
                                checkSucceded = false;
                            }

                            if (string.IsNullOrEmpty(implementationDetails.OriginalPartName))
                            {
                                m_Logger?.LogCheckError_ImplementationDetails_MissingData(
                                    instruction.Display() + GetAdditionalBlockInformation(m_IdentManager,
                                        location.NetID), instruction.RefId, "Name", location.NetID, location.UID,
                                    GetCompileUnit(m_IdentManager, location.NetID));
                                checkSucceded = false;
                            }
                        }
                    }
                }
            }

            return checkSucceded;
        }


        /// <summary>
        /// Scans the block's compile units in order and returns the first whose RefID equals netID.
        /// It returns null when any link of the context chain is null, when the object is not an
        /// IBlock, or when no network matches. In those cases the logger receives null.
        /// </summary>
        private ICompileUnit GetCompileUnit(IIdentManager identManager, int netID)
        {
            IBlock blockWithNetworks = identManager?.ExternalContext?.ContextObject?.GetIECPLObject() as IBlock;

            if (blockWithNetworks != null)
            {
                foreach (ICompileUnit network in blockWithNetworks.CompileUnits)
                {
                    if (network.RefID == netID)
                    {
                        return network;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an empty string when no block is available, so the logged display text stays
        /// unchanged.
        /// </summary>
        private static string GetAdditionalBlockInformation(IIdentManager identManager, int netID)
        {
            IBlock blockWithNetworks = identManager?.ExternalContext?.ContextObject?.GetIECPLObject() as IBlock;

            string additionalInformation = String.Empty;

            if (blockWithNetworks != null)
            {
                // Stays NotSet when no compile unit has the given id. The suffix then reads, for
                // example, " (Blocktype=FB, Block Language=STL, Network Language=NotSet)".
                Lang.Model.Blocks.ProgrammingLanguage networkLang = Lang.Model.Blocks.ProgrammingLanguage.NotSet;

                foreach (ICompileUnit network in blockWithNetworks.CompileUnits)
                {
                    if (network.RefID == netID)
                    {
                        networkLang = network.ProgrammingLanguage;
                        break;
                    }
                }

                // The leading space and parentheses let the suffix be appended directly after
                // instruction.Display().
                additionalInformation =
                    $" ({"Blocktype"}={blockWithNetworks.Blocktype}, Block Language={blockWithNetworks.Language}, Network Language={networkLang})";
            }

            return additionalInformation;
        }
    }
}
