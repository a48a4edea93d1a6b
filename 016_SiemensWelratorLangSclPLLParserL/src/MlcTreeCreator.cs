namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
	using System;
	using Siemens.Welrator.PlcLanguages.SclPLL;
	using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

	/// <summary>
	/// This class builds the tree for a MLC comment assuming that the input passed comment node exists in the tree already
	/// </summary>
	public class MlcTreeCreator
	{
		/// <summary>
		/// Static instance of this class
		/// </summary>
		public static MlcTreeCreator GetInstance { get; } = new MlcTreeCreator();
		/// <summary>
		/// Upper bound on comment length; no shown code reads it.
		/// </summary>
		private const int MaxLengthOfMultilingualComment = 32767;
		/// <summary>
		/// Private constructor to avoid this class to be instantiated
		/// </summary>
		private MlcTreeCreator() { }


		/// <summary>
		/// Builds the tree for a MLC comment assuming that the input passed comment node exists in the tree already
		/// </summary>
		/// <param name="semanticManager">The input parameter implements the ISemanticManager</param>
		/// <param name="comment">The mlc string which need to be modified to fit for tree structure as explained above</param>
		/// <returns>Returns the root node of the tree which was modified in teh tree structure
		/// NULL in case the tree cannot be built because of some error in comment string like lot of ((/*)) chars etc</returns>
		internal ISCLNode BuildTreeForMultiLingualComment(ISemanticManager semanticManager, string comment)
		{
			// A null comment is a parser error, not an empty tree.
			if (comment == null)
			{
				throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference, null));
			}

			//*§)  this is for old style comment which was inside the begin section so simply replace if with 
			//* /*) representing old style
			if (comment.EndsWith("*§)"))
			{
				comment = comment.Remove(comment.Length - "*§)".Length, "*§)".Length);
				comment = comment.Insert(comment.Length, "*/)");
			}
			else if(!comment.EndsWith("*/)")) //checking if it ends with MLC test
			{
				// Appends a closing marker so the cut below always has three trailing characters
				// to drop; any malformed result is left for later compilation to report.
				comment = comment.Insert(comment.Length, "*/)");//if not making it MLC which will be caught as a compilation error later
			}
			// Removes carriage returns so CRLF text splits on '\n' alone and no line keeps a
			// trailing '\r'.
			comment = comment.Replace("\r", null);

			var creator = semanticManager.IdentCache.NodeCreator;

			ISCLNode mlcMetaNodeType = creator.Create(SCLNodeType.REGIONNAME_MULTILINGUALCOMMENT);
			ISCLNode mlcString = creator.Create(SCLNodeType.MULTILINGUALCOMMENT_INNERSTRINGLIST);
			mlcMetaNodeType.AddChild(mlcString);

			string[] allLinesInsideCommentForApi = comment.Substring(3, comment.Length - 6).Split('\n');

			for (int i = 0; i < allLinesInsideCommentForApi.Length; ++i)
			{
				allLinesInsideCommentForApi[i] = allLinesInsideCommentForApi[i].Replace("\n", null);
				// The new update (Mixed ML) will have empty entries, so create text nodes for them only for non empty entries
				if (allLinesInsideCommentForApi[i].Length > 0)
				{
					// Empty lines get no text node but still get a line end below, so line
					// positions in the tree keep matching the source.
					ISCLNode mlcInnerString = creator.Create(
						SCLNodeType.MULTILINGUALCOMMENT_INNERSTRING);
					mlcInnerString.TEBase = allLinesInsideCommentForApi[i];
					mlcString.AddChild(mlcInnerString);
				}
				// Do not add EndOfLine node for the last line
				if (i != allLinesInsideCommentForApi.Length - 1)
				{
					// Line ends go only between lines, so N lines give N-1 line-end nodes.
					mlcString.AddChild(creator.Create(
						SCLNodeType.MULTILINGUALCOMMENT_LINE_END));
				}
			}

			// The closing string node always comes last, even when every line was empty.
			mlcString.AddChild(creator.Create(
				SCLNodeType.MULTILINGUALCOMMENT_STRING));
			return mlcMetaNodeType;
		}

		/// <summary>
        /// Validating and building the tree for region name if it is MLC
        /// </summary>
        /// <param name="semanticManager">An implementation of the ISemanticManager</param>
        /// <param name="regionName">region name text</param>
        /// <returns>Return tree if it is a valid MLCRegion else returns null</returns>
		public ISCLNode BuildTreeForMultiLingualRegionName(ISemanticManager semanticManager,string regionName)
		{
			// VALIDATE IF FEATURE TOGGLE IS ON AND REGION NAME IS A MLC COMMENT STRING ... NO NEED TO PERFORM FURTHER OPERATION ON REGION NAME
			if (MLCFeatureToggles.Instance.IsON == false)
				return null;

			if(regionName!=null && regionName.StartsWith("(/*") && regionName.EndsWith("*/)") 
				&& regionName.Length >= ("(/*".Length+"*/)".Length))
			{
				// IF MORE THAN ONE STRING IS COMMENTED OUT MULITPLE TIMES THEN NOT A VALID MLC COMMENT
				string remainingString = regionName.Substring("(/*".Length);
				int count = CountStringOccurrences(remainingString, "*/)");
				// IF COUNT IS GREATER THAN 1, MEANS MULTIPLE COMMENT STUBS ARE PRESENT 
				if (count > 1)
					return null;
				// The region name is passed on whole, so the opener and closer are cut there.
				return BuildTreeForMultiLingualComment(semanticManager,regionName);
			}
			// Null, or names that are not fully wrapped as a comment, are plain region names and
			// get no tree.
			return null;
		}

		/// <summary>
		/// Count the number of occurrences of a pattern in a given string.
		/// </summary>
		private static int CountStringOccurrences(string text, string pattern)
		{
			// Loop through all instances of the string 'pattern'.
			int count = 0;
			int i = 0;
			while ((i = text.IndexOf(pattern, i, StringComparison.InvariantCulture)) != -1)
			{
				// Searching resumes after the match, so matches never overlap; an empty pattern
				// would never advance.
				i += pattern.Length;
				count++;
			}
			return count;
		}
	}
}
