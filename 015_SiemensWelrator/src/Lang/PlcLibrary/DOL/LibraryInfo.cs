using Siemens.Automation.DomainServices.Interfaces;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL;

/// <summary>
/// Represents library information, including its FQN and version.
/// </summary>
public class LibraryInfo
{
	/// <summary>
	/// Gets the Fully Qualified Name (FQN) of the library element of kind LibraryElementKind.NamedValueType.
	/// </summary>
	/// <value>
	/// The Fully Qualified Name (FQN) of the library.
	/// </value>
	public string Fqn { get; private set; }

	/// <summary>
	/// Gets the version of the library.
	/// </summary>
	/// <value>
	/// The version of the library.
	/// </value>
	public string Version { get; private set; }

	/// <summary>
	/// Initializes a new instance of the <see cref="LibraryInfo"/> class.
	/// </summary>
	/// <param name="fqn">The Fully Qualified Name (FQN) of the library.</param>
	/// <param name="version">The version of the library.</param>
	public LibraryInfo(string fqn, string version)
	{
		Fqn = fqn;
		Version = version;
	}
}
