/*
 * Defines the library tree's node kinds, a flags set of sections, and a base interface that
 * indexes and counts child nodes.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
	using System;
	using System.Collections.Generic;

	public enum LibTreeNodeType
	{
		Undef = 0,
		Root = 1,
		Section = 2,
		Folder = 3,
		Category = 4,
		Element = 5
	}

	[Flags]
	public enum LibTreeSection
	{
		None = 0,
		Basic = 1,
		Extended = 2,
		Technology = 4,
		Communication = 8,
		Optional = 16,
		/// <summary>
		/// All is the bitwise OR of the five single-bit sections above.
		/// </summary>
		All = Basic | Extended | Technology | Communication | Optional
	}

	public interface ILibTreeNodeBase : IEnumerable<ILibTreeNode>
	{
		LibTreeNodeType Type { get; }
		ILibTreeNode this[int index] { get; }
		int Count { get; }
	}
}
