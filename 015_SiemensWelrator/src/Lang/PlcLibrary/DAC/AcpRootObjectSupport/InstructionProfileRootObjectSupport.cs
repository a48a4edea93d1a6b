/*
 * A factory that attaches business logic to ACP root core objects, and only InstructionProfileData
 * objects are accepted. The business logic object it returns is given a local function that
 * creates a provider for a fixed AcpRootObject name.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Welrator.Lang.Model.Libraries;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport
{
   internal class InstructionProfileRootObjectSupport : IBusinessLogicObjectFactory
   {
      IBusinessLogicObject IBusinessLogicObjectFactory.CreateBusinessLogicObject(ICoreObject acpRootCoreObject, int serviceCookie)
      {
         // This is passed as a delegate, so a provider is built only when GetService asks for one.
         IAcpRootObjectProvider CreateForInstructionProfileRootObjectProvider() => AcpRootObjectProviderFactory.Create(new AcpRootObject("Siemens.Welrator.Lang.InstructionProfileData"));

         // only the IECPL_UD (instruction profile) of a Project are within an acp root
         if (acpRootCoreObject.IsTypeOf(typeof(InstructionProfileData)))
         {
            return new InstructionProfileBusinessLogicObject(CreateForInstructionProfileRootObjectProvider);
         }

         // Any other core object type throws instead of returning no object.
         throw new ArgumentException($"{GetType().FullName} does not know how to provide AcpRootObject for CoreObject {acpRootCoreObject}");
      }
   }
}
