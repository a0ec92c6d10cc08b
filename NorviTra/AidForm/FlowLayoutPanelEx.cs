using System;
using System.Windows.Forms;

namespace NorviTra.AidForm
{
    /// <summary>
    /// FlowLayoutPanel拓展
    /// </summary>
    public static class FlowLayoutPanelEx       //FlowLayoutPanel拓展
    {
        /// <summary>
        /// 封装注册滚动到底部事件
        /// wrapper(registered scroll to bottom event)
        /// </summary>
        /// <param name="flp">Object</param>
        /// <param name="onScrollToEnd">Event</param>
        public static void RegistScrollToEndEvent(this FlowLayoutPanel flp, EventHandler onScrollToEnd)
        {
            #region 监听FlowLayoutPanel上的滚轮
            // The handler fires on every downward wheel notch and never checks the scroll
            // position, so the callback must tolerate repeated calls even when the panel is not at
            // the bottom.
            flp.MouseWheel += new MouseEventHandler(((sender, e) =>
            {
                // A negative Delta means the wheel moved toward the user, which is downward
                // scrolling.
                if (e.Delta < 0)                 //滚轮被向下滚动
                {
                    // Passes the panel as sender and null event args, so handlers must not read
                    // the args.
                    if (onScrollToEnd != null)
                        onScrollToEnd(flp, null);
                }
            }));
            #endregion
        }
    }
}
