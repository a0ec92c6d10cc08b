// Stand-in for the DockPanelSuite 2.x themes VS2003Theme and VS2005Theme (namespace
// WeifenLuo.WinFormsUI.Docking), which DockPanelSuite 3.1.1, the only version served, no longer has;
// the ThemeVS* packages are not served either. VS2005Theme is a minimal working ThemeBase: a DockPanel
// shows no DockContent without a theme. It takes the library's default window, splitter, indicator
// and outline factories and adds a plain text tab strip, a caption bar and an auto-hide strip that
// takes no space. VS2003Theme is the same theme under the other name.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            Skin = new DockPanelSkin();
            using (DockPanel panel = new DockPanel())
            {
                DockPanelExtender defaults = panel.Theme.Extender;
                Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
                Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
                Extender.DockWindowFactory = defaults.DockWindowFactory;
                Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
                Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
                Extender.DockOutlineFactory = defaults.DockOutlineFactory;
                Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
            }
            StripFactory strips = new StripFactory();
            Extender.AutoHideStripFactory = strips;
            Extender.DockPaneStripFactory = strips;
            Extender.DockPaneCaptionFactory = strips;
        }

        private class StripFactory : DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new EmptyAutoHideStrip(panel); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new TextTabStrip(pane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new TextCaption(pane); }
        }

        /// <summary>
        /// Auto-hidden windows get no tabs here, and the strip is kept at zero size. In
        /// DockPanelSuite's VS2005 theme, the auto-hide strip shows a tab along the panel edge for
        /// each auto-hidden window.
        /// </summary>
        private class EmptyAutoHideStrip : AutoHideStripBase
        {
            public EmptyAutoHideStrip(DockPanel panel) : base(panel) { }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(0, 0, 0, 0, specified);
            }

            protected override int MeasureHeight() { return 0; }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
            protected override IDockContent HitTest(Point point) { return null; }
        }

        /// <summary>
        /// The tabs are plain text boxes with no close or window-list buttons, unlike the library's
        /// VS2005 pane strip, which draws both on document tabs.
        /// </summary>
        private class TextTabStrip : DockPaneStripBase
        {
            public TextTabStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            protected override int MeasureHeight()
            {
                return Appearance == DockPane.AppearanceStyle.Document || Tabs.Count > 1 ? Font.Height + 8 : 0;
            }

            private Rectangle TabRectangle(int index)
            {
                int x = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int width = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? "", Font).Width + 12;
                    if (i == index) return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (Tabs[i] == tab) return TabRectangle(i);
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (TabRectangle(i).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(DockPane.RectangleToClient(RectangleToScreen(TabRectangle(index))));
                return path;
            }

            /// <summary>
            /// This body is empty, so a tab that runs past the strip's width is never scrolled into
            /// view. The library's VS2005 strip brings the given content's tab into view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }

            protected override void OnRefreshChanges()
            {
                base.OnRefreshChanges();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.ControlLight);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Rectangle r = TabRectangle(i);
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, r, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }

        /// <summary>
        /// The caption shows only the pane's text, without the close and auto-hide buttons that the
        /// library's VS2005 caption draws.
        /// </summary>
        private class TextCaption : DockPaneCaptionBase
        {
            public TextCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            protected override int MeasureHeight()
            {
                return Appearance == DockPane.AppearanceStyle.ToolWindow ? Font.Height + 6 : 0;
            }

            protected override void OnRefreshChanges()
            {
                base.OnRefreshChanges();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle,
                    DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    public class VS2003Theme : VS2005Theme
    {
    }
}
