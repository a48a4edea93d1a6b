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
global using ISplSwUnit = Siemens.Welrator.Lang.ProgUnit.DOLInternal.ISplSwUnit;
global using CoreExtensionFacade = Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions.CoreExtensionFacade;
global using DatablockType = Siemens.Welrator.Lang.BlockLogic.DatablockType;
global using ProgrammingLanguage = Siemens.Welrator.Lang.BlockHandling.DOLExternal.ProgrammingLanguage;
global using CompareStateExplanation = Siemens.Welrator.PlcLanguages.Online.CompareStateExplanation;
global using TargetOnlineState = Siemens.Automation.DomainServices.TargetOnlineState;
global using OnlineCompareState = Siemens.Automation.DomainModel.OnlineCompareState;
global using DetailedCompareHelper = Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedCompareHelper;
global using SplCompareExtensionHandler = Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.SplCompareExtensionHandler;
