namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ArchiveFileNameGenerationOptionFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ArchiveFileNameGenerationOption) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class CommandSetOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.CommandSetOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class CustomNameTypesFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.CustomNameTypes) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class DatabaseOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.DatabaseOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ErrorMessageOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ErrorMessageOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ExcelSheetNameOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ExcelSheetNameOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ExcelSheetPerBookOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ExcelSheetPerBookOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class FileTypeFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.FileType) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IDBOPCServerTypesFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDBOPCServerTypes) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ISQLConnectionDataFactory : global::Siemens.Automation.ObjectFrame.Private.IStructureFactory	
	{
		public object CreateStructure()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISQLConnectionData();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ITPConnectionDataFactory : global::Siemens.Automation.ObjectFrame.Private.IStructureFactory	
	{
		public object CreateStructure()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITPConnectionData();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class OLEDBGroupOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OLEDBGroupOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class OpcUaAuthenticationFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OpcUaAuthentication) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class PHGroupOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHGroupOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class PHTagBrowserStructFactory : global::Siemens.Automation.ObjectFrame.Private.IStructureFactory	
	{
		public object CreateStructure()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHTagBrowserStruct();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ResultOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ResultOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class SQLConnectionListFactory : global::Siemens.Automation.ObjectFrame.Private.IArrayFactory	
	{
		public global::Siemens.Automation.ObjectFrame.CoreArray CreateArray()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SQLConnectionList();
		}

		public global::Siemens.Automation.ObjectFrame.Private.CoreArrayBuffer CreateArrayBuffer()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SQLConnectionListBuffer();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ScriptingLanguageFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ScriptingLanguage) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class SelectedConnectionsListFactory : global::Siemens.Automation.ObjectFrame.Private.IArrayFactory	
	{
		public global::Siemens.Automation.ObjectFrame.CoreArray CreateArray()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedConnectionsList();
		}

		public global::Siemens.Automation.ObjectFrame.Private.CoreArrayBuffer CreateArrayBuffer()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedConnectionsListBuffer();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class SelectedTagsArrayFactory : global::Siemens.Automation.ObjectFrame.Private.IArrayFactory	
	{
		public global::Siemens.Automation.ObjectFrame.CoreArray CreateArray()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedTagsArray();
		}

		public global::Siemens.Automation.ObjectFrame.Private.CoreArrayBuffer CreateArrayBuffer()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedTagsArrayBuffer();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class SendingOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendingOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class SuffixOfFileOptionsFactory : global::Siemens.Automation.ObjectFrame.Private.IEnumerationFactory	
	{
		public object CreateEnumeration(int value)
		{
			 return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SuffixOfFileOptions) value;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class TPConnectionListFactory : global::Siemens.Automation.ObjectFrame.Private.IArrayFactory	
	{
		public global::Siemens.Automation.ObjectFrame.CoreArray CreateArray()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.TPConnectionList();
		}

		public global::Siemens.Automation.ObjectFrame.Private.CoreArrayBuffer CreateArrayBuffer()
		{
			return new global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.TPConnectionListBuffer();
		}
	}
}
