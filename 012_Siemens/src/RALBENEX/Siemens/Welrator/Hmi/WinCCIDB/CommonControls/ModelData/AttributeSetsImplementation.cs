using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {

// BEGIN DefinitionOfAttributeSets
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IActiveConsumerImplementation : FixedAttributeSet, IActiveConsumer	
	{
		internal IActiveConsumerImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690673)
		{
		}

		public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ActiveConsumerView ActiveConsumer
		{
			get
			{
				CheckValidityForRead();
				return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ActiveConsumerView) ProtectedGetAttributeEnumInt32(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IArrayTypeImplementation : FixedAttributeSet, IArrayType	
	{
		internal IArrayTypeImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690649)
		{
		}

		public bool ArrayType
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IAsyncWriteImplementation : FixedAttributeSet, IAsyncWrite	
	{
		internal IAsyncWriteImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690648)
		{
		}

		public bool AsyncWrite
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ICSVConsumerConnectionDataImplementation : FixedAttributeSet, ICSVConsumerConnectionData	
	{
		internal ICSVConsumerConnectionDataImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690113)
		{
		}

		public bool ArchieveFileatMaximumEntry
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ArchiveFileNameGenerationOption ArchiveFileNameGenerationEnum
		{
			get
			{
				CheckValidityForRead();
				return (global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ArchiveFileNameGenerationOption) ProtectedGetAttributeEnumInt32(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}

		public string ArchivePath
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(2);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(2, value, true, true, true);
				}
			}
		}

		public string CsvFileName
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(3);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(3, value, true, true, true);
				}
			}
		}

		public string CustomFileName
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(4);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(4, value, true, true, true);
				}
			}
		}

		public string FileNameType
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(5);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(5, value, true, true, true);
				}
			}
		}

		public bool IsUtfFileFormat
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(6);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(6, value, true, true, true);
				}
			}
		}

		public bool UseDedicatedFileName
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(7);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(7, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class ICSVConsumerDataImplementation : FixedAttributeSet, ICSVConsumerData	
	{
		internal ICSVConsumerDataImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690112)
		{
		}

		public string CSVPath
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public string ConnectionString
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IColumnNameImplementation : FixedAttributeSet, IColumnName	
	{
		internal IColumnNameImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690627)
		{
		}

		public string ColumnName
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IColumnQualityValueImplementation : FixedAttributeSet, IColumnQualityValue	
	{
		internal IColumnQualityValueImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33687810)
		{
		}

		public bool Active
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public string ColumnQualityValue
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IColumnTimeStampImplementation : FixedAttributeSet, IColumnTimeStamp	
	{
		internal IColumnTimeStampImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690632)
		{
		}

		public bool Active
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public string ColumnForTimeStamp
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IConnectionDataImplementation : FixedAttributeSet, IConnectionData	
	{
		internal IConnectionDataImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33687299)
		{
		}

		public global::Siemens.Automation.ObjectFrame.ICoreObject ConsumerConnectionType
		{
			get
			{
				CheckValidityForRead();
				return GetPropertyLink(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public global::Siemens.Automation.ObjectFrame.ICoreObject ProviderConnectionType
		{
			get
			{
				CheckValidityForRead();
				return GetPropertyLink(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}

		public string ShortDescConsumer
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(2);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(2, value, true, true, true);
				}
			}
		}

		public string ShortDescProvider
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(3);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(3, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IConnectionNameImplementation : FixedAttributeSet, IConnectionName	
	{
		internal IConnectionNameImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690642)
		{
		}

		public string ConnectionName
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IConsumerWhereStatementImplementation : FixedAttributeSet, IConsumerWhereStatement	
	{
		internal IConsumerWhereStatementImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690664)
		{
		}

		public bool WhereStatementValue
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeBool(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IDataTypeImplementation : FixedAttributeSet, IDataType	
	{
		internal IDataTypeImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33690625)
		{
		}

		public string DataType
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeString(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	internal sealed class IDatabaseConsumerCommandSetConnectionDataImplementation : FixedAttributeSet, IDatabaseConsumerCommandSetConnectionData	
	{
		internal IDatabaseConsumerCommandSetConnectionDataImplementation( ICoreObject myCoreObject ) : base(myCoreObject, (AttributeSetId)33687557)
		{
		}

		public int CharacterMaxLength
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeInt32(0);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(0, value, true, true, true);
				}
			}
		}

		public int NumericPrecision
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeInt32(1);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(1, value, true, true, true);
				}
			}
		}

		public int NumericScale
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeInt32(2);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(2, value, true, true, true);
				}
			}
		}

		public int ParameterNumber
		{
			get
			{
				CheckValidityForRead();
				return ProtectedGetAttributeInt32(3);
			}

			set
			{
				using(StateEnterForWrite())
				{
					ProtectedSetAttribute(3, value, true, true, true);
				}
			}
		}
	}
// END DefinitionOfAttributeSets

}
