namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
	using System.Collections.Generic;

	using Siemens.Automation.Basics;
	using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

	/// <summary>
	/// Which members carry meaning depends on Type; the group comments below name the node types
	/// for each.
	/// </summary>
	public interface ILibTreeNode : ILibTreeNodeBase, IEnumerable<ILibTreeNode>
	{
		// type LibTreeNodeType.Section
		LibTreeSection Section { get; }

		// type LibTreeNodeType.Folder, LibTreeNodeType.Category and LibTreeNodeType.Element

		/// <summary>
		/// Name of the node to display in the Library browser
		/// Used by LibElementNode and LibCategoryNode - in fact, it's the DisplayText
		/// </summary>
		MultiLanguageString Name { get; }

		/// <summary>
		/// Icon of the node to display in the Library browser
		/// Used by LibElementNode and LibCategoryNode - in fact, it's the DisplayImage (node type "element" is deterministic anyway)
		/// </summary>
		ImageResource Icon { get; }

		/// <summary>
		/// Used to sort the structure tree
		/// </summary>
		string SortKey { get; }

		// type LibTreeNodeType.Element
		/// <summary>
		/// Supported languages of the LIBRARY ELEMENT (used for combo box in the Library browser).
		/// </summary>
		string[] Languages { get; }
		/// <summary>
		/// All versions available for an element node; DisplayedVersion is the one shown.
		/// </summary>
		List<LibElementVersion> Versions { get; }

		LibElementVersion DisplayedVersion { get; }
		PlcLibraryId LibraryId { get; }
		PlcLibElementVersionId VersionId { get; }
		/// <summary>
		/// Resource ids used to resolve the localized name, description and icon.
		/// </summary>
		string NameResourceId { get; }
		string DescriptionResourceId { get; }
		string IconResourceId { get; }
		bool IsEnabled { get; }

		/// <summary>
		/// Removes this node from the tree.
		/// </summary>
		void Delete();
	}
}
