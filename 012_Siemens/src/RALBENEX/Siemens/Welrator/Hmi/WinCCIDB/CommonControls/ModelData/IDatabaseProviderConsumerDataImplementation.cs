namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IDatabaseProviderConsumerData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IDatabaseProviderConsumerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IDatabaseProviderConsumerDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33687552) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public bool AllowBlankPwd {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public string ConnectionStr {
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


		public DatabaseOptions DatabaseEnum {
			get {
				this.CheckValidityForRead();
				return (DatabaseOptions)this.ProtectedGetAttributeEnumInt32 ( 2); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 2, value, true, true, true);
				}
			}
		}


		public bool EnableSavePwd {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeBool ( 3); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 3, value, true, true, true);
				}
			}
		}


		public bool WindowsAuthentication {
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
	}//IDatabaseProviderConsumerDataImplementation

}//ns
