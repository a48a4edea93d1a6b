using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
   /// <summary>Shared functions used by the INT and DAC plclibrary implementation</summary>
   public static class PlcLibMetaUtilities
   {
      /// <summary>
      /// The compiler IDs are pooled once up front so that later pooled values, such as the
      /// PrivateCompilerSelector value, resolve to the same string instances.
      /// </summary>
      static PlcLibMetaUtilities()
      {
         //Ensures the (only) use of these strings.
         LibraryPool.ShareString("Siemens.Welrator.IECPL");
         LibraryPool.ShareString("Siemens.Welrator.Lang.SCL");
         LibraryPool.ShareString("Siemens.Welrator.FPlus.FEngine");
         LibraryPool.ShareString("Siemens.Welrator.IECPL_SysInternal");
      }

      /// <summary>Retrieves implementation data based on a used instruction (block) and a scope (processor class)</summary>
      /// <param name="instruction"> the instruction (or a version reference thereof) for which the implementation(s) is to be retrieved.</param>
      /// <param name="plcLibraryScope"> the PlcFamily for which to retrieve. The scoping is relevant for plclibrary instructions that have scope-dependent implementations.
      /// It may be null if a scope is not possible or neccesary (for example, internal communication blocks).</param>
      /// <param name="partName"> the specific name of the implementation part to be retrieved. May be null</param>
      /// <param name="typeOfCompiler">the ID of the expected compiler to be used for the given implementations, e.g. "Siemens.Welrator.IECPL". Some implementations may
      /// not support all Plc Languages. May be null.</param>
      /// <returns>Dictionary of LibMetainformation of all part implementations for the requested combination of scope. Is empty if there are no implementations for the scope.
      /// The LibMetainformation does not necessarily contain the non-scope-specific implementations, even if there are some. </returns>
      public static PEDictionary<string, IImplementationDetails> RetrieveImplementations(ICoreObject instruction, string plcLibraryScope = null, string partName = null, string typeOfCompiler = null)
      {
         IGenericInterfaceData ifData = instruction.GetAttributeSet<IGenericInterfaceData>();
         var dataStream = ifData.PLCArray.GetStream(BlobMode.Read);
         var genericTemplateParameterTypeNames = GenericTemplateParameterTypeNames.CreateGenericTemplateParameterTypeNames(ifData);
         return RetrieveImplementations(dataStream, plcLibraryScope, partName, typeOfCompiler, genericTemplateParameterTypeNames);
      }

      /// <summary>Retrieves implementation data based on TargetLevel und blockReference</summary>
      /// <param name="instruction"> the instruction (or a version reference thereof) for which the implementation(s) is to be retrieved.</param>
      /// <param name="plcLibraryScope"> the PlcFamily for which to retrieve. The scoping is relevant for plclibrary instructions that have scope-dependent implementations.
      /// It may be null if a scope is not possible or neccesary (for example, internal communication blocks).</param>
      /// <param name="bt">The type of block the element to retrieve is on (introl/system/datatype)</param>
      /// <param name="blockNumber">The number of the block. Currently used for instructions that need the number because non may exist, e.g. TON</param>
      /// <param name="typeOfCompiler">the ID of the expected compiler to be used for the given implementations, e.g. "Siemens.Welrator.IECPL". Some implementations may
      /// not support all Plc Languages. May be null.</param>
      /// <returns>Dictionary of LibMetainformation of all part implementations for the requested combination of scope. Is empty if there are no implementations for the scope.
      /// The LibMetainformation does not necessarily contain the non-scope-specific implementations, even if there are some. </returns>
      public static PEDictionary<string, IImplementationDetails> RetrieveImplementations(ICoreObject instruction, string plcLibraryScope, BlockClass bt, int blockNumber, string typeOfCompiler = null)
      {
         IGenericInterfaceData ifData = instruction.GetAttributeSet<IGenericInterfaceData>();
         var dataStream = ifData.PLCArray.GetStream(BlobMode.Read);
         var genericTemplateParameterTypeNames = GenericTemplateParameterTypeNames.CreateGenericTemplateParameterTypeNames(ifData);
         var blockReference = InternalUtilities.AsString(bt)+blockNumber;
         return ReadImplementationsAtTargetLevel(dataStream, plcLibraryScope, null, typeOfCompiler, genericTemplateParameterTypeNames, blockReference);
      }

      internal static PEDictionary<string, IImplementationDetails> RetrieveImplementations(Stream dataStream,
         string plcLibraryScope = null, string partName = null, string typeOfCompiler = null,
         GenericTemplateParameterTypeNames genericTemplateParameterTypeNames = null)
      {
         if (dataStream == null)
         {
            throw new System.ArgumentNullException(nameof(dataStream));
         }

         // Without both a part name and a scope there is nothing to remap or fall back on, so the
         // plain target-level read is returned directly.
         if (partName == null || plcLibraryScope == null)
         {
            return ReadImplementationsAtTargetLevel(dataStream, plcLibraryScope, partName, typeOfCompiler, genericTemplateParameterTypeNames, null);
         }

         // The part name's family suffix is rewritten to the requested scope before the lookup, so
         // a name ending in _S71500 can find the _S71200 variant.
         TryRemapPartNameSimpleCase(plcLibraryScope, ref partName);

         var register = ReadImplementationsAtTargetLevel(dataStream, plcLibraryScope, partName, typeOfCompiler, genericTemplateParameterTypeNames, null);

         // When the scoped lookup finds nothing, every target is re-read without scope or part
         // filter, and a sibling part with the same template parameter names is searched for.
         if (register.Count == 0)
         {
            // The stream was consumed by the first read; it must be rewound or the second
            // XmlReader starts at the end and yields nothing.
            dataStream.Position = 0;
            register = RetrieveImplementations(dataStream, genericTemplateParameterTypeNames: genericTemplateParameterTypeNames);

            var reference = FindDetailWithSameTemplateParam(register, plcLibraryScope, partName);
            // Only the one matching reference is kept, so the result holds at most one entry keyed
            // by its own part name.
            register.Clear();
            if (reference != null)
            {
               register.Add(reference.PartName, reference);
            }
         }

         return register;
      }

      private static PEDictionary<string, IImplementationDetails> ReadImplementationsAtTargetLevel(
         Stream dataStream, string plcLibraryScope = null, string partName = null,
         string typeOfCompiler = null, GenericTemplateParameterTypeNames genericTemplateParameterTypeNames = null,
         string blockReference = null)
      {
         if (dataStream == null)
         {
            throw new System.ArgumentNullException(nameof(dataStream));
         }

         // Instruction profiles are untrusted input, so the standard secure reader settings are
         // used rather than the default ones.
         var xr = XmlReader.Create(dataStream, SecureXmlExtensions.CreateStandardXmlReaderSettings()); //Because instruction profiles are untrusted we have to use the secure xml reader config

         //read the DataImplementations (root) node
         xr.MoveToContent();

         var register = new PEDictionary<string, IImplementationDetails>();

         //if no scope: read all available impl details.
         if (plcLibraryScope == null)
         {
            foreach (var name in xr.EnumerateSubElements())
            {
               if (name != "Target")
               {
                  xr.Skip();
                  continue;
               }

               ReadImplementationDetails(xr, register, partName, typeOfCompiler, genericTemplateParameterTypeNames, blockReference);
            }
         }
         //alternativly if a scope is passed regard all details in the targetLvl node
         else
         {
            foreach (var name in xr.EnumerateSubElements())
            {

               // The scope is matched exactly against an entry of the comma or space separated Name list,
               // and only the first matching Target is read because of the break below.
               if (name != "Target" || !PlcScopeNames(xr["Name"]).Contains(plcLibraryScope))
               {
                  xr.Skip();
                  continue;
               }
               ReadImplementationDetails(xr, register, partName, typeOfCompiler, genericTemplateParameterTypeNames, blockReference);
               break;
            }
         }
         return register;
      }

      /// <summary>The families of a comma or space separated Name list, for example "S71200, S71500".</summary>
      internal static string[] PlcScopeNames(string nameList)
      {
         return nameList.Split(new[] { ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
      }

      /// <summary>Adds to the details' families those of the given ones that they do not list yet.</summary>
      private static void AddMissingScopes(IImplementationDetails details, IEnumerable<PlcFamily> scopes)
      {
         foreach (var scope in scopes)
         {
            if (!details.PlcScopes.Contains(scope))
            {
               details.PlcScopes.Add(scope);
            }
         }
      }

      private static void ReadImplementationDetails(XmlReader xr, PEDictionary<string, IImplementationDetails> implementations, string partName, string typeOfCompiler, GenericTemplateParameterTypeNames genericTemplateParameterTypeNames, string blockReference)
      {
         // The Name attribute lists several families, for example "S71200, S71500", which split
         // into two entries; each must parse as a PlcFamily.
         string[] plcScopeNames = PlcScopeNames(xr["Name"]);
         List<PlcFamily> applicableScopes = plcScopeNames.Select(EnumConverter.Parse<PlcFamily>).ToList();//Parse in PLL needs to be expanded to handle all possible sequences of used Types/Letters!
         // A missing or malformed ENENO or DeactENO attribute leaves the flag false because
         // TryParse fails.
         bool.TryParse(xr["ENENO"], out var isENEN);
         bool.TryParse(xr["DeactENO"], out var isDeactivableENO);

         if (genericTemplateParameterTypeNames == null)
         {
            genericTemplateParameterTypeNames = GenericTemplateParameterTypeNames.CreateGenericTemplateParameterTypeNames();
         }


         foreach (var nodeName in xr.EnumerateSubElements())
         {

            if (nodeName != "BlockReference")
            {
               xr.Skip();
               continue;
            }

            var code = xr["Code"];
            // DataName falls back to Code, so the part key is Code whenever DataName is absent.
            var dataName = xr["DataName"] ?? code;

            if (dataName != partName && partName != null)
            {
               xr.Skip();
               continue;
            }

            var reference = xr["Reference"];
            if (blockReference != null && blockReference != reference)
            {
               xr.Skip();
               continue;
            }

            // A non-sequence part already seen under another Target is not added again; only its
            // family list is merged, which keeps keys unique across targets.
            if (!IsSequence(dataName) && implementations.TryGetValue(dataName, out var libMetaInformation))
            {
               AddMissingScopes(libMetaInformation, applicableScopes);
               xr.Skip();
               continue;
            }

            ImplementationDetails details = new ImplementationDetails(applicableScopes, dataName, xr["Data"], isENEN, isDeactivableENO);
            details.SetSourceTypeNames(genericTemplateParameterTypeNames.SourceTypeNames);
            details.SetDestTypeNames(genericTemplateParameterTypeNames.DestinationTypeNames);

            ReadSelectors(xr, details);
            if (typeOfCompiler == null || typeOfCompiler == details.TypeOfCompiler)
            {
               // Sequence parts may repeat under one name, so the key is made unique by appending
               // _SCL and the first template parameter values, then the second parameter's values
               // if it still collides.
               if (IsSequence(dataName) && implementations.ContainsKey(dataName))
               {
                  //Workaround for an implementation of the problem that SCL and FBD use different Seq_Ton blocks.
                  if (details.TypeOfCompiler == "Siemens.Welrator.Lang.SCL")
                  {
                     dataName += "_SCL";
                  }
                  if (details.TemplateParameter.Count > 0)
                  {
                     var tp = details.TemplateParameter.First().Value;
                     dataName += "_" + string.Join("_", tp.Select(c => c.AsString()));

                     if (implementations.ContainsKey(dataName) && details.TemplateParameter.Count >= 2)
                     {
                        var tp2 = details.TemplateParameter.Skip(1).First().Value;
                        dataName += "_" + string.Join("_", tp2.Select(c => c.AsString()));
                     }
                  }
               }

               // A sequence name that still collides after all suffixes are appended merges its
               // families into the existing entry instead of being added again.
               if (implementations.TryGetValue(dataName, out var existingDetails))
               {
                  AddMissingScopes(existingDetails, applicableScopes);
                  continue;
               }
               implementations.Add(dataName, details);
            }
         }
      }

      private static void ReadSelectors(XmlReader xr, ImplementationDetails details)
      {
         foreach (var selector in xr.EnumerateSubElements())
         {
            switch (selector)
            {
               case "TypeSelector":
                  var name = xr["Name"];
                  details.AddCondition(name, xr["Conditions"]);
                  // Moves to the TypeSelector's first child, which is either SelectedTypes text or
                  // an AdvancedType reference to a data type by GUID and name.
                  xr.Read();
                  switch (xr.Name)
                  {
                     case "SelectedTypes":
                        xr.Read(); //Read into child node
                        details.AddTemplateParameter(name, xr.ReadContentAsString());
                        xr.Skip();
                        break;
                     case "AdvancedType":
                        var refguid = new PlcLibElementVersionId(xr.ParseGuidAttribute("DataTypeRef"));
                        var dataTypeName = xr.ParseStringAttribute("DataTypeName");
                        var ltp = new Siemens.Welrator.PlcLanguages.Public.BlockInterface.LibBlockRef(
                           refguid, dataTypeName);
                        details.AddTemplateParameter(name, ltp);
                        xr.Skip();
                        break;
                  }
                  break;
               case "OperationSelector":
                  details.AddOperation(xr["Name"], xr["Value"]);
                  break;
               case "CardinalitySelector":
                  // The selector named "card" also sets the general cardinality, raised to at
                  // least 1, before the named cardinality is stored.
                  if (xr["Name"] == "card")
                  {
                     //LADDCD (temporary) collision handling, see TICS-539311:
                     details.SetCardinality((byte)System.Math.Max(xr.ParseUIntAttribute("Value"), 1));
                  }

                  details.SetCardinality(xr["Name"],
                     (byte)xr.ParseUIntAttribute("Value"));
                  break;
               case "PrivateCompilerSelector":
                  details.TypeOfCompiler = LibraryPool.ShareString(xr["Value"]);
                  break;
            }
            // Every selector is skipped after handling, so unknown selector kinds are ignored
            // without breaking the enumeration.
            xr.Skip();
         }
      }

      /// <summary>Special treatment for plclibrary operations that share an implementation across all scopes but use different
      ///  local variations on that implementation blob.</summary>
      /// <remarks>It has many limitations. The most severe one is that it simply checks if the ending of the operations name,
      /// given to open a compile environment, matches the LIB generation. This requires that names are used to separate the local
      /// blob variations and that the correct naming is used.</remarks>
      private static void TryRemapPartNameSimpleCase(string plcLibraryScope, ref string partName)
      {
         // Only names ending in one of these family suffixes are remapped; all other part names
         // are left unchanged.
         if (!partName.EndsWith("_S71500", System.StringComparison.Ordinal) && !partName.EndsWith("_S71200", System.StringComparison.Ordinal) && !partName.EndsWith("_S71200G2", System.StringComparison.Ordinal))
         {
            return;
         }

         // A substring test, so "S7300", "S7400" and "PC", and any substring of that text, keep
         // the name unchanged.
         if ("S7300 S7400 PC".Contains(plcLibraryScope)) // There is no _S7300 library or variant yet, but S7-1500 blobs work fine because of the body objects being feature checked.
         {
            return; // The partName is already correct, no need to look further.
         }

         var sufix = "_" + plcLibraryScope;
         if (!partName.EndsWith(sufix, System.StringComparison.Ordinal))
         {
            // The text from the last underscore onward is replaced everywhere it occurs, for
            // example "X_S71500" with scope S71200 becomes "X_S71200".
            var operationNameEndsWith = partName.Substring(partName.LastIndexOf('_'));
            partName = partName.Replace(operationNameEndsWith, sufix);
         }
      }

      private static IImplementationDetails FindDetailWithSameTemplateParam(PEDictionary<string, IImplementationDetails> details, string plcLibraryScope, string partNameToFind)
      {
         if (!details.TryGetValue(partNameToFind, out var toFind))
         {
            return null;
         }

         // The scope must parse as a PlcFamily, since this path is reached only with a non-null
         // scope.
         PlcFamily scope = EnumConverter.Parse<PlcFamily>(plcLibraryScope);
         foreach (var d in details.Values)
         {
            if (d.PartName == partNameToFind ||
               d.TypeOfCompiler != toFind.TypeOfCompiler ||
               !d.PlcScopes.Contains(scope))
            {
               continue;
            }
            // A candidate must have the same compiler and family, and either the same template
            // parameter keys in the same order or the same set of names across both parameter
            // kinds.
            if (Match(d.TemplateParameter, toFind.TemplateParameter) && Match(d.TemplateParameterUDT, toFind.TemplateParameterUDT))
            {
               return d;
            }
            else if (MatchAllByName(d, toFind))
            {
               return d;
            }
         }
         return null;
      }

      private static bool Match<T>(IDictionary<string, T> tp, IDictionary<string, T> tpFind)
      {
         // Key order matters here, so equal key sets in a different order do not match.
         return tp.Count == tpFind.Count && Enumerable.SequenceEqual(tp.Keys, tpFind.Keys);
      }
      
      private static bool MatchAllByName(IImplementationDetails d, IImplementationDetails toFind)
      {
         // Each name from toFind must remove one entry and none may be left, so the two sides must
         // hold the same set of names.
         PEHashSet<string> allKeysFromD = new PEHashSet<string>(d.TemplateParameter.Count+d.TemplateParameterUDT.Count);
         allKeysFromD.AddRange(d.TemplateParameter.Keys);
         allKeysFromD.AddRange(d.TemplateParameterUDT.Keys);

         foreach (var key in toFind.TemplateParameter.Keys)
         {
            if (!allKeysFromD.Remove(key))
            {
               return false;
            }
         }
         foreach (var key in toFind.TemplateParameterUDT.Keys)
         {
            if (!allKeysFromD.Remove(key))
            {
               return false;
            }
         }
         return allKeysFromD.Count == 0;
      }
      
      public static bool IsSequence(string partName)
      {
         return partName.StartsWith("Sequence", System.StringComparison.OrdinalIgnoreCase);
      }

      internal class GenericTemplateParameterTypeNames
      {
         /// <summary>
         /// Entries are cached per interface data Version and never evicted; the dictionary has no
         /// locking.
         /// </summary>
         private static readonly PEDictionary<System.Guid, GenericTemplateParameterTypeNames> s_GenericTemplateParameterTypeNamesCache =
            new PEDictionary<System.Guid, GenericTemplateParameterTypeNames>();

         internal static GenericTemplateParameterTypeNames CreateGenericTemplateParameterTypeNames()
         {
            return new GenericTemplateParameterTypeNames(null);
         }

         internal static GenericTemplateParameterTypeNames CreateGenericTemplateParameterTypeNames(IGenericInterfaceData genericInterfaceData)
         {
            GenericTemplateParameterTypeNames result;
            if (!s_GenericTemplateParameterTypeNamesCache.TryGetValue(genericInterfaceData.Version, out result))
            {
               result = new GenericTemplateParameterTypeNames(genericInterfaceData.TemplateParameter);
               s_GenericTemplateParameterTypeNamesCache.Add(genericInterfaceData.Version, result);
            }
            return result;
         }

         private GenericTemplateParameterTypeNames(ArrayOfTemplateParameter templateParameter)
         {
            // Only type parameters are kept, split into source and destination; null input gives
            // two empty lists.
            this.SourceTypeNames = templateParameter?
               .Where(t => t.Pos == TemplatePos.Source && t.Type == TemplateType.Type)
               .Select(t => t.Name)
               .ToList() ?? new List<string>();

            this.DestinationTypeNames = templateParameter?
               .Where(t => t.Pos == TemplatePos.Dest && t.Type == TemplateType.Type)
               .Select(t => t.Name)
               .ToList() ?? new List<string>();
         }

         internal IList<string> SourceTypeNames { get; }
         internal IList<string> DestinationTypeNames { get; }
      }
   }
}
