using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DrawToolLib;

namespace LabelDesigner
{
    /// <summary>
    /// One label document: a dock tab hosting one DrawArea. FileName is the document's path (or
    /// its "labelN" name while it is new); the tab shows its file name.
    /// </summary>
    public class LabelDoc : DockContent
    {
        private DrawArea drawArea;
        private string fileName = "";
        private bool isNewDoc = true;

        public LabelDoc()
        {
            drawArea = new DrawArea();
            drawArea.Dock = DockStyle.Fill;
            Controls.Add(drawArea);
        }

        /// <summary>
        /// Folder of the .tsk or .tprt the document was opened from; save dialogs start there.
        /// </summary>
        public string OpentFilePath { get; set; }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Unsaved changes: the label's own change flag.
        /// </summary>
        public bool Dirty
        {
            get { return drawArea.Dirty; }
            set { drawArea.Dirty = value; }
        }

        public bool IsNewDoc
        {
            get { return isNewDoc; }
        }

        public string DocName
        {
            get { return Text; }
        }

        /// <summary>
        /// Names the document after text and hooks it up. May run twice on one document (a new
        /// label is renamed after the page-setup dialog); the closing handler is then still added
        /// once.
        /// </summary>
        public void Initialize(string text, EventManager em, bool isNewDoc, FormClosingEventHandler onClosing)
        {
            fileName = text;
            Text = Path.GetFileName(text);
            TabText = Text;
            drawArea.EventManager = em;
            this.isNewDoc = isNewDoc;
            FormClosing -= onClosing;
            FormClosing += onClosing;
        }

        public DrawArea GetDrawArea()
        {
            return drawArea;
        }

        /// <summary>
        /// A shown tab is the active document. The dock panel finds it by tracking the focus with
        /// Win32 hooks, which it leaves off under Mono; resuming its layout makes it look again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && DockPanel != null && DockPanel.ActiveDocument != this)
            {
                DockPanel.SuspendLayout(true);
                DockPanel.ResumeLayout(true, true);
            }
        }

        /// <summary>
        /// After a save: the document now is the saved file and has no unsaved changes.
        /// </summary>
        public void UpdateFileName(string newName)
        {
            fileName = newName;
            Text = Path.GetFileName(newName);
            TabText = Text;
            isNewDoc = false;
            Dirty = false;
        }

        /// <summary>
        /// Picks the drawing tool named by a tool button's Tag (the DrawToolType name; the
        /// barcode-type item CODE128 picks the barcode tool). Mode is "" or "Cards" (picture from
        /// the card reader); both pick the same tool.
        /// </summary>
        public void SetActiveTool(string toolTag, string mode)
        {
            string tag = toolTag.Trim();
            if (tag == "CODE128") tag = DrawToolType.Barcode.ToString();
            drawArea.ActiveTool = (DrawToolType)Enum.Parse(typeof(DrawToolType), tag);
        }

        /// <summary>
        /// Layout string read back by MainForm.GetContentFromPersistString: type, file name, text.
        /// </summary>
        protected override string GetPersistString()
        {
            return GetType().ToString() + "," + FileName + "," + Text;
        }
    }
}
