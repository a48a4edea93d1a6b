namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Controls.Managers;
    using Siemens.Welrator.Hmi.Utah.Curve;
    using Siemens.Welrator.Hmi.Utah.Device.Im;
    using Siemens.Welrator.Hmi.Utah.GraphXScreen;
    using Siemens.Welrator.Hmi.Utah.GraphXScreen.ScreenModules.UI;
    /// <summary>
    /// Describes the DeviceProxy class.
    /// </summary>
    /// <features>Implements methods and properties of the base class DeviceProxy.</features>
    [NoReplaceAttribute]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve : DeviceProxy
    {
        /// <summary>
        /// Shared by all instances, so the type registration in GetTargetType is tracked per
        /// process rather than per proxy.
        /// </summary>
        private static bool IsNotRegistered = true;
        private HmiCurve baseHmiObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve"/> class.
        /// </summary>
        /// <param name="BaseHmiObject">object</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve(HmiCurve BaseHmiObject) : base(BaseHmiObject)
        {
            // Keeps a typed copy of the wrapped curve so the properties below need no cast on each
            // access. It must stay in step with the base object.
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Gets or sets the value used to specify the base HmiObject.
        /// </summary>
        /// <value>object value</value>
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }

            set
            {
                base.BaseHmiObject = value;
                // The 'as' cast leaves the typed field null when the value is not an HmiCurve,
                // while the base still holds it. Name and SortIndex then throw on access.
                baseHmiObject = value as HmiCurve;
            }
        }

        /// <summary>
        /// CreateProxy Method to create type specific proxies for HmiObject instances.
        /// </summary>
        /// <param name="hmiObject">object</param>
        /// <returns>Type specific proxy</returns>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // The direct cast throws InvalidCastException for any object that is not an HmiCurve,
            // so this factory only accepts curves.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve((HmiCurve)hmiObject);
        }

        /// <summary>
        /// Method to get the used target type for RT Screen.
        /// </summary>
        /// <returns>Returns type of HmiObejct</returns>
        public static Type GetTargetType()
        {
            // Registration runs at most once per process through this static flag, so later calls
            // only resolve. The check and set are not synchronized, so concurrent first calls can
            // both register.
            if (IsNotRegistered == true)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve", "Siemens.Welrator.Hmi.GraphX.Controls.Managers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve");
        }

        /// <summary>
        /// Gets or sets the name of the curve.
        /// </summary>
        [IncludeInPropertyListAttribute]
        [Browsable(true)]
        [Category("UTAH_Curve")]
        [MergableProperty(false)]
        public string Name
        {
            get
            {
                // Reaches the name through the HmiObject base type of the curve.
                return ((HmiObject)baseHmiObject).Name;
            }

            set
            {
                ((HmiObject)baseHmiObject).Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the sort index of the curve.
        /// </summary>
        [DefaultValue(typeof(int), "0")]
        [Browsable(false)]
        public int SortIndex
        {
            get
            {
                return baseHmiObject.SortIndex;
            }

            set
            {
                baseHmiObject.SortIndex = value;
            }
        }
    }
}
