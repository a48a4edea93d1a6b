/*
 * Callback signature taking an EDD_CALLBACK_FUNC value, a uint handle and two native pointers, and
 * returning an int.
 */
using System;
using System.Security;


namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public delegate int eddCallBack(EDD_CALLBACK_FUNC cbFunction, uint hOmObject, IntPtr hMetaObj, IntPtr pVariant);
}
