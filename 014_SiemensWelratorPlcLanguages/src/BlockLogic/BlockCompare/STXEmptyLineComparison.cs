namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	using System.Diagnostics.CodeAnalysis;

	using Siemens.Automation.Basics;
	using Siemens.Welrator.PlcLanguages.StatementTextEditor;

	/// <summary>
	/// Used to keep track of empty lines during STX comparison
	/// </summary>
	internal sealed class STXEmptyLineComparison : STXSegmentComparison
	{
		/// <summary>
		/// Empty lines are matched by line number alone, so an empty line that has moved counts as
		/// a difference.
		/// </summary>
		public STXEmptyLineComparison(ISTXSegment stxObject, int lineNumber, NameObjectCollection options)
			: base(stxObject, options)
		{
			this.LineNumber = lineNumber;
		}

		public int LineNumber { get; }

		/// <summary>
		/// UniqueIdentifier unique to this particular empty line, since it belongs to a different STX segment.
		/// </summary>
		public override object UniqueIdentifier
		{
			get
			{
				// For example, line 12 gives "emptyLine_12". The default line number of -1 gives
				// "emptyLine_-1" for every empty line created without a number.
				return string.Format("emptyLine_{0}", this.LineNumber);
			}
		}

		public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
		{
			STXEmptyLineComparison obj = evaluateTo as STXEmptyLineComparison;
			return (obj != null && obj.LineNumber == this.LineNumber);
		}

		public override IReportable SubConflictReporter
		{
			get 
			{ 
                return new EmptyLineReporter(this); 
			}
		}
	}
}
