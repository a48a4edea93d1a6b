/*
 * Loads XML documents from resources embedded in an assembly, one per given resource name and in
 * the given order, on demand as Documents is enumerated.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
  using System.Collections.Generic;
  using System.Reflection;
  using System.Xml;
  using Siemens.Automation.Basics.Xml;

  /// <summary>
  /// Provides a way to retrieve a list of manifest resource <see cref="XmlDocument"/>'s.
  /// </summary>
  internal sealed class ManifestResourceXmlDocumentProvider : System.IDisposable
  {
    private readonly Assembly m_Assembly;
    private readonly string[] m_ResourceNames;

    public ManifestResourceXmlDocumentProvider(Assembly assembly, string[] resourceNames)
    {
      m_Assembly = assembly;
      m_ResourceNames = resourceNames;
    }

    public IEnumerable<XmlDocument> Documents
    {
      get
      {
        foreach (var descriptionResourceName in this.m_ResourceNames)
        {
          // Each document is fully loaded before it is yielded, so it stays usable after its
          // stream is disposed, which happens when the consumer moves on or stops enumerating.
          using (var stream = m_Assembly.GetManifestResourceStream(descriptionResourceName))
          {
            var descriptionDocument = new SecureXmlDocument();
            descriptionDocument.Load(stream);

            yield return descriptionDocument;
          }
        }
      }
    }

    void System.IDisposable.Dispose()
    {
    }
  }
}
