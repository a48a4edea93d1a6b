namespace Siemens.Pvss.Mgr.Intern
{
  using System.Collections.Generic;
  using Siemens.Pvss.Types;

  /// <summary>
  /// A chained batch step as DropperBase implements it: launched once, it hands its items to the
  /// runtime and, when done, launches the next step.
  /// </summary>
  internal interface IDropper
  {
    string Type { get; }
    IDropper Next { get; }
    int Count { get; }
    void launch(VisitFmt vfTrace, Progress progress);
    void catenate(IDropper dropper);
    void setProgress(Progress progress);
    void loadForUpdate(ImportDpRpl[] arrImportDpReply);
    void markForUpdate(IEnumerable<DpVariant> enumDpVariants);
  }
}
