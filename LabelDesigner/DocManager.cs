using System;
using System.IO;
using System.Windows.Forms;

namespace LabelDesigner
{
    /// <summary>
    /// Saves, opens and closes label files for MainForm. The label itself is written and read by
    /// the handlers of SaveEvent and LoadEvent; this class supplies the file dialogs and the
    /// streams. Every save first writes into the temp folder beside the program, where the callers
    /// pick the file up (copy to the chosen name, zip into a .tsk, convert to CPCL).
    /// </summary>
    public class DocManager
    {
        public event SaveEventHandler SaveEvent;
        public event LoadEventHandler LoadEvent;
        public event EventHandler DocChangedEvent;

        /// <summary>
        /// Base name, without extension, of the file the last save wrote into the temp folder.
        /// </summary>
        public static string RecordFileName = "";
        /// <summary>
        /// Full path the user chose in the last save; ZipFilesDlg.CompressedFile writes the .tsk
        /// there.
        /// </summary>
        public static string RecordFilePath = "";

        private Form frmOwner;

        public DocManager(Form owner)
        {
            frmOwner = owner;
        }

        /// <summary>
        /// Saves as .tprt: temp\RecordFileName.tprt.
        /// </summary>
        public bool SaveDocument(SaveType type, ref string fileName)
        {
            return SaveDocumen(type, ref fileName, "", "NorviTra_tprt");
        }

        /// <summary>
        /// Saves for a .tsk: the label goes to temp\RecordFileName.prt, the name the open side
        /// looks for inside the archive.
        /// </summary>
        public bool SaveDocument1(SaveType type, ref string fileName, string openFilePath)
        {
            if (!AskFileName(type, ref fileName, openFilePath, "Prt Label files (*.tsk)|*.tsk", "tsk")) return false;
            return Save(fileName, RecordFileName + ".prt");
        }

        /// <summary>
        /// kind "NorviTra_tprt" saves temp\RecordFileName.tprt; kind "NorviTra_CPCL" asks for the
        /// .txt to export and saves the label under that same file name in temp, where
        /// ConvertTOCPCL.TOTxt reads it.
        /// </summary>
        public bool SaveDocumen(SaveType type, ref string fileName, string openFilePath, string kind)
        {
            if (kind == "NorviTra_CPCL")
            {
                if (!AskFileName(type, ref fileName, openFilePath, "CPCL files (*.txt)|*.txt", "txt")) return false;
                return Save(fileName, Path.GetFileName(fileName));
            }
            if (!AskFileName(type, ref fileName, openFilePath, "Prt Label files (*.tprt)|*.tprt", "tprt")) return false;
            return Save(fileName, RecordFileName + ".tprt");
        }

        /// <summary>
        /// Reads the file through LoadEvent, then raises DocChangedEvent. Exceptions other than
        /// those the load handler reports itself reach the caller.
        /// </summary>
        public bool OpenDocument(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                SerializationEventArgs args = new SerializationEventArgs(fileName, stream);
                LoadEvent(this, args);
                if (args.Error) return false;
            }
            if (DocChangedEvent != null) DocChangedEvent(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Asks whether to save the changed document before it closes. Returns the button chosen
        /// as text: "Yes", "No" or "Cancel"; the caller saves on "Yes".
        /// </summary>
        public string CloseDocument(LabelDoc doc, SaveType type, string fileName)
        {
            DialogResult result = MessageBox.Show(frmOwner, MultiLingual.PublicLanguage._IsSave, Path.GetFileName(fileName),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return result.ToString();
        }

        /// <summary>
        /// Shows the save dialog for a new document, for SaveAs and when there is no name yet.
        /// The dialog starts in openFilePath, the folder the document was opened from. Sets
        /// RecordFileName and RecordFilePath from the chosen name.
        /// </summary>
        private bool AskFileName(SaveType type, ref string fileName, string openFilePath, string filter, string ext)
        {
            if (type != SaveType.Save || string.IsNullOrEmpty(fileName))
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = filter;
                    dlg.DefaultExt = ext;
                    dlg.FileName = Path.GetFileNameWithoutExtension(fileName);
                    if (!string.IsNullOrEmpty(openFilePath)) dlg.InitialDirectory = openFilePath;
                    if (dlg.ShowDialog(frmOwner) != DialogResult.OK) return false;
                    fileName = dlg.FileName;
                }
            }
            RecordFileName = Path.GetFileNameWithoutExtension(fileName);
            RecordFilePath = fileName;
            return true;
        }

        /// <summary>
        /// Writes the label through SaveEvent into the temp folder under tempName.
        /// </summary>
        private bool Save(string fileName, string tempName)
        {
            string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");
            Directory.CreateDirectory(temp);
            using (FileStream stream = new FileStream(Path.Combine(temp, tempName), FileMode.Create, FileAccess.Write))
            {
                SerializationEventArgs args = new SerializationEventArgs(fileName, stream);
                SaveEvent(this, args);
                return !args.Error;
            }
        }
    }
}
