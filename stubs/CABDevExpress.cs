// Stand-in for CABDevExpress.SmartPartInfos, which no package registry serves: how a smart part
// is shown in a DevExpress dock panel.
using System.Drawing;
using DevExpress.XtraBars.Docking;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace CABDevExpress.SmartPartInfos
{
    /// <summary>
    /// Title, docking, size and place of a smart part's dock panel
    /// </summary>
    public class DockManagerSmartPartInfo : ISmartPartInfo
    {
        public string Title { get; set; }

        public DockingStyle Dock { get; set; }

        public Size FloatSize { get; set; }

        public Point FloatLocation { get; set; }
    }
}
