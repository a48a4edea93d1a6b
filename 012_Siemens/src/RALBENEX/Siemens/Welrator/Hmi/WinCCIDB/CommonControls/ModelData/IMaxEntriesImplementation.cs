namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IMaxEntries"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IMaxEntriesImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IMaxEntries {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IMaxEntriesImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33689602) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public int MaxEntries {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}


		public bool StopWhenReached {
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
	}//IMaxEntriesImplementation

}//ns
