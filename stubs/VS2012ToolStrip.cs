// Stand-in for the VS2012 tool-strip look of DockPanelSuite 2.x: VS2012ToolStripExtender (namespace
// WeifenLuo.WinFormsUI.Docking) and the VS2012ToolStripRenderer that the DockPanelSuite sample code
// kept in namespace Lextm.SharpSnmpLib. DockPanelSuite 3.1.1, the only version served, has neither.
// The extender only holds its two renderers; the renderer draws as the professional renderer.
using System.ComponentModel;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2012ToolStripExtender : Component
    {
        public VS2012ToolStripExtender(IContainer container)
        {
            container.Add(this);
        }

        public ToolStripRenderer DefaultRenderer { get; set; }

        public ToolStripRenderer VS2012Renderer { get; set; }
    }
}

namespace Lextm.SharpSnmpLib
{
    public class VS2012ToolStripRenderer : ToolStripProfessionalRenderer
    {
    }
}
