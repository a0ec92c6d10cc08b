// Stand-in for the cloud picture browser, which lists the signed-in user's pictures on the vendor's
// cloud service and downloads the chosen one. That sign-in service is not available, so this form
// only says so and closes without a file (DialogResult.Cancel, ReturnFilePath empty).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PublicTool.Forms
{
    public class CloudData : Form
    {
        /// <summary>
        /// Language code of the caller, e.g. "en".
        /// </summary>
        public string Currentlang { get; set; }

        /// <summary>
        /// Kind of file to pick; 1 is a picture.
        /// </summary>
        public int FileType { get; set; }

        /// <summary>
        /// Local path of the downloaded file after DialogResult.OK; empty here.
        /// </summary>
        public string ReturnFilePath { get; private set; }

        private readonly string cloudUserId;

        public CloudData(string cloudUserId)
        {
            this.cloudUserId = cloudUserId;
            ReturnFilePath = "";
            Text = "Cloud data";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Label label = new Label { Text = "The cloud service is not available.", Location = new Point(12, 20), Size = new Size(296, 30) };
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(232, 70), Size = new Size(76, 26) };
            Controls.Add(label);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
