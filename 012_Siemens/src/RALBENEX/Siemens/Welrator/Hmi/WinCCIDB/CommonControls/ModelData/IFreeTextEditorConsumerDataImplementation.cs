namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IFreeTextEditorConsumerData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IFreeTextEditorConsumerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IFreeTextEditorConsumerData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IFreeTextEditorConsumerDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33690680) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public string BaseFileName {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public bool ContentModified {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 1); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 1, value, true, true, true);
				}
			}
		}


		public string ExportTemplate {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 2); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 2, value, true, true, true);
				}
			}
		}


		public string FilePath {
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


		public bool FindText {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 4); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 4, value, true, true, true);
				}
			}
		}


		public string ImportTemplate {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 5); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 5, value, true, true, true);
				}
			}
		}


		public string OutputFileName {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 6); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 6, value, true, true, true);
				}
			}
		}


		public bool Preview {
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


		public bool ReplaceAll {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 8); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 8, value, true, true, true);
				}
			}
		}


		public bool ReplaceText {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 9); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 9, value, true, true, true);
				}
			}
		}


		public string ReplaceWith {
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


		public bool SaveFile {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 11); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 11, value, true, true, true);
				}
			}
		}


		public FileType SelectedFileType {
			get {
				this.CheckValidityForRead();
				return (FileType)this.ProtectedGetAttributeEnumInt32 ( 12); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 12, value, true, true, true);
				}
			}
		}


		public string TextToFind {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 13); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 13, value, true, true, true);
				}
			}
		}
	}//IFreeTextEditorConsumerDataImplementation

}//ns
