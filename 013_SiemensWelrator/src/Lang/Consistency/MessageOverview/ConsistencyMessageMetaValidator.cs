/*
 * Validates every file of the installed ConsistencyMessages meta service against the message XML
 * schema and returns one ValidationState per file. The constructor loads the schema once into
 * reader settings. The settings carry a validation callback that reports into
 * m_CurrentValidationState. ValidateStream replaces that field before reading each file, so the
 * callback writes each file's errors and warnings into that file's own state. Files are validated
 * one after another, and the same field is reused for each in turn.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.MetaService;
using Siemens.Automation.Basics.Xml;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageMetaValidator
	{
		private readonly XmlReaderSettings m_XmlReaderSettings;
		/// <summary>
		/// Target of the validation callback, set by ValidateStream for the file currently being
		/// read.
		/// </summary>
		private ValidationState m_CurrentValidationState;

		public ConsistencyMessageMetaValidator()
		{
			m_XmlReaderSettings = CreateValidatingReaderSettings();
		}

		internal static IEnumerable<ValidationState> ValidateAll()
		{
			var validator = new ConsistencyMessageMetaValidator();
			return validator.ValidateAllConsistencyMessageMeta();
		}

		internal IEnumerable<ValidationState> ValidateAllConsistencyMessageMeta()
		{
			var validationStates = new List<ValidationState>();
			// Each file is opened and disposed in turn. A file without schema problems still
			// yields a state, with no errors or warnings added.
			using (IMetaAccess metaAccess = MetaServiceFacade.InstallationMetaService.GetServiceMeta("ConsistencyMessages"))
			{
				foreach (string fileName in metaAccess.GetFiles())
				{
					using (Stream stream = metaAccess.Open(fileName))
					{
						validationStates.Add(ValidateStream(stream, fileName));
					}
				}
			}
			return validationStates;
		}

		private ValidationState ValidateStream(Stream stream, string metaFileName)
		{
			m_CurrentValidationState = new ValidationState()
			{
				Filename = metaFileName
			};

			using (XmlReader reader = XmlReader.Create(stream, m_XmlReaderSettings))
			{
				// Reading to the end is what drives schema validation. Schema violations arrive
				// through the callback rather than as exceptions, while malformed XML still
				// throws.
				while (reader.Read())
				{
				}
			}

			return m_CurrentValidationState;
		}

		private void XmlReaderSettingsOnValidationEventHandler(object sender, ValidationEventArgs validationEventArgs)
		{
			if (validationEventArgs.Severity == XmlSeverityType.Error)
			{
				m_CurrentValidationState.AddError(string.Format("Line {0}, Pos {1}: {2}",
					validationEventArgs.Exception.LineNumber, validationEventArgs.Exception.LinePosition,
					validationEventArgs.Message));
			}
			else if (validationEventArgs.Severity == XmlSeverityType.Warning)
			{
				m_CurrentValidationState.AddWarning(string.Format("Line {0}, Pos {1}: {2}",
					validationEventArgs.Exception.LineNumber, validationEventArgs.Exception.LinePosition,
					validationEventArgs.Message));
			}
		}

		private XmlReaderSettings CreateValidatingReaderSettings()
		{
			var schemaDefinitionFile = FilePath.CreateFilePath(FileServiceStrategy.Installation, @"Schema\ConsistencyMessages\Welrator-ConsistencyMessages-v1.0.xsd");

			var schemaSet = new XmlSchemaSet();
			using (var schemaFileStream = FileServiceFacade.FileService.ReadFile(schemaDefinitionFile))
			{
				using (XmlReader schemaReader = XmlReader.Create(schemaFileStream))
				{
					schemaSet.Add("http://www.vendor.example/2016/04/Welrator/ConsistencyMessages", schemaReader);
				}
			}

			var settings = SecureXmlReaderSettings.CreateXmlReaderSettings();
			settings.Schemas = schemaSet;
			settings.ValidationType = ValidationType.Schema;
			settings.ValidationEventHandler += XmlReaderSettingsOnValidationEventHandler;
			return settings;
		}
	}
}
