namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IFreeTextEditorConsumerSettingsData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IFreeTextEditorConsumerSettingsDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IFreeTextEditorConsumerSettingsData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IFreeTextEditorConsumerSettingsDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33690681) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public ArchiveFileNameGenerationOption ArchiveFileNameGenerationEnum {
			get {
				this.CheckValidityForRead();
				return (ArchiveFileNameGenerationOption)this.ProtectedGetAttributeEnumInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public string ArchivePath {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 1); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 1, value, true, true, true);
				}
			}
		}


		public bool CreateNewFile {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 2); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 2, value, true, true, true);
				}
			}
		}


		public string CustomFileName {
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


		public bool UseDedicatedFileName {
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
	}//IFreeTextEditorConsumerSettingsDataImplementation

}//ns
