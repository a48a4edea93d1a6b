/*
 * A business logic object that offers an IAcpRootObjectProvider as a service, and only while the
 * SplModifyOfflinePlcProgram feature toggle is on. Each request for that service type calls the
 * supplied factory. Any other service type, or a disabled toggle, returns null.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Welrator.Lang.Umac.UI;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport
{
   internal class InstructionProfileBusinessLogicObject : IBusinessLogicObject, IServiceProvider
   {
      internal InstructionProfileBusinessLogicObject(Func<IAcpRootObjectProvider> rootObjectFactory)
      {
         // A null factory is rejected here, so GetService can call the factory without checking
         // it.
         RootObjectFactory = rootObjectFactory ?? throw new ArgumentNullException(nameof(rootObjectFactory));
      }

      ICoreObject IBusinessLogicObject.CoreObject { get; set; }

      private Func<IAcpRootObjectProvider> RootObjectFactory { get; }

      object IServiceProvider.GetService(Type serviceType)
      {
         if (!FeatureToggles.SplModifyOfflinePlcProgram.IsFeatureEnabled())
         {
            return null;
         }

         if (!Equals(serviceType, typeof(IAcpRootObjectProvider)))
         {
            return null;
         }

         // A new provider is created on every call and nothing is cached.
         return RootObjectFactory();
      }
   }
}
