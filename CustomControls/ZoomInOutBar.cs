using System;

namespace CustomControls
{
    /// <summary>
    /// The zoom bar's event type: StatusStripZoomInOut raises ZoomChanged with it.
    /// </summary>
    public class ZoomInOutBar
    {
        public delegate void ZoomValueChangedEventHandler(object sender, EventArgs e);
    }
}
