/*
 * Wraps a preview-screen HMI object in a device proxy built on the HmiScreen proxy, and keeps a
 * second reference to the same object typed as IPropertyAccess. The constructor and the
 * BaseHmiObject setter each update that reference along with the base one. CreateProxy builds new
 * proxies the same way. GetTargetType registers a type-name mapping with TypeResolver on its first
 * call and then resolves that name.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    ///  Siemens.Welrator.Hmi.Utah.GraphX.PreviewScreen
    /// </summary>
    [System.ComponentModel.Designer( typeof( Siemens.Welrator.Hmi.Utah.GraphX.ScreenViewPreviewDesigner ), typeof( System.ComponentModel.Design.IRootDesigner ) )]
    [System.ComponentModel.DesignerCategory( "None" )]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
    {
        /// <summary>
        /// Cleared after GetTargetType's first registration, so later calls only resolve.
        /// </summary>
        private static bool IsNotRegistered = true;
        private static string s_ComponentType = "PreviewScreen";

        /// <summary>
        /// Holds the same object as the base proxy, typed as IPropertyAccess.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen( Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject )
            : base( ( Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen )BaseHmiObject )
        {
            baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // The "as" cast stores null when the value lacks IPropertyAccess, yet the base
                // still keeps the value.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy( Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject )
        {
            // The cast throws if hmiObject isn't IPropertyAccess, and the base constructor then
            // casts it to HmiScreen.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen( ( Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess )hmiObject );
        }

        public static System.Type GetTargetType()
        {
            if ( IsNotRegistered == true )
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType( "Siemens.Welrator.Hmi.Utah.GraphX.PreviewScreen", "Siemens.Welrator.Hmi.GraphX.GraphXScreen" );
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve( "Siemens.Welrator.Hmi.Utah.GraphX.PreviewScreen" );
        }

        public static string ComponentType
        {
            get
            {
                return s_ComponentType;
            }
        }
    }
}
