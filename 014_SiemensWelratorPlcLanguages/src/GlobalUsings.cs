// Part 014: the shared host stand-in holds some names in two namespaces that 014's files both import; these aliases
// pick the one 014 uses.
global using ImageResource = Siemens.Automation.Basics.Browsing.ImageResource;
global using IWorkingContext = Siemens.Automation.Basics.IWorkingContext;
global using DlcBase = Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase;
global using CommandReturnCodes = Siemens.Automation.Basics.CommandReturnCodes;
global using IecplUtilitiesFacade = Siemens.Welrator.PlcLanguages.Utilities.IecplUtilitiesFacade;
global using PropertyChangedReason = Siemens.Automation.Basics.DataBinding.PropertyChangedReason;
global using IWorkingContextProvider = Siemens.Welrator.PlcLanguages.BlockLogic.Online.IWorkingContextProvider;
global using IECPLComparerObjectTypes = Siemens.Automation.DomainModel.IECPLComparerObjectTypes;
