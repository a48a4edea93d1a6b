namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.IO;
	using System.Xml;

	using Siemens.Automation.Basics;
	using Siemens.Automation.Basics.Diagnostics;
	using Siemens.Automation.DomainModel;
	using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
	using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler.Awl;
	using Siemens.Welrator.PlcLanguages.PLInterface;
	using Siemens.Welrator.PlcLanguages.StatementTextEditor;
	using Siemens.Welrator.PlcLanguages.StatementTextEditor.Export;

	/// <summary>
	/// This class is used to factory STX IBaseComparison objects based on the ISTXLine object passed in the Create function
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Many comparison classes")]
    internal sealed class STXComparisonFactory
    {
        #region Constants
        /// <summary>
        /// Element names returned by the segment's XML root node, which Create switches on to pick
        /// the comparison kind.
        /// </summary>
        private const string XmlLabel = "Label";
        private const string XmlToken = "Token";
        private const string XmlUserToken = "UserToken";
        private const string XmlOPDACCESS = "OpdAccess";
        private const string XmlSTATEMENT = "Statement";
        private const string XmlCALLINFO = "CallInfo";
        private const string XmlParaExpression = "ParaExpression";
        private const string XmlIdentInformation = "IdentInformation";
        private const string XmlBC = "BC";
        private const string XmlLC = "LC";
        private const string XmlEmptyLine = "";
        private const string TemplateParameter = "TemplateParameter";
        private const string XmlUId = "UId";
        private const string XmlRefId = "RefId";
        private const string XmlOp = "Op";
        private const string XmlKeyword = "Kw";
        private const string XmlTokenProperty = "TokenProperty";
        private const string XmlType = "Type";
        private const string XmlDispName = "DispName";
        private const string XmlFPNum = "FPNum";
        private const string XmlDictId = "DictId";
        private const string XmlNumBLs = "NumBLs";
        private const string XmlNumCRs = "NumCRs";
        private const string XmlValue = "Value";
        private const string XmlName = "Name";

        #endregion // Constants
        #region Private Read Only Variables

		/// <summary>
		/// Contains the Mnemonic settings by which to interpret AWL operators
		/// </summary>
		private readonly Mnemonic m_Mnemonic;

		#endregion // Private Read Only Variables
		#region Private Properties

		/// <summary>
		/// Contains the debug options NameObjectCollection object
		/// </summary>
		internal NameObjectCollection ComparisonOptions { get; }

		/// <summary>
		/// Contains the present IElementCommentDictionary object
		/// </summary>
		internal IElementCommentDictionary CommentDictionary { get; }

		/// <summary>
		/// Contains the presently active IdentManager object
		/// </summary>
		internal IIdentManager IdentManager { get; }

		/// <summary>
		/// Contains the current STX Line interface
		/// </summary>
		private ISTXLine CurrentLineInterface { get; set; }

		/// <summary>
		/// Contains the present STXLineComparison object
		/// </summary>
		private STXLineComparison CurrentLine { get; set; }

		/// <summary>
		/// Holds the reader positioned on the root element of the segment last passed to ReadXml,
		/// or null when that segment gave no XML. The Create* helpers read attributes from it, so
		/// they must run right after ReadXml on the same segment.
		/// </summary>
		private XmlReader SegmentReader { get; set; }

		// check operating modes
		private bool CheckEmptyLines
		{
			get
			{
				// Note the inverted test: empty lines are checked only when the "CheckEmptyLines"
				// option is absent, unlike the other options, which are enabled by being present.
				// A null options collection turns the check off.
				return ComparisonOptions != null && ComparisonOptions["CheckEmptyLines"] == null;
			}
		}

		#endregion // Private Properties
		#region Internal Properties

		/// <summary>
		/// Contains the list of comparison objects created through XML parsing.
		/// Each object then compares to an a-like program and from these results
		/// the logic is built and conflict reporting can take place
		/// </summary>
		internal List<IBaseComparison> ComparisonLines { get; } = new List<IBaseComparison>();

		#endregion // Internal Properties
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="STXComparisonFactory"/>
		/// </summary>
		/// <param name="comparisonOptions">Comparison options the caller uses to customize the comparison</param>
		/// <param name="identManager">An IIdentManager object</param>
		/// <param name="commentDictionary">An IElementCommentDictionary object</param>
		/// <param name="mnemonic">The Mnemonic by which to interpret AWL operators</param>
		public STXComparisonFactory(NameObjectCollection comparisonOptions, IIdentManager identManager, IElementCommentDictionary commentDictionary, Mnemonic mnemonic)
		{
			ComparisonOptions = comparisonOptions;
			IdentManager = identManager;
			CommentDictionary = commentDictionary;
			m_Mnemonic = mnemonic;
		}

		#endregion // Constructor
		#region STXComparisonFactoryMethodsCalledElsewhere

		/// <summary>
		/// Creates a comparison object and adds it to an internal collection of statements
		/// </summary>
		/// <param name="stxLineInterface">Contains the STX line from which to parse XML</param>
		/// <param name="lineNumber">Line number of the last processed line</param>
		/// <returns>True if we're creating something, false otherwise</returns>
		public bool Create(ISTXLine stxLineInterface, int lineNumber = -1)
		{
			STXWhitespaceComparison whitespaceComparison = null;
			bool isSymtab = false;

			CurrentLine = null;
            CurrentLineInterface = stxLineInterface;

			// A line counts as empty only when it holds exactly one segment whose XML root name is
			// the empty string, which is also the result ReadXml gives when the segment has no XML
			// at all.
			if (CheckEmptyLines && stxLineInterface.Count == 1 && ReadXml(stxLineInterface[0]) == string.Empty)
			{
				// The empty line comparison is built with the caller's line number, because that
				// number is all that tells one empty line from another.
				AddSegmentComparison(CreateEmptyLineComparison(stxLineInterface[0], lineNumber));
			}
			else
			{
				foreach (ISTXSegment segment in CurrentLineInterface)
				{
					// After a label or jump target the next ':' symbol segment is skipped once and
					// the flag is cleared, so only the first ':' following it is left out of the
					// comparison.
					if (isSymtab && segment.Type == SegmentType.Symbol && segment.ToString() == ":")
					{
						// Do not compare the ':' part of a symbol table, once we found one ...
						isSymtab = false;
					}
					else
					{
						STXSegmentComparison comparison = null;

						// ReadXml also replaces SegmentReader, so every Create* call in the switch
						// below reads this segment's attributes.
						string xmlValue = ReadXml(segment);

						switch (xmlValue)
						{
							case XmlToken:
							case TemplateParameter:
								comparison = CreateTokenComparison(segment);
								break;
							case XmlUserToken:
								comparison = CreateUserTokenComparison(segment);
								break;
							// A label closes the current line comparison: the label is added with
							// any pending whitespace, the line is stored, and the segments that
							// follow start a new line comparison.
							case XmlLabel:
								// ...therefore the check must be LABEL ONLY!: "end:" is has no line doesn't need a line number!!!

								AddSegmentComparison(CreateIdentComparison(segment), whitespaceComparison);
								AddCurrentLine();
								whitespaceComparison = null;
								CurrentLine = null;

								// cannot have a label and a symbol definition in a symtab statement(which is the definition of an array element)
								isSymtab = true;
								break;
							case XmlOPDACCESS:
								// A jump target operand is handled like a label and ends the line,
								// while any other operand access becomes an ident comparison
								// inside the current line.
								if (segment.Type == SegmentType.JumpTarget)
								{
									// Ident is created here too!
									AddSegmentComparison(CreateIdentComparison(segment), whitespaceComparison);
									AddCurrentLine();
									whitespaceComparison = null;
									CurrentLine = null;

									// cannot have a label and a symbol definition in a symtab statement(which is the definition of an array element)
									isSymtab = true;
								}
								else
								{
									comparison = CreateIdentComparison(segment);
								}

								break;
							case XmlBC:
							case XmlLC:
								comparison = CreateCommentComparison(segment);
								break;
							default:
                                // This indexes ComparisonOptions without the null check used by
                                // CheckEmptyLines, so a null options collection fails here. The
                                // whitespace is only held back and is attached to the next
                                // non-null comparison.
                                if (ComparisonOptions["CheckWhitespace"] != null && segment.Type == SegmentType.White)
                                {
                                    whitespaceComparison = new STXWhitespaceComparison(segment, ComparisonOptions);
                                    continue;
                                }
								break;
						}

						// A null comparison adds nothing, and the pending whitespace is dropped
						// along with it because it is cleared right after. It only survives if the
						// very next segment (after the whitespace) yields a comparison.
						AddSegmentComparison(comparison, whitespaceComparison);
						whitespaceComparison = null;
					}
				}
			}

			// Stores the last open line. A line that produced no comparisons is never created, so
			// it is never stored.
			AddCurrentLine();

			// This reports whether the collection is non-empty across all calls, not whether this
			// call added anything.
			return ComparisonLines.Count > 0;
		}

		#endregion // STXComparisonFactoryMethodsCalledElsewhere
		#region STXComparisonFactoryMethodsCalledInternally

		/// <summary>
		/// Reads the number of blanks and carriage returns from the current segment
		/// into the whitespace comparison and adds it to the current line
		/// </summary>
		/// <param name="whitespace">Comparison oobject, contains whitespace data</param>
		private void SetWhitespace(STXWhitespaceComparison whitespace)
		{
			// Blanks and carriage returns are read from the current segment's reader, which is the
			// segment being added and not the earlier whitespace segment. An attribute that is
			// absent leaves its count at 0, and a value that is not an integer makes int.Parse
			// throw.
			if (SegmentReader != null && whitespace != null)
			{
				if (SegmentReader[XmlNumBLs] != null)
				{
					whitespace.NumBlanks = int.Parse(SegmentReader[XmlNumBLs]);
				}

				if (SegmentReader[XmlNumCRs] != null)
				{
					whitespace.NumCRs = int.Parse(SegmentReader[XmlNumCRs]);
				}

				// AddWhitespace needs the line's whitespace list, which is created only when
				// "CheckWhitespace" is set. That option is also what allows a whitespace
				// comparison to exist at all.
				this.CurrentLine.AddWhitespace(whitespace);
			}
		}

		/// <summary>
		/// Reads XML from the STX segment and returns the name valueName, for example
		/// the name valueName of a comment segment within STX is "BC" or
		/// "LC"
		/// </summary>
		/// <param name="segment">The STX segment from which to parse XML</param>
		/// <returns>The XML node valueName, i.e. "Token", "BC", or "Identifier" </returns>
		private string ReadXml(ISTXSegment segment)
		{
			string xmlNodeName = string.Empty;
			// The segment's XML fragment is read only as far as its first node, so the node name
			// gives the segment kind and the reader's attributes stay available to the helpers.
			string xmlType = segment.GetXml(true);

			if (!string.IsNullOrEmpty(xmlType))
			{
				// this is a ommision from the STX model.  GetXML() should give the caller a portion of valid XML.
				SegmentReader = XmlReader.Create(new StringReader(xmlType));
				SegmentReader.Read();
				xmlNodeName = SegmentReader.Name;
			}
			else
			{
				SegmentReader = null;
			}

			return xmlNodeName;
		}

		/// <summary>
		/// Helper adds the new comparison to the list of comparisons and resets the previous comparison
		/// </summary>
		/// <param name="stxComparison">STX comparison object to be added</param>
		/// <param name="whitespaceComparison">Contains whitespace data</param>
		private void AddSegmentComparison(STXSegmentComparison stxComparison, STXWhitespaceComparison whitespaceComparison = null)
		{
			if (stxComparison != null)
			{
				// Lines are created lazily, so a line made only of skipped or filtered segments
				// never yields a line comparison.
				if (this.CurrentLine == null)
				{
					this.CurrentLine = new STXLineComparison(CurrentLineInterface, ComparisonOptions);
				}

				SetWhitespace(whitespaceComparison);
				this.CurrentLine.AddChild(stxComparison);
			}
		}

		/// <summary>
		/// Creates STX comparison objects from the information contained in the STX Segment,
		/// </summary>
		/// <param name="segment">Interface to STX Segment</param>
		/// <returns>SingleLineComparisonObject</returns>
		private STXSegmentComparison CreateTokenComparison(ISTXSegment segment)
		{
			STXSegmentComparison stxComparison = null;

			// The display name is chosen in a fixed order of precedence: operator, then keyword,
			// then display name, then a template parameter value. If none of these match, null is
			// returned and the segment is left out.
			if (SegmentReader[XmlOp] != null)
			{
				stxComparison = new STXSegmentComparison(segment, ComparisonOptions) { DisplayName = SegmentReader[XmlOp] };
			}
			else if (SegmentReader[XmlKeyword] != null)
			{
				// A ";" keyword is compared only when whitespace is being checked, so statement
				// terminators otherwise never cause a conflict.
				if (SegmentReader[XmlKeyword] != ";" || ComparisonOptions["CheckWhitespace"] != null)
				{
					stxComparison = new STXSegmentComparison(segment, ComparisonOptions);
					int kw;
					// A keyword given as a number is mapped through the AWL operator table for the
					// current mnemonic, so the same operator compares equal however its text is
					// written.
					if (int.TryParse(SegmentReader[XmlKeyword], out kw))
					{
						stxComparison.DisplayName = AwlTables.GetInstance(m_Mnemonic).OperatorString((AwlOperator)kw);
					}
					else
					{
						stxComparison.DisplayName = SegmentReader[XmlKeyword];
					}
				}
			}
			else if (SegmentReader[XmlDispName] != null)
			{
				stxComparison = new STXSegmentComparison(segment, ComparisonOptions) { DisplayName = SegmentReader[XmlDispName] };
			}
			else if (SegmentReader[XmlValue] != null && SegmentReader.Name == TemplateParameter && (SegmentReader[XmlType] == "Operation" || SegmentReader[XmlType] == XmlType))
			{
				stxComparison = new STXSegmentComparison(segment, ComparisonOptions) { DisplayName = SegmentReader[XmlValue] };
			}

			return stxComparison;
		}

		/// <summary>
		/// Creates an STX comparison object with information obtained from the STX Segment
		/// </summary>
		/// <param name="segment">Interface to STX Segment</param>
		/// <returns>SingleLineComparisonObject</returns>
		private STXSegmentComparison CreateUserTokenComparison(ISTXSegment segment)
		{
			STXSegmentComparison stxComparison = new STXSegmentComparison(segment, ComparisonOptions);

			// A user token is always compared. Without a DispName its DisplayName stays null and
			// matches only another null.
			string progStructNodeValue = SegmentReader[XmlDispName];

			if (progStructNodeValue != null)
			{
				stxComparison.DisplayName = progStructNodeValue;
			}

			return stxComparison;
		}

		/// <summary>
		/// Creates an STX comparison object with information obtained from the STX Segment
		/// </summary>
		/// <param name="segment">Interface to STX Segment</param>
		/// <returns>SingleLineComparisonObject</returns>
		private STXSegmentComparison CreateIdentComparison(ISTXSegment segment)
		{
			return new STXIdentComparison(segment, ComparisonOptions, IdentManager);
		}

		/// <summary>
		/// Creates an STX comparison object with information obtained from the STX Segment
		/// </summary>
		/// <param name="segment">Interface to STX Segment</param>
		/// <returns>SingleLineComparisonObject</returns>
		private STXSegmentComparison CreateCommentComparison(ISTXSegment segment)
		{
			STXSegmentComparison stxComparison = null;

            // Comments are compared only when "CheckCommentsAndTitles" is set. Otherwise null is
            // returned and the comment is left out of the line.
            if (this.ComparisonOptions["CheckCommentsAndTitles"] != null)
            {
			    // An id of -1 is passed on when the segment carries no DictId attribute.
			    int id = -1;

                if (SegmentReader[XmlDictId] != null)
                {
				    id = int.Parse(SegmentReader[XmlDictId]);
			    }

			    stxComparison = new STXCommentComparison(segment, ComparisonOptions, id, CommentDictionary);
            }

			return stxComparison;
		}

		/// <summary>
		/// Creates a comparison object that doesn't contain a usable ISTXSegment.
		/// </summary>
		/// <param name="segment">Represents the empty comment segment for the new comparison object</param>
		/// <param name="lineNumber">Line number of the last processed line</param>
		/// <returns>A STX empty line comparison object</returns>
		private STXSegmentComparison CreateEmptyLineComparison(ISTXSegment segment, int lineNumber)
		{
			return new STXEmptyLineComparison(segment, lineNumber, ComparisonOptions);
		}

		/// <summary>
		/// Add the current comparison box to the list of comparison boxes
		/// </summary>
		private void AddCurrentLine()
		{
			if (this.CurrentLine != null)
			{
				ComparisonLines.Add(this.CurrentLine);
			}
		}

		#endregion // STXComparisonFactoryMethodsCalledInternally
		#region Debugging
		/// <summary>
		/// Debug-only hook for tracing an STX segment
		/// </summary>
		/// <param name="segment">Represents the current segment</param>
		[SuppressMessage("Microsoft.Performance", "CA1822", Justification = "This is call is here for debugging only.")]
		[Conditional("DEBUG")]
		private static void TraceSegment(ISTXSegment segment)
		{
		}
		#endregion // Debugging
	}
}
