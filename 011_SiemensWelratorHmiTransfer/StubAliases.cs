// Names that the stand-in projects hold in one namespace while this part imports several (see README).
global using Action = global::System.Action;
global using CommandResult = global::Siemens.Automation.Basics.CommandResult;
global using CommandReturnCodes = global::Siemens.Automation.Basics.CommandReturnCodes;
global using FeedbackService = global::Siemens.Automation.CommonServices.FeedbackService;
global using GetLinkedObjectsFlags = global::Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags;
global using HmiApplicationData = global::Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData;
global using HmiDeviceData = global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData;
global using ICommand = global::Siemens.Automation.Basics.ICommand;
global using ICoreObject = global::Siemens.Automation.ObjectFrame.ICoreObject;
global using IDeviceTypeService = global::Siemens.Welrator.Hmi.Utah.Common.Base.IDeviceTypeService;
global using IGenericAttributeSet = global::Siemens.Automation.OMSPlus.Managed.IGenericAttributeSet;
global using IHmiObject = global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject;
global using ILocationNavigator = global::Siemens.Automation.Basics.TransactionSupport.ILocationNavigator;
global using ImageResource = global::Siemens.Automation.Basics.ImageResource;
global using NeededProtectionLevel = global::Siemens.Automation.DomainServices.NeededProtectionLevel;
global using ServiceProviderHelper = global::Siemens.Automation.Basics.ServiceProviderHelper;
