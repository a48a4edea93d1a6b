using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Helper class for OF stuff - copy from WelratorAdvanced.
	/// </summary>
	internal static class OFHelper
	{
		/// <summary>
		/// get specific parent for the given specific child
		/// </summary>
		/// <param name="child">child for which to find the parent</param>
		/// <param name="type">type of the parent to find given as Type</param>
		/// <returns>parent CoreObject</returns>
		public static ICoreObject GetSpecificParentObjectType(ICoreObject child, System.Type type)
		{
			// Starts with the child itself, so a child of the wanted type is returned directly.
			if (type == null)
			{
				return null;
			}

            ICoreObject owner = child;
			while (owner != null)
			{
				if (owner.IsTypeOf(type))
				{
					return owner;
				}

				owner = owner.GetParent();
			}
			// Reached only when the walk runs out of parents, so this returns null.
			return owner;
		}

		/// <summary>
		/// Checks whether the given object is a FolderData and returns the top level Folder in this case.
		/// </summary>
		/// <param name="folderContent">the object to check</param>
		/// <returns>the folder one level up</returns>
		public static ICoreObject GetRootFolderOfFolderData(ICoreObject folderContent)
		{
			// Throws on a null argument.
			if (!folderContent.IsTypeOf(typeof(FolderData)))
			{
				return null;
			}

			ICoreObject folder = folderContent;
			// Walks up past every nested FolderData level and returns the first non-FolderData
			// ancestor, or null.
			do
			{
				folder = folder.GetParent();
			} while (folder != null && folder.IsTypeOf(typeof(FolderData)));

			return folder;
		}
	}
}
