/*
 * Holds one network of a code block as prepared for comparison: its parsed comparison model,
 * programming language, title and comment, whether it counts as empty, and a Matched flag.
 */
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class NetworkInformation
    {
        /// <summary>
        /// Shallow copy: the clone shares the same ComparisonModel list, so changes to that list
        /// show in both objects.
        /// </summary>
        public NetworkInformation Clone()
        {
            NetworkInformation clone = new NetworkInformation()
            {
                IsEmpty = this.IsEmpty,
                ComparisonModel = this.ComparisonModel,
                ProgrammingLanguage = this.ProgrammingLanguage,
                Matched = this.Matched,
                Title = this.Title,
                Comment = this.Comment
            };

            return clone;
        }


        public string Comment { get; set; }


        public string Title { get; set; }


        public bool Matched
        {
            get;
            set;
        }


        public ProgrammingLanguage ProgrammingLanguage
        {
            get;
            set;
        }


        public List<IBaseComparison> ComparisonModel { get; set; }


        public bool IsEmpty { get; set; }
    }
}
