namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IDatabaseConsumerData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IDatabaseConsumerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseConsumerData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IDatabaseConsumerDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33687553) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public CommandSetOptions CommandSetEnum {
			get {
				this.CheckValidityForRead();
				return (CommandSetOptions)this.ProtectedGetAttributeEnumInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public string ConsumerType {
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


		public bool StoredProc {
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


		public string TableProc {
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
	}//IDatabaseConsumerDataImplementation

}//ns
