/*
 * Implements IPartInformationNode as a plain data object: a block class, number, display and
 * internal names and an image, each a settable auto-property with no checks.
 */
using System;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInternal;
using System.Drawing;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed class PartInformationNode : IPartInformationNode
    {
        #region IPartInformationNode Member
        public BlockClass Type { get; set; }
        public int Number { get; set; }
        public string DisplayName { get; set; }
        public string InternalName { get; set; }
        public Image Icon { get; set; }
        #endregion // IPartInformationNode Member
    }
}
