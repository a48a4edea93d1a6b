namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
	using global::Siemens.Automation.ObjectFrame;
	using global::Siemens.Automation.ObjectFrame.Modeling;
	using global::Siemens.Automation.ObjectFrame.Meta;
	using global::Siemens.Automation.ObjectFrame.MetaInformation;
	using global::Siemens.Automation.Basics.Reflection.ExtendedType;
	using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;



	/// <summary>
	/// <para>Implementation of &amp;lt;see cref="IDatabaseConsumerPerTagConnectionData"/&amp;gt;.</para>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	sealed class IDatabaseConsumerPerTagConnectionDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseConsumerPerTagConnectionData {



		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// constructors
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		internal IDatabaseConsumerPerTagConnectionDataImplementation(ICoreObject myCoreObject)
			: base(myCoreObject, (AttributeSetId)33687297) {
		}




		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------
		// overrides
		// -------------------------------------------------------------------------
		// -------------------------------------------------------------------------

		public bool Active1 {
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


		public bool Active2 {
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


		public bool Active3 {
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


		public string Index1 {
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


		public string Index2 {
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


		public string Index3 {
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


		public string IndexColumn1 {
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


		public string IndexColumn2 {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 7); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 7, value, true, true, true);
				}
			}
		}


		public string IndexColumn3 {
			get {
				this.CheckValidityForRead();
				return this.ProtectedGetAttributeString ( 8); 
			}
			set {
				using (this.StateEnterForWrite()) {
					this.ProtectedSetAttribute ( 8, value, true, true, true);
				}
			}
		}
	}//IDatabaseConsumerPerTagConnectionDataImplementation

}//ns
