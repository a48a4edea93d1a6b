namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IExcelConsumerData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IExcelConsumerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IExcelConsumerData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IExcelConsumerDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33690368) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public ExcelSheetNameOptions ExcelSheetNameEnum {
			get {
				this.CheckValidityForRead();
				return (ExcelSheetNameOptions)this.ProtectedGetAttributeEnumInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public ExcelSheetPerBookOptions ExcelSheetPerBookEnum {
			get {
				this.CheckValidityForRead();
				return (ExcelSheetPerBookOptions)this.ProtectedGetAttributeEnumInt32 ( 1); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 1, value, true, true, true);
				}
			}
		}


		public SuffixOfFileOptions ExcelSuffixNameEnum {
			get {
				this.CheckValidityForRead();
				return (SuffixOfFileOptions)this.ProtectedGetAttributeEnumInt32 ( 2); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 2, value, true, true, true);
				}
			}
		}


		public string FileName {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 3); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 3, value, true, true, true);
				}
			}
		}


		public string FilePath {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 4); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 4, value, true, true, true);
				}
			}
		}


		public int Hours {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeInt32 ( 5); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 5, value, true, true, true);
				}
			}
		}


		public int Minute {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeInt32 ( 6); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 6, value, true, true, true);
				}
			}
		}


		public bool SaveAfterCertainTime {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 7); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 7, value, true, true, true);
				}
			}
		}


		public int Second {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeInt32 ( 8); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 8, value, true, true, true);
				}
			}
		}


		public string Sheet1 {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 9); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 9, value, true, true, true);
				}
			}
		}


		public string Sheet2 {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 10); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 10, value, true, true, true);
				}
			}
		}


		public string Sheet3 {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 11); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 11, value, true, true, true);
				}
			}
		}
	}//IExcelConsumerDataImplementation

}//ns
