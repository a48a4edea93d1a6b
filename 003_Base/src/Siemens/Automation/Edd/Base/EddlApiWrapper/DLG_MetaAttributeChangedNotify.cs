/*
 * Callback signature taking a uint object handle and an EDDL_ATTRID attribute identifier.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public delegate void DLG_MetaAttributeChangedNotify(uint hOmObj, EDDL_ATTRID attrID);
}
