using System.Windows.Forms;

namespace LabelDesigner.AidForm
{
    /// <summary>
    /// Base of the sign-in and registration windows. Such a window draws its own title and close
    /// button (its .resx makes it borderless), so the base adds nothing to Form.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
