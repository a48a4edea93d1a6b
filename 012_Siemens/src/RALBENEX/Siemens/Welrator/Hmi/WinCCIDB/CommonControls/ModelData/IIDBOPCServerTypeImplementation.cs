namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IIDBOPCServerType"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IIDBOPCServerTypeImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IIDBOPCServerType {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IIDBOPCServerTypeImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33689641) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public IDBOPCServerTypes IDBOPCServerType {
			get {
				this.CheckValidityForRead();
				return (IDBOPCServerTypes)this.ProtectedGetAttributeEnumInt32 ( 0); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 0, value, true, true, true);
				}
			}
		}
	}//IIDBOPCServerTypeImplementation

}//ns
