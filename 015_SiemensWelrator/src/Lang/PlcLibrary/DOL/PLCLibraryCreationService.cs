using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.PlcLibrary.DAC;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// Registers PLC library elements and looks them up by their library reference or part name.
    /// </summary>
    internal sealed class PLCLibraryCreationService : DlcBase, IPlcLibGenerationSupport
    {
        // manages a list of all library library elements. (elements == the blocks)
        private readonly PEDictionary<string, LookupResult> m_LookupMap = new PEDictionary<string, LookupResult>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The element is stored under the key produced by BlockLookup on its library reference.
        /// Unit tests may register the same key repeatedly, so the indexer replaces the entry
        /// there, while other runs use Add.
        /// </summary>
        IPlcLibElement IPlcLibGenerationSupport.RegisterLibElement(IIECPLObject libElement)
        {
            if (null == libElement)
            {
                throw new ArgumentNullException(nameof(libElement));
            }

            PlcLibElement plcLibElement = LibInfo.CreatePlcLibElement(libElement);
            LibBlockRef libRef = plcLibElement.LibBlockRef;

            LookupResult value = new LookupResult(libElement, plcLibElement.DisplayName, libRef);
            string blockLookup = libRef.BlockLookup();
            if (UnitTestContext.IsRunning)
            {
                m_LookupMap[blockLookup] = value;
            }
            else
            {
                m_LookupMap.Add(blockLookup, value);
            }

            return plcLibElement;
        }

        //PLCLib is used with interface of BlockSet which uses the name of the block as its key.
        //TypeRef.BlockLookup is used to create the key when adding the LibraryBlock.
        //V14 SP1: PLCLib is generated at CPU-Update even though the compatible PLCLib may exist already.
        //V14 SP1: The lookup of the PLCLib is based on variables/instructions used in the program memory, eg. 'Call FC1'
        // We used to cache the result of LibRefBlockLookup for performance reasons however that is not possible anymore
        // because Lookup is additional used by user, the project programm memory is assumed to be in compatible state.
        IIECPLObject IPlcLibGenerationSupport.Lookup(PlcLibElementVersionId versionId, string partName)
        {
            // Builds the key in the form "versionId:partName", for example "<versionId>:FC1",
            // which Lookup parses back into a library reference.
            string libElementLookup = versionId.ToString() + ":" + partName;
            LookupResult result = Lookup(libElementLookup, isClassicPLC: false);
            return result.Block;
        }

        /// <summary>
        /// The search runs in three stages: the exact key, then the key with the part name resolved
        /// to its alias type, then any entry with the same part name whose linked type has the
        /// requested version. The map ignores case in its keys.
        /// </summary>
        public LookupResult Lookup(string libElementLookup, bool isClassicPLC)
        {
            LookupResult result;
            if (m_LookupMap.TryGetValue(libElementLookup, out result))
            {
                return result;
            }

            LibBlockRef libRef = LibBlockRef.ParseReference(libElementLookup);
            if (null == libRef)
            {
                throw new ArgumentException("The lookup must consist of: versionId + ':' + partName", nameof(libElementLookup));
            }

            // The alias resolution makes a reference written in either the classic or the full
            // type form find the registered block.
            string lookup = LibRefBlockLookup(libRef, isClassicPLC);
            if (m_LookupMap.TryGetValue(lookup, out result))
            {
                // Returns the requested part name rather than the stored display name. This result
                // is not added to the map.
                return new LookupResult(result.Block, libRef.PartName, result.LibRef);
            }

            // As a last resort, entries are matched by the ":partName" suffix and then filtered by
            // the type object whose version id equals the requested version guid.
            string lookupByNameOnly = ":" + libRef.PartName;
            foreach (KeyValuePair<string, LookupResult> item in m_LookupMap)
            {
                if (!item.Key.EndsWith(lookupByNameOnly))
                {
                    continue;
                }

                result = item.Value;
                ICoreObject instancePouTypeCO = result.Block.CoreObject.GetParent();
                ICoreObject libraryElementTypeCO = instancePouTypeCO.EnumerateLinkedObjects(IECPLInstructionData.DependsOnInverse, false).FirstOrDefault(
                    c => (libRef.VersionGuid == c.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId));

                if (null != libraryElementTypeCO)
                {
                    string name = libraryElementTypeCO.GetName();
                    var typeId = new PlcLibElementTypeId(libraryElementTypeCO.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId);
                    var resultLibRef = new LibBlockRef(typeId, libRef.VersionGuid, libRef.PartName, result.LibRef.Version, result.LibRef.CompilerSwitch);
                    result = new LookupResult(result.Block, name, resultLibRef);
                    // Caches the result under the original key so the next lookup succeeds at the
                    // first stage. The map does not hold this key yet, because the first stage
                    // missed it.
                    m_LookupMap.Add(libElementLookup, result);
                    return result;
                }
            }

            // Reached when no registered element matches by key, alias or version, which means the
            // element was never registered.
            throw new NotSupportedException("CreateSysLib: " + libElementLookup + " was not imported before!");
        }

        IIECPLObject IPlcLibGenerationSupport.LookupByName(string partName)
        {
            string lookupByNameOnly = ":" + partName;
            var candidates = m_LookupMap.Where(c => c.Key.EndsWith(lookupByNameOnly)).Select(c => c.Value);
            return candidates.FirstOrDefault().Block;
        }

        private static string LibRefBlockLookup(LibBlockRef lbr, bool isClassicPlc)
        {
            string partName = lbr.PartName;

            // For lookup in plc lib we need to use the full quallified path, eg. regardless what TagIdentifier.Type is set
            // In case we talk to a Sclassic or DB will convert it automatically the other way
            partName = TypeSystemUtilities.GetAliasType(isClassicPlc, partName).ResolutionName;
            // Produces the key "versionGuid:resolvedPartName". The part name is resolved first so
            // that alias spellings map to one key.
            return lbr.VersionGuid.ToString() + ":" + partName;
        }
    }
}
