using System.Drawing;
using System.Windows.Forms;

namespace LabelDesigner.Hepler
{
    /// <summary>
    /// Pressed look of the toolbar buttons and panels: darker while the mouse button is down,
    /// the control's own colour again when it is released.
    /// </summary>
    public static class SwitchingBackground
    {
        private static readonly Color PressedColor = Color.FromArgb(204, 228, 247);
        private static Control pressedControl;
        private static Color normalColor;

        public static void control_MouseDown(object sender)
        {
            Control control = sender as Control;
            if (control == null) return;
            if (pressedControl != null) pressedControl.BackColor = normalColor;
            pressedControl = control;
            normalColor = control.BackColor;
            control.BackColor = PressedColor;
        }

        public static void control_MouseUp(object sender)
        {
            if (pressedControl == null) return;
            pressedControl.BackColor = normalColor;
            pressedControl = null;
        }
    }
}
