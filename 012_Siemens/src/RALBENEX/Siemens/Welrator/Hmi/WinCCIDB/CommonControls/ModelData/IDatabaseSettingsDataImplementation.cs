namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IDatabaseSettingsData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IDatabaseSettingsDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseSettingsData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IDatabaseSettingsDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33687554) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public string ConfirmationValue {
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


		public bool SendAllRows {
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


		public SendingOptions SendOption {
			get {
				this.CheckValidityForRead();
				return (SendingOptions)this.ProtectedGetAttributeEnumInt32 ( 2); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 2, value, true, true, true);
				}
			}
		}


		public string TriggerColumn {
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


		public string TriggerDataType {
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


		public string TriggerSchema {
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


		public string TriggerTable {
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
	}//IDatabaseSettingsDataImplementation

}//ns
