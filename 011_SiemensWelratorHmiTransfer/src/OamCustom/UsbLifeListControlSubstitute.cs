using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
   /// <summary>
    /// Implements the substitute lifelist control for Usb extension
    /// here it means there is no need for user interaction for this action, since
    /// the local usb port - if present - is always the selected one
    /// </summary>
    public class UsbLifeListControlSubstitute : HmiLifeListSubstituteBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        public UsbLifeListControlSubstitute()
        {
        }
         #region class properties


        /// <summary>
        /// Data object with input values for the control
        /// </summary>
        protected override object CustomInputData
        {
            // USB needs no user input, so a new empty object serves as the input data.
            get { return new object(); }
        }

        #endregion class properties

        #region private helper


        /// <summary>
        /// Accesspoint for the Oam below, fixed for objects of this type since
        /// we do not need any input to check the connection
        /// </summary>
        /// <returns>...always true</returns>
        protected override bool ValidateData()
        {
            // With nothing to enter there is nothing to validate, so the input always counts as
            // valid.
            return true;
        }


        #endregion private helper
    }
}
