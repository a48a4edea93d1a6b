// Stand-in for the host's service-pack project compatibility service: tells its listeners when the project's engineering version changes.
using System;
using Siemens.Welrator.PlcLanguages.SclExpression;
using Siemens.Welrator.PlcLanguages.ToolBox;

namespace Siemens.Welrator.PlcLanguages.LogicalObject.Lib
{
    public sealed partial class ProjectCompatibilityService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IProjectCompatibilityServiceEvents
    {
        public EventHandler<ProjectVersionChangedEventArgs> ProjectVersionChanged { get; set; }

        /// <summary>The project moves to another engineering version.</summary>
        public void ChangeProjectVersion(Version version)
        {
            ProjectVersionConstants.Current = version;
            var handler = ProjectVersionChanged;
            if (handler != null) handler(this, new ProjectVersionChangedEventArgs { CurrentProjectVersion = version });
        }
    }
}
