// Stand-in (part 014): engineering host framework: the dynamic context menus that extensions fill; only the members part 014 calls.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.FrameApplication.MetaData.MenuToolbar;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.FrameApplication.Menu
{
    /// <summary>A command entry of a dynamic menu: the command it runs, its label, icon, help and position.</summary>
    public partial class DynamicCommandMenuItemParams
    {
        public DynamicCommandMenuItemParams(string commandId, ResourceElementDescription label) { CommandId = commandId; Label = label; }
        public string CommandId { get; private set; }
        public ResourceElementDescription Label { get; private set; }
        public ResourceElementDescription NormalIcon { get; set; }
        public string HelpId { get; set; }
        public int Position { get; set; }
    }

    /// <summary>A pop-up group of a dynamic menu: its label and icon.</summary>
    public partial class DynamicPopUpGroupMenuItemParams
    {
        public DynamicPopUpGroupMenuItemParams(ResourceElementDescription label) { Label = label; }
        public ResourceElementDescription Label { get; private set; }
        public ResourceElementDescription NormalIcon { get; set; }
    }

    /// <summary>A group of a dynamic menu that extensions fill for the objects the menu is opened on.</summary>
    public partial interface IDynamicGroupMenuItemStructure
    {
        IDynamicGroupMenuItemStructure AddDynamicPopUpGroupMenuItem(DynamicPopUpGroupMenuItemParams parameters);
        void AddDynamicCommandMenuItem(DynamicCommandMenuItemParams parameters);
        IEnumerable CommandObjects { get; }
    }

    /// <summary>A plug-in's addition to the host's dynamic (context) menus.</summary>
    public partial interface IDynamicMenuExtension
    {
        void InitializeDynamicMenus(IDynamicGroupMenuItemStructure parentMenuStructure);
    }

    /// <summary>A text or icon named by its id in a resource set of an assembly.</summary>
    public partial class ResourceElementDescription
    {
        public ResourceElementDescription(string resourceId, string resourceSetName, string assemblyName)
        {
            ResourceId = resourceId;
            ResourceSetName = resourceSetName;
            AssemblyName = assemblyName;
        }

        public string ResourceId { get; private set; }
        public string ResourceSetName { get; private set; }
        public string AssemblyName { get; private set; }
    }

    /// <summary>
    /// A group of the host's context menu as the extensions fill it: the objects it is opened on, its entries in the order added
    /// (pop-up groups with their own entries, commands), each as "label [icon]" ("command label [icon] help position" for commands).
    /// </summary>
    public sealed class StandInDynamicMenu : IDynamicGroupMenuItemStructure
    {
        private readonly List<object> m_Entries = new List<object>();

        public StandInDynamicMenu(IEnumerable commandObjects) { CommandObjects = commandObjects; }

        public IEnumerable CommandObjects { get; private set; }

        public IDynamicGroupMenuItemStructure AddDynamicPopUpGroupMenuItem(DynamicPopUpGroupMenuItemParams parameters)
        {
            var group = new StandInDynamicMenu(CommandObjects) { Params = parameters };
            m_Entries.Add(group);
            return group;
        }

        public void AddDynamicCommandMenuItem(DynamicCommandMenuItemParams parameters) { m_Entries.Add(parameters); }

        private DynamicPopUpGroupMenuItemParams Params { get; set; }

        /// <summary>The entries, one a line, a group's entries indented below it.</summary>
        public List<string> Lines(string indent = "")
        {
            var lines = new List<string>();
            foreach (object entry in m_Entries)
            {
                if (entry is StandInDynamicMenu group)
                {
                    lines.Add(indent + group.Params.Label.ResourceId + " [" + group.Params.NormalIcon?.ResourceId + "]");
                    lines.AddRange(group.Lines(indent + "  "));
                }
                else
                {
                    var command = (DynamicCommandMenuItemParams)entry;
                    lines.Add(indent + command.CommandId + " " + command.Label.ResourceId + " [" + command.NormalIcon?.ResourceId + "] " + command.HelpId + " " + command.Position);
                }
            }
            return lines;
        }
    }
}
