namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IErrorMessage"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IErrorMessageImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessage {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IErrorMessageImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33690633) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public ErrorMessageOptions ErrorMessageHandling {
			get {
				this.CheckValidityForRead();
				return (ErrorMessageOptions)this.ProtectedGetAttributeEnumInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}
	}//IErrorMessageImplementation

}//ns
