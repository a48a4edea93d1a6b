/*
 * Collects instruction names from the deployed library content.xml. For each UILibElement, it
 * takes the Name attribute of the first SpecificName with NameKind "LDT" found after that
 * element's first Version element. The names are gathered into a set, so duplicates collapse. A
 * missing file gives an empty result. The call throws if there are no UILibElement entries, or if
 * an element lacks a Version or a matching SpecificName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport
{
   internal class InstructionSymbolsDataProvider
   {
      public IEnumerable<string> GetInstructionSymbols()
      {
         const string deployedLibraryContent = @"Lib\Combining\content.xml";

         var filepath = Path.Combine(PlatformEnvironment.RootDirectory, deployedLibraryContent);
         if (!File.Exists(filepath))
         {
            return Enumerable.Empty<string>();
         }
         // With XmlResolver set to null, external resources referenced by the file are not
         // fetched.
         using (XmlReader reader = new XmlTextReader(filepath) { XmlResolver = null })
         {
            // The set is fully built before this returns, so disposing the reader afterwards does
            // no harm.
            return ReadDataFromContentXml(reader);
         }
      }

      internal IEnumerable<string> ReadDataFromContentXml(XmlReader xmlReader)
      {
         HashSet<string> instructionSymbols = new HashSet<string>();
         while (xmlReader.Read())
         {
            if (!xmlReader.IsStartElement() || xmlReader.Name != "UILibElement")
            {
               continue;
            }

            // ReadSubtree limits the nested searches to this UILibElement, so a failed search
            // cannot run into the next element. Disposing the subtree reader moves the outer
            // reader to the element's end.
            using (var reader = xmlReader.ReadSubtree())
            {
               var instructionSymbol = ReadInstructionData(reader);
               instructionSymbols.Add(instructionSymbol);
            }
         }
         // An empty set can only mean no UILibElement was found, since every match either adds a
         // value or throws.
         if (!instructionSymbols.Any()) // maybe the xml scheme has changed!
         {
            throw new InvalidOperationException("content.xml file has unknown format - UILibElement node not found");
         }
         return instructionSymbols;
      }

      private string ReadInstructionData(XmlReader xmlReader)
      {
         while (xmlReader.Read())
         {
            if (!xmlReader.IsStartElement() || xmlReader.Name != "Version")
            {
               continue;
            }

            return ReadInstructionName(xmlReader);
         }

         throw new InvalidOperationException("Could not find InstructionName in lib xml");
      }

      private string ReadInstructionName(XmlReader xmlReader)
      {
         // The search continues from the Version start tag, so a matching SpecificName may be
         // inside Version or after it within the same subtree.
         while (xmlReader.Read())
         {
            if (!xmlReader.IsStartElement() || xmlReader.Name != "SpecificName" || xmlReader.GetAttribute("NameKind") != "LDT")
            {
               continue;
            }

            return xmlReader.GetAttribute("Name");
         }
         throw new InvalidOperationException("Could not find InstructionName in lib xml");
      }
   }
}
