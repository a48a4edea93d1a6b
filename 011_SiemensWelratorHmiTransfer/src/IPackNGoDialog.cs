/*
 * Dialog contract exposing the chosen transfer mode, split size, target file name and pack
 * decision.
 */
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IPackNGoDialog
    {
        ITransferMode SelectedTransferMode { get; set; }
        DialogResult ShowDialog();
        bool DoPackNGo { get; }
        SplitSize SplitSize { get; }
        string TargetFileName { get; }
    }
}
