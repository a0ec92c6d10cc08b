/*
 * Runs the main window of a label designer. The borderless form docks label documents, an explorer
 * tree and a property window, and routes toolbar, panel-button, keyboard and mouse input to the
 * active document's DrawArea. The shared state is the currentDrawArea field. Creating, opening or
 * activating a document sets it, and many handlers check it for null before they act. Opening
 * copies a .tsk or .tprt file into a scratch folder, extracts the .tsk as a zip, and loads the
 * result through DocManager; DocManager's Load, Save and DocChanged events call back here to read
 * or write the draw area and refresh the side windows. The helpers are created in MainForm_Load,
 * so they exist only after construction, and WndProc with two user32 calls supplies the dragging
 * and edge resizing that a form without a border otherwise lacks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing.Printing;
using LabelDesigner.AidForm;
using LabelDesigner.Hepler;
using NorviTra.Hepler;

using WeifenLuo.WinFormsUI.Docking;
using DrawToolLib;
using FileInfo = System.IO.FileInfo;
using PrinterManager;
using ReadIDCard;
using DataSourceManager.UI;
using DockForms;
using CustomControls;
namespace LabelDesigner
{
    /// <summary>
    /// The form is an MDI container with KeyPreview on and FormBorderStyle.None. The title bar, the
    /// minimize, maximize and close buttons, dragging and resizing are therefore all supplied by
    /// the handlers and WndProc below.
    /// </summary>
    public class MainForm : Form
    {

        //窗体拖动
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Added to SC_MOVE in tabdrag_MouseDown to start a caption-style drag of the borderless
        /// form.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        /// <summary>
        /// This caption hit-test code is used twice: it is added to SC_MOVE for the drag command,
        /// and WndProc compares it with the WParam of WM_NCLBUTTONDOWN.
        /// </summary>
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// ReleaseCapture and SendMessage come from user32, so that a MouseDown on any control can
        /// hand the drag over to Windows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// The parameters are declared as int, which is enough for the small command and message
        /// values this form sends.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        //改变窗体大小
        private const int WM_NCHITTEST = 0x84;  //窗体大小调整
        /// <summary>
        /// The HT* codes are the Win32 hit-test results that WndProc returns for WM_NCHITTEST near
        /// an edge. Windows then shows the matching resize cursor and carries out the resize
        /// itself.
        /// </summary>
        private const int HTLEFT = 10;   //左边
        private const int HTRIGHT = 11;   //右边
        private const int HTTOP = 12;     //上边
        private const int HTTOPLEFT = 13; //左上角
        private const int HTTOPRIGHT = 14; //右上角
        private const int HTBOTTOM = 15; //下边
        private const int HTBOTTOMLEFT = 16;  //左下角
        private const int HTBOTTOMRIGHT = 17; //右下角

        /// <summary>
        /// WndProc matches both non-client mouse messages, but neither case changes m.Result.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0xA3;//窗体隐藏任务栏
        private const int WM_NCLBUTTONDOWN = 0xA1;  //窗体隐藏任务栏

        #region EventHandler

        /// <summary>
        /// The active document is saved as a new file through SaveDocument1 and its name is
        /// refreshed. The handler then builds the XML instructions and the zip, and finishes with
        /// SaveFile. A false result from GenerateXML ends the handler after the document file has
        /// already been written, so neither the zip nor SaveFile runs. Only the last step sits
        /// inside try, so exceptions from earlier steps leave this handler.
        /// </summary>
        private void toolBarButtonSave_Click(object sender, System.EventArgs e)
        {

            // The temp folder is created if absent and then emptied, so that only this save's
            // files go into the archive.
            System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "\\temp");
            ZipFilesDlg.DelectDir(System.AppDomain.CurrentDomain.BaseDirectory + "\\temp");
            // A document must be active. With none, labledoc is null and reading FileName throws.
            LabelDoc labledoc = (LabelDoc)dockPanel.ActiveDocument;
            string filename = labledoc.FileName;
            string opentFilePath = labledoc.OpentFilePath;
            // If the user cancels the save, the method returns at once and neither the XML nor the
            // zip is produced.
            bool saved = docManager.SaveDocument1(SaveType.SaveNew, ref filename, opentFilePath);
            if (saved)
            {
                // filename was passed by ref, so it now holds the name chosen during the save. The
                // document takes that name before the explorer is refreshed.
                labledoc.UpdateFileName(filename);
                this.SetExplorerForm();
            }
            else
            {
                return;
            }

            //生成刻盘指令（xml）
            if (DownTerminal.GenerateXML() == false) return;

            //压缩文件（prt+bmp+DownTerminalSettings）
            ZipFilesDlg.CompressedFile();


            // SaveFile acts only while the active document is still Dirty. Its errors are logged
            // through SimpleLog and not shown to the user.
            try
            {
                //保存(prt+压缩包zip)
                SaveFile();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }

        }

        /// <summary>
        /// The user picks a .tsk archive. The archive is extracted into the shared scratch folder
        /// and the .prt inside is loaded as a new document tab, whose OpentFilePath points to the
        /// archive's original folder.
        /// </summary>
        private void toolBarButtonOpen_Click(object sender, System.EventArgs e)
        {

            // Every open uses the same "path" folder next to the executable. It is emptied first,
            // so the files of a previous open do not mix with this one.
            string unZipfilePath = System.AppDomain.CurrentDomain.BaseDirectory + "path";
            System.IO.Directory.CreateDirectory(unZipfilePath);
            ZipFilesDlg.DelectDir(unZipfilePath);
            OpenFileDialog dlg = new OpenFileDialog();
            // InitialDirectory is given the executable's path. RestoreDirectory puts the process's
            // current directory back after the dialog closes, so later relative paths are not
            // affected by the user's browsing.
            dlg.InitialDirectory = Application.ExecutablePath;
            dlg.Filter = "Prt Label files (*.tsk)|*.tsk|All Files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            // If the user cancels, the scratch folder stays emptied and nothing else happens.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filePath = dlg.FileName;
                string fileName = System.IO.Path.GetFileName(filePath);
                string dirName = new FileInfo(filePath).DirectoryName;//tsk的父目录（.tsk的文件目录）
                // File.Copy fails if a file of this name already exists. The scratch folder was
                // emptied just above, which makes room for the copy.
                System.IO.File.Copy(filePath, unZipfilePath + "\\" + fileName);
                // A .tsk file is a zip archive. It is copied into the scratch folder and renamed
                // to .zip so the copy can be extracted there. Replace changes every ".tsk" in the
                // name, not only the extension.
                System.IO.File.Move(unZipfilePath + "\\" + fileName, unZipfilePath + "\\" + fileName.Replace(".tsk", ".zip"));//把tsk后缀改成zip
                // UPZipFile never throws, so a false here covers every extraction failure. No tab
                // has been created at this point, so nothing needs to be undone.
                if (!UPZipFile(unZipfilePath + "\\" + fileName.Replace(".tsk", ".zip"), unZipfilePath, ""))
                {
                    MessageBox.Show("打开失败！");
                    return;
                }
                // The archive is expected to hold a .prt with the same base name as the .tsk. For
                // example, "shelf.tsk" is loaded as "shelf.prt" from the scratch folder.
                filePath = unZipfilePath + "\\" + fileName.Replace(".tsk", ".prt");
                // The duplicate check compares the chosen file name, with its .tsk extension,
                // against the open tabs' text after any trailing "*" is removed.
                if (FindDocument(fileName) != null)
                {
                    MessageBox.Show("The document: " + fileName + " has already opened!");
                    return;
                }

                // LoadDocument passes false where CreateNewDocument passes true, and uses the
                // extracted path as the name given to Initialize. The file's content is read only
                // later, by OpenDocument.
                LabelDoc doc = LoadDocument(filePath);
                // The folder of the original .tsk is kept on the document so that later saves can
                // target it.
                doc.OpentFilePath = dirName;
                // currentDrawArea is set before OpenDocument runs. docManager_LoadEvent reads the
                // stream into currentDrawArea, so the content lands in this document's draw area.
                currentDrawArea = doc.GetDrawArea();
                currentDrawArea.CurrentPrinter = CurrentPrinter;

                // InitializeComponent sets DocumentStyle to DockingWindow, so the else branch
                // normally runs and places the tab inside dockPanel. The MDI branch applies only
                // if the style is changed to SystemMdi.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    doc.MdiParent = this;
                    doc.Show();
                }
                else
                    doc.Show(this.dockPanel);

                // If the document cannot be read, the tab that was already shown is closed again,
                // so no empty document stays open.
                try
                {
                    docManager.OpenDocument(filePath);
                }
                catch (Exception ex)
                {
                    doc.Close();
                    MessageBox.Show(ex.Message);
                    SimpleLog.Log(ex);
                }

            }
        }

        /// <summary>
        /// Any failure while building the new document, including one inside the page dialog, is
        /// logged without a message to the user.
        /// </summary>
        private void toolBarButtonNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                FormCreateNewDoc();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonPageSetting_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.LabelSetting();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        /// <summary>
        /// The active label is translated to ZPL text and sent straight to the printer. This path
        /// does not use printDocument1 or the preview. An active draw area is required here.
        /// </summary>
        private void toolBarButtonPrint_Click(object sender, System.EventArgs e)
        {
            string sendString = currentDrawArea.Translate2ZPL();

            // SendToPrinter reports success as a bool. A false result only shows a message, and
            // the send is not repeated.
            bool prnResult = PRTPrinterHelper.SendToPrinter(sendString);
            if (!prnResult)
            {
                MessageBox.Show("打印出错，请检查打印机设置后再重试！");
            }
        }

        private void toolBarButtonUndo_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.Undo();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonRedo_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.Redo();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        /// <summary>
        /// The align handlers act on the active draw area and do nothing when there is none. They
        /// have no try/catch, so an exception from the draw area leaves the handler.
        /// </summary>
        private void toolBarButtonAlignLeft_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignLeft();
        }

        private void toolBarButtonAlignRight_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignRight();
        }

        private void toolBarButtonAlignVCenter_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignVCenter();
        }

        private void toolBarButtonAlignTop_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignTop();
        }

        private void toolBarButtonAlignHCenter_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignHCenter();
        }

        private void toolBarButtonAlignBottom_Click(object sender, System.EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignBottom();
        }

        /// <summary>
        /// The same-size and spacing handlers log failures through SimpleLog instead of showing
        /// them.
        /// </summary>
        private void toolBarButtonSameWidth_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SameWidth();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonSameHeight_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SameHeight();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonSameBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SameBoth();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonSpaceAcross_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SpaceAcross();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void toolBarButtonSpaceDown_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SpaceDown();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        /// <summary>
        /// Show redisplays the single window instance created in CreateStandardControls. The window
        /// is reused, never recreated, so its state survives being closed and reopened.
        /// </summary>
        private void toolBarButtonPropertyWindow_Click(object sender, System.EventArgs e)
        {
            m_propertyWindow.Show();
        }

        private void toolBarButtonLabelExplorer_Click(object sender, System.EventArgs e)
        {
            m_labelExplorer.Show();
        }


        #endregion

        #region Properties

        /// <summary>
        /// The value is recomputed from dockPanel on every read. It therefore follows the active
        /// tab and does not go stale when tabs change.
        /// </summary>
        private LabelDoc currentDoc
        {
            get
            {
                LabelDoc currentDoc = null;
                // The cast assumes every document in the dock panel is a LabelDoc. With no
                // documents, the result is null.
                if (dockPanel.DocumentsCount > 0) currentDoc = (LabelDoc)dockPanel.ActiveDocument;
                return currentDoc;
            }
        }

        /// <summary>
        /// An empty string stands for "no document". SetExplorerForm hands this value to the
        /// explorer, so an empty name means the explorer has no document to show.
        /// </summary>
        private string currentDocName
        {
            get
            {
                if (currentDoc == null) return "";
                else return currentDoc.DocName;
            }
        }

        #endregion

        #region Attributes


        /// <summary>
        /// This wraps GetContentFromPersistString in the delegate type that DockPanel uses to
        /// rebuild content objects from a saved layout.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// These are the single instances of the explorer tree and property window. Both are
        /// created in CreateStandardControls during construction, before any document exists.
        /// </summary>
        private LabelExplorer m_labelExplorer;
        private PropertyWindow m_propertyWindow;

        /// <summary>
        /// MainForm_Closing reads this flag. True writes the dock layout to the config file, and
        /// false deletes an existing one.
        /// </summary>
        private bool m_bSaveLayout = true;
        private LabelDesigner.AppHelper.AppContext appContext;
        /// <summary>
        /// DocManager handles the document files and raises SaveEvent, LoadEvent and
        /// DocChangedEvent back into this form. It is created only in MainForm_Load, so it is still
        /// null inside the constructor.
        /// </summary>
        private DocManager docManager;
        /// <summary>
        /// One instance serves every document, because each LabelDoc is initialized with it.
        /// Property and dirty notifications from any tab therefore arrive at this form's handlers.
        /// </summary>
        private DrawToolLib.EventManager eventManager;
        /// <summary>
        /// This is a public field. Assigning it directly does not reach the active draw area;
        /// SetCurrentPrinter does both.
        /// </summary>
        public PrinterManager.Printer CurrentPrinter;
        /// <summary>
        /// This holds the file path passed to the constructor. An empty string means the designer
        /// starts without opening anything.
        /// </summary>
        private string _path = "";
        /// <summary>
        /// This culture name is read from the saved setting. It sets the UI culture, selects the
        /// language strings in ChangeLang, and is compared with the dialog choice in
        /// menuItemLanguage_Click.
        /// </summary>
        private String CurrentLanguage;
        /// <summary>
        /// This is the draw area of the active document, or null when there is none. It is set when
        /// documents are created, opened or activated, and is the target of most editing commands.
        /// </summary>
        private DrawArea currentDrawArea;
        #endregion
        #region Constructors

        /// <summary>
        /// The constructor runs these steps in order: culture, components, splash screen, printer,
        /// side windows, language text, layout direction, renderers. DocManager and EventManager
        /// are left to MainForm_Load.
        /// </summary>
        public MainForm(string path)
        {
            // The saved language decides the UI culture. It must be set before InitializeComponent
            // so that the resource lookups in ApplyResources use it.
            CurrentLanguage = MultiLingual.Default.ReadDefaultLanguage();

            //设置线程语言
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);

            InitializeComponent();

            // The splash screen opens after InitializeComponent and closes at the end of the
            // constructor, so it is shown while the printer and side windows are being set up.
            SplashScreen.Splasher.Show(typeof(SplashScreen.SplashFrm));

            // The path is only stored here. MainForm_Load opens it after the helper objects exist.
            _path = path;

            SplashScreen.Splasher.Status = "Starting....";
            // A missing saved printer becomes a default Printer inside SetCurrentPrinter, so
            // CurrentPrinter is never null after construction.
            SetCurrentPrinter(PrinterManager.PrinterSet.GetSavePrinter());
            // The wheel handler only repaints and refreshes control states. Zoom changes come from
            // the status-bar zoom control.
            this.MouseWheel += new MouseEventHandler(
                 MainForm_MouseWheel);
            // This must run before ChangeLang and before m_labelExplorer is used a few lines
            // below, because both touch the explorer and the property window.
            CreateStandardControls();
            appContext = new LabelDesigner.AppHelper.AppContext();

            //设置语言

            ChangeLang();



            // The form and the explorer are both switched to mirrored layout. The explorer copies
            // the form's value so the two stay consistent.
            this.RightToLeftLayout = true;
            m_labelExplorer.RightToLeftLayout = this.RightToLeftLayout;



            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

            _system = new ToolStripProfessionalRenderer();
            _custom = new Lextm.SharpSnmpLib.VS2012ToolStripRenderer();

            this.vS2012ToolStripExtender1.DefaultRenderer = _system;
            this.vS2012ToolStripExtender1.VS2012Renderer = _custom;

            //关闭
            SplashScreen.Splasher.Status = MultiLingual.PublicLanguage._InitializationComplete;
            // The short pause lets the splash screen paint the completion text before it closes.
            Thread.Sleep(50);
            SplashScreen.Splasher.Close();
        }

        #endregion

        #region Mainform EventHandlers

        /// <summary>
        /// Helper objects must exist before FormLayoutByCode and OpenTheFile, because opening a
        /// file raises docManager's LoadEvent.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            InitializeHelperObjects();

            FormLayoutByCode();


            if (_path != "")
            {
                OpenTheFile(_path);
            }

            // This calls the form's own Hide below, not Form.Hide. It hides the card-reader,
            // export and Cards controls while the main window stays visible.
            Hide();
            // The status bar is added after the other controls, which changes its place in docking
            // order relative to the dock panel.
            this.Controls.Add(statusBar);
        }

        private void OpenTheFile(string path)
        {
            // This is the same extraction sequence as the toolbar open. It is used for a path
            // passed at startup and shows no dialog.
            string unZipfilePath = System.AppDomain.CurrentDomain.BaseDirectory + "path";
            System.IO.Directory.CreateDirectory(unZipfilePath);
            ZipFilesDlg.DelectDir(unZipfilePath);
            string filePath = path;
            string fileName = System.IO.Path.GetFileName(filePath);
            string dirName = new FileInfo(filePath).DirectoryName;
            // zipPath is computed once and used for both the rename and the extraction. For
            // "a.tsk" it is the scratch folder plus "\a.zip".
            string zipPath = unZipfilePath + "\\" + fileName.Replace(".tsk", ".zip");
            System.IO.File.Copy(filePath, unZipfilePath + "\\" + fileName);
            System.IO.File.Move(unZipfilePath + "\\" + fileName, zipPath);
            if (!UPZipFile(zipPath, unZipfilePath, ""))
            {
                MessageBox.Show("打开失败！");
                return;
            }
            filePath = unZipfilePath + "\\" + fileName.Replace(".tsk", ".prt");
            // The duplicate check comes after extraction. A repeated open of an already open file
            // has therefore already replaced the scratch folder's contents before it is refused.
            if (FindDocument(fileName) != null)
            {
                MessageBox.Show("The document: " + fileName + " has already opened!");
                return;
            }

            LabelDoc openedDoc = LoadDocument(filePath);
            openedDoc.OpentFilePath = dirName;
            currentDrawArea = openedDoc.GetDrawArea();
            currentDrawArea.CurrentPrinter = CurrentPrinter;

            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                openedDoc.MdiParent = this;
                openedDoc.Show();
            }
            else
            {
                openedDoc.Show(this.dockPanel);
            }

            try
            {
                docManager.OpenDocument(filePath);
                // A document opened from the command line starts at 140% zoom. This is set only
                // after loading succeeds.
                currentDrawArea.Zoom = 1.4f;
            }
            catch (Exception ex)
            {
                // A failed load closes the new tab and is only logged. Unlike the toolbar open, no
                // message box is shown, which suits a start without any user action.
                openedDoc.Close();
                SimpleLog.Log(ex);
            }
        }

        #endregion

        #region Nonstatic Functions

        /// <summary>
        /// The explorer's click and move events select or reorder objects in the active draw area.
        /// The property window's change event writes edited values back through
        /// eventManager_ApplyPropertyEvent.
        /// </summary>
        private void CreateStandardControls()
        {
            m_labelExplorer = new LabelExplorer();
            m_labelExplorer.TreeNodeClickEvent += new LabelExplorer.TreeNodeClickEventHandler(ExplorerNodeClickEvent);
            m_labelExplorer.TreeNodeMoveEvent += new LabelExplorer.TreeNodeMoveEventHandler(ExplorerNodeMoveEvent);
            m_propertyWindow = new PropertyWindow();
            m_propertyWindow.PropertyChangeEvent += new PropertyWindow.ApplyPropertyEventHandler(eventManager_ApplyPropertyEvent);
        }

        /// <summary>
        /// The three DocManager events connect file streams to the draw area. The two EventManager
        /// events keep the property grid and the explorer in step with edits on the canvas.
        /// </summary>
        private void InitializeHelperObjects()
        {
            docManager = new DocManager(this);
            docManager.SaveEvent += new SaveEventHandler(docManager_SaveEvent);
            docManager.LoadEvent += new LoadEventHandler(docManager_LoadEvent);
            docManager.DocChangedEvent += new System.EventHandler(docManager_DocChange);

            eventManager = new DrawToolLib.EventManager();
            eventManager.SetPropertyEvent += new DrawToolLib.EventManager.SetPropertyEventHandler(eventManager_SetPropertyEvent);
            eventManager.DocDirtyEvent += new DrawToolLib.EventManager.DocDirtyEventHandler(eventManager_DocDirtyEvent);
        }

        /// <summary>
        /// The explorer is docked on the right first, because the property window is then added to
        /// the explorer's own pane. This order keeps both windows together in that dock area.
        /// </summary>
        private void FormLayoutByCode()
        {
            //設置窗體位置
            m_labelExplorer.Show(dockPanel, DockState.DockRight);
            m_propertyWindow.Show(m_labelExplorer.Pane, m_labelExplorer);
        }

        /// <summary>
        /// The tab object is created first, the user sizes the page in a dialog, and the tab is
        /// shown only if the dialog is confirmed with OK.
        /// </summary>
        public void FormCreateNewDoc()
        {
            // The previous draw area is kept so that cancelling the setup dialog restores the
            // active document's state.
            DrawArea preDrawArea = currentDrawArea;
            LabelDoc doc = this.CreateNewDocument();

            currentDrawArea = doc.GetDrawArea();

            // The dialog starts from the draw area's current PictureArea width and height,
            // together with the automatic document name.
            System.Drawing.Size labelSize = new Size(currentDrawArea.PictureArea.Width, currentDrawArea.PictureArea.Height);

            using (NorviTraPageDialog pageDialog = new NorviTraPageDialog(labelSize, doc.FileName))
            {
                if (pageDialog.ShowDialog() == DialogResult.OK)
                {
                    // The printer and the page size are applied only on OK. In the cancel branch
                    // the draw area keeps its defaults and is dropped.
                    currentDrawArea.CurrentPrinter = CurrentPrinter;
                    currentDrawArea.SetLabelPage(pageDialog.LabelPage);

                    // Initialize runs a second time with the name entered in the dialog. This
                    // replaces the automatic "labelN" name given by CreateNewDocument.
                    doc.Initialize(pageDialog._LabelName, eventManager, true, new FormClosingEventHandler(this.FormDocClose));
                }
                else
                {
                    // On cancel the LabelDoc built above is never shown or added to dockPanel.
                    currentDrawArea = preDrawArea;
                    return;
                }
            }

            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                doc.MdiParent = this;
                doc.Show();
            }
            else
                doc.Show(this.dockPanel);
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        private void ChangeLang()
        {

            MultiLingual.PublicLanguage.GetXMLValue(CurrentLanguage);

            // The tab captions copy each window's Text, so they show whatever Text the windows
            // carry after the language has been loaded.
            m_labelExplorer.TabText = m_labelExplorer.Text;
            m_propertyWindow.TabText = m_propertyWindow.Text;


        }

        #endregion


        /// <summary>
        /// In SystemMdi mode the search covers the MDI children's Text. Otherwise it covers the
        /// dock tabs' TabText. The method returns null when nothing matches.
        /// </summary>
        private IDockContent FindDocument(string text)
        {

            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                {
                    string tmpText = form.Text;
                    // A trailing "*" marks unsaved changes in the caption. It is removed so that a
                    // dirty document still matches its plain name.
                    if (tmpText.EndsWith("*")) tmpText = tmpText.Substring(0, tmpText.Length - 1);
                    // The comparison is exact and case-sensitive, and the first matching window is
                    // returned.
                    if (tmpText == text) return form as IDockContent;
                }
                return null;
            }
            else
            {
                foreach (IDockContent content in dockPanel.Documents)
                {
                    string tmpText = content.DockHandler.TabText;
                    if (tmpText.EndsWith("*")) tmpText = tmpText.Substring(0, tmpText.Length - 1);
                    if (tmpText == text) return content;
                }
                return null;
            }
        }

        #region Implementations

        /// <summary>
        /// The document is named with the localized label prefix plus the lowest number not already
        /// used by an open tab. For example, with label1 and label2 open, the new one is label3.
        /// </summary>
        private LabelDoc CreateNewDocument()
        {
            LabelDoc labledoc = new LabelDoc();
            int count = 1;
            string text = MultiLingual.PublicLanguage._label + count.ToString();
            // FindDocument also ignores a trailing "*", so a dirty tab "label1*" still blocks the
            // name label1.
            while (FindDocument(text) != null)
            {
                count++;
                text = MultiLingual.PublicLanguage._label + count.ToString();
            }

            // The draw area of every document reports mouse moves to DrawAreaMouseMove, which
            // fills the X and Y status labels.
            labledoc.GetDrawArea().MouseMove += new System.Windows.Forms.MouseEventHandler(DrawAreaMouseMove);
            // Initialize gets true here and false in LoadDocument. Apart from the name, that is
            // the only difference between the two builders. FormDocClose is attached as the tab's
            // closing handler.
            labledoc.Initialize(text, eventManager, true, new FormClosingEventHandler(this.FormDocClose));
            return labledoc;
        }

        /// <summary>
        /// The name passed to Initialize is the full path of the scratch copy, not a generated
        /// "labelN" name.
        /// </summary>
        private LabelDoc LoadDocument(string text)
        {
            LabelDoc labledoc = new LabelDoc();
            labledoc.GetDrawArea().MouseMove += new System.Windows.Forms.MouseEventHandler(DrawAreaMouseMove);
            labledoc.Initialize(text, eventManager, false, new FormClosingEventHandler(this.FormDocClose));
            return labledoc;
        }

        /// <summary>
        /// This is the second stage of a save for the active document. If the document is still
        /// Dirty, it is saved with SaveNew when it has never been saved and with Save otherwise,
        /// then renamed and shown in the explorer like in the other save paths. A document that is
        /// not Dirty is left alone.
        /// </summary>
        private void SaveFile()
        {
            LabelDoc activedoc = (LabelDoc)dockPanel.ActiveDocument;
            if (activedoc.Dirty)
            {
                string filename = activedoc.FileName;
                // filename is passed by ref, so a name chosen during the save comes back here.
                bool saved = docManager.SaveDocument(activedoc.IsNewDoc ? SaveType.SaveNew : SaveType.Save, ref filename);
                if (saved)
                {
                    activedoc.UpdateFileName(filename);
                    this.SetExplorerForm();
                }
            }
        }

        /// <summary>
        /// This resolves DockPanel's saved layout strings. The two tool windows reuse their
        /// existing instances. A document needs exactly three comma-separated parts: type, file
        /// name and text. Anything else gives null, so that entry is not restored.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Tool windows are matched by their full type name, so renaming either class stops an
            // older layout file from restoring it.
            if (persistString == typeof(LabelExplorer).ToString())
                return m_labelExplorer;
            else if (persistString == typeof(PropertyWindow).ToString())
                return m_propertyWindow;
            else
            {
                // For example, "<LabelDoc type>,C:\a.prt,a" splits into three parts and restores a
                // document. A file name that contains a comma gives four parts, and that entry is
                // dropped.
                string[] parsedStrings = persistString.Split(new char[] { ',' });
                if (parsedStrings.Length != 3)
                    return null;

                if (parsedStrings[0] != typeof(LabelDoc).ToString())
                    return null;

                // Only the object and its names are restored here. The file's content is not
                // loaded.
                LabelDoc doc = new LabelDoc();
                // Empty fields leave the document's default file name or text unchanged.
                if (parsedStrings[1] != string.Empty)
                    doc.FileName = parsedStrings[1];
                if (parsedStrings[2] != string.Empty)
                    doc.Text = parsedStrings[2];

                return doc;
            }
        }
        #endregion

        #region Status handlers

        public void SetStateOfControls()
        {
            bool docDirty = false;
            // Undo, redo and align state are computed here, but only the grid and ruler button
            // images are updated from it.
            if (dockPanel.DocumentsCount > 0 && currentDoc != null) docDirty = currentDoc.Dirty;

            bool enableCutCopy = true;
            bool enablePaste = true;
            bool canUndo = true;
            bool canRedo = true;
            bool canAlign = true;

            if (currentDrawArea == null)
            {
                enableCutCopy = false;
                enablePaste = false;
                canUndo = false;
                canRedo = false;
                canAlign = false;
            }
            else
            {
                canUndo = currentDrawArea.CanUndo;
                canRedo = currentDrawArea.CanRedo;
                canAlign = currentDrawArea.CanAlign;
            }

            // The grid and ruler images follow the form-wide flags, not the draw area, so they
            // show correctly even with no document open.
            SetDDBtnGrid(this.gridsVisible);
            SetDDBtnRule(this.rulerVisible);
        }

        /// <summary>
        /// The caption shows the file name only, without its folder, and ends with "*" when there
        /// are unsaved changes.
        /// </summary>
        private void SetCaption(LabelDoc labledoc)
        {
            // For example, the product "Designer" with "C:\x\a.prt" and unsaved changes gives
            // "Designer - a.prt*". InvariantCulture keeps the format independent of the UI
            // language.
            this.Text = String.Format(CultureInfo.InvariantCulture, "{0} - {1}{2}",
                Application.ProductName, Path.GetFileName(labledoc.FileName), labledoc.Dirty ? "*" : "");
        }
        /// <summary>
        /// The value is a factor, not a percent; 1.0 is actual size.
        /// </summary>
        private void AdjustZoom(float _amount)
        {
            // Without an active draw area only the control states are refreshed.
            if (currentDrawArea != null)
            {
                currentDrawArea.Zoom = _amount;
                currentDrawArea.Invalidate();
            }
            SetStateOfControls();
        }
        /// <summary>
        /// Only senders with a Tag that parses as an integer select an object. A missing or
        /// non-numeric Tag is ignored.
        /// </summary>
        public void ExplorerNodeClickEvent(object sender, TreeViewEventArgs e)
        {
            Control c = (Control)sender;
            int i = 0;
            if (c.Tag == null) return;
            // The parsed Tag value is the index that ChangeSelection receives. When no draw area
            // is active, the click has no effect.
            if (int.TryParse(c.Tag.ToString(), out i) && currentDrawArea != null) currentDrawArea.ChangeSelection(i);
        }

        public void ExplorerNodeMoveEvent(object sender, NodeMoveEventArgs e)
        {
            Control c = (Control)sender;
            int i = 0;
            if (c.Tag == null) return;
            // The Tag only gates the move. The actual source and destination indexes come from the
            // event args.
            if (int.TryParse(c.Tag.ToString(), out i) && currentDrawArea != null) currentDrawArea.ZmoveObject(e.SourceIndex, e.DestIndex);
        }

        /// <summary>
        /// With no draw area, the explorer is reset under the current document name, which is empty
        /// when no document is open. Otherwise it is refreshed from the draw area.
        /// </summary>
        private void SetExplorerForm()
        {
            if (currentDrawArea == null)
            {
                m_labelExplorer.ResetExplorer(currentDocName);
            }
            else
            {
                m_labelExplorer.RefreshExplorer(currentDocName, currentDrawArea);
            }
        }

        private void SetPropertyForm()
        {
            // currentDrawArea may be null here, for example after the last tab closes. SetProperty
            // receives it unchanged.
            m_propertyWindow.SetProperty(currentDrawArea);
        }

        public void DrawAreaMouseMove(object sender, MouseEventArgs e)
        {
            // Without an active draw area the labels show only "X:" and "Y:".
            string strX = "X:";
            string strY = "Y:";
            if (currentDrawArea != null)
            {
                // The mouse position is mapped back to label coordinates, so the status bar shows
                // positions independent of zoom.
                Point cursorPoint = currentDrawArea.BackTrackMouse(new Point(e.X, e.Y));
                strX += cursorPoint.X;
                strY += cursorPoint.Y;
            }
            tsStuMousePointX.Text = strX;
            tsStuMousePointY.Text = strY;
        }

        #endregion

        #region Document Event handlers

        private void docManager_LoadEvent(object sender, SerializationEventArgs e)
        {
            try
            {
                // Only these three exception types are reported as load failures and flag e.Error.
                // Other exceptions propagate to DocManager.
                currentDrawArea.LoadFromXML(e.SerializationStream);
            }
            catch (ArgumentNullException ex)
            {
                SimpleLog.Log(ex);
                HandleLoadException(ex, e);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                SimpleLog.Log(ex);
                HandleLoadException(ex, e);
            }
            catch (System.Security.SecurityException ex)
            {
                SimpleLog.Log(ex);
                HandleLoadException(ex, e);
            }
        }

        private void docManager_SaveEvent(object sender, SerializationEventArgs e)
        {
            try
            {
                DrawDataSerialization serialization = new DrawDataSerialization();
                serialization.Area = currentDrawArea.PictureArea;
                serialization.List = currentDrawArea.GraphicsList;

                // Only Save2XML writes to the stream. The DrawDataSerialization object filled
                // above is not written.
                currentDrawArea.Save2XML(e.SerializationStream);
            }
            catch (ArgumentNullException ex)
            {
                HandleSaveException(ex, e);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                HandleSaveException(ex, e);
            }
            catch (System.Security.SecurityException ex)
            {
                HandleSaveException(ex, e);
            }
        }

        private void docManager_DocChange(object sender, System.EventArgs e)
        {
            // History is cleared so that undo cannot step back past a freshly loaded or replaced
            // document.
            currentDrawArea.Refresh();
            currentDrawArea.ClearHistory();
            SetExplorerForm();
            // The explorer and the property window are updated last, so they show the objects of
            // the new content.
            SetPropertyForm();
        }

        /// <summary>
        /// Only a right-click menu request brings the property window forward. Otherwise just its
        /// grid is updated.
        /// </summary>
        private void eventManager_SetPropertyEvent(object sender, PropertyEventArgs e)
        {
            m_propertyWindow.SetPropertyGrid(e.DrawArea);
            if (e.IsRightMenu) m_propertyWindow.Show();
        }

        /// <summary>
        /// The property window calls this with the key of the changed property and its new value,
        /// and the active draw area applies them.
        /// </summary>
        private void eventManager_ApplyPropertyEvent(string Key, object Value)
        {
            currentDrawArea.ApplyProperties(Key, Value);
            // Renaming an object also changes its text in the explorer tree, so the tree is
            // rebuilt on that key only.
            if (Key.Equals("Name")) m_labelExplorer.RefreshExplorer(currentDoc.Name, currentDrawArea);
        }

        /// <summary>
        /// Any edit that marks a document dirty refreshes both side windows, so the tree and the
        /// grid follow changes made on the canvas.
        /// </summary>
        public void eventManager_DocDirtyEvent(object sender, EventArgs e)
        {
            SetExplorerForm();
            SetPropertyForm();
        }

        #endregion

        #region dockPanel EventHandlers

        private void dockPanel_ActiveDocumentChanged(object sender, System.EventArgs e)
        {
            // When a document becomes active, it takes the form-wide ruler and grid settings, so
            // every document shows the same toggles.
            if (dockPanel.DocumentsCount > 0 && dockPanel.ActiveDocument != null)
            {
                // The cast relies on every docked document being a LabelDoc. Every path in this
                // form that creates a document creates a LabelDoc.
                LabelDoc labledoc = (LabelDoc)dockPanel.ActiveDocument;
                currentDrawArea = labledoc.GetDrawArea();
                currentDrawArea.RulerVisible = rulerVisible;
                // A null grid value turns the grid off. Otherwise it gives the grid spacing, 16 by
                // default.
                currentDrawArea.GridsVisible = gridsVisible ? gridsWidth : (int?)null;
                SetCaption(labledoc);
            }
            else
                currentDrawArea = null;
            SetExplorerForm();
            SetPropertyForm();
        }
        #endregion

        #region Exception Handlers
        private void HandleLoadException(Exception ex, SerializationEventArgs e)
        {
            MessageBox.Show(this, "Open File operation failed. File name: " + e.FileName + "\nReason: " + ex.Message,
                Application.ProductName);
            // Setting e.Error tells DocManager the load failed after the message has been shown.
            e.Error = true;
        }

        private void HandleSaveException(Exception ex, SerializationEventArgs e)
        {
            MessageBox.Show(this, "Save File operation failed. File name: " + e.FileName + "\nReason: " + ex.Message,
                Application.ProductName);
            e.Error = true;
        }
        #endregion

        private void statusStripZoomInOutBar_ZoomChanged(object sender, EventArgs e)
        {
            CustomControls.StatusStripZoomInOut sZoom = (CustomControls.StatusStripZoomInOut)sender;
            // The zoom control stores a percent in its Tag, so 140 becomes a factor of 1.4. The
            // Tag must hold a number in a format the current culture can parse.
            float percent = float.Parse(sZoom.Tag.ToString());
            AdjustZoom(percent / 100);
        }

        #region 网格和辅助线
        private void toolStripDDBtnGrid_Click(object sender, EventArgs e)
        {
            // The assignment flips the flag and also passes the new value to the button update.
            SetDDBtnGrid(this.gridsVisible = !this.gridsVisible);
            if (currentDrawArea != null) currentDrawArea.GridsVisible = gridsVisible ? gridsWidth : (int?)null;
        }
        private void toolStripDDBtnRule_Click(object sender, EventArgs e)
        {
            // The ruler toggle works like the grid toggle but passes a plain bool to the draw
            // area.
            SetDDBtnRule(this.rulerVisible = !this.rulerVisible);
            if (currentDrawArea != null) currentDrawArea.RulerVisible = rulerVisible;
        }

        /// <summary>
        /// The image is chosen from the rulerVisible field. Every caller passes that same value,
        /// set just before the call.
        /// </summary>
        private void SetDDBtnRule(bool _rulerVisible)
        {
            if (rulerVisible)
            {
                this.toolStripDDBtnRule.Image = global::ValmeLio.Properties.Resources.RulerHS;
            }
            else
                this.toolStripDDBtnRule.Image = global::ValmeLio.Properties.Resources.RulerHS_Grayed;
        }

        /// <summary>
        /// As with the ruler, the gridsVisible field decides the image, and the callers pass that
        /// same value.
        /// </summary>
        private void SetDDBtnGrid(bool _gridsVisible)
        {
            if (gridsVisible)
            {
                this.toolStripDDBtnGrid.Image = global::ValmeLio.Properties.Resources.grid_Toggle;
            }
            else
            {
                this.toolStripDDBtnGrid.Image = global::ValmeLio.Properties.Resources.grid_Toggle_grayed;
            }
        }

        /// <summary>
        /// This is the grid spacing used whenever the grid is shown.
        /// </summary>
        private int gridsWidth = 16;
        #endregion

        /// <summary>
        /// Only a non-zero Delta is handled. With Ctrl held, tracked through KeyDown and KeyUp, the
        /// form is repainted. In either case the control states are refreshed.
        /// </summary>
        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                if (_controlKey)
                {
                    this.Invalidate();
                }
                else
                {

                }
                SetStateOfControls();
            }
        }

        #region 键盘

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form even when a child control has focus.
        /// Nothing happens without an active draw area, and nothing while a text box or combo box
        /// has the focus: the key edits that box only.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (currentDrawArea == null || BoxHasFocus()) return;
            // Only Ctrl alone matches. Ctrl+Shift combinations fall to the else branch.
            if (e.Modifiers == Keys.Control)
            {
                // Ctrl+Z and Ctrl+Y reach the same Undo and Redo as the toolbar buttons but
                // without their try/catch, so a failure here leaves the handler.
                switch (e.KeyCode)
                {
                    case Keys.A:
                        currentDrawArea.SelectAll();
                        break;
                    case Keys.X:
                        currentDrawArea.CutSelection();
                        break;
                    case Keys.C:
                        currentDrawArea.CopySelection();
                        break;
                    case Keys.V:
                        currentDrawArea.PasteSelection();
                        break;
                    case Keys.Z:
                        currentDrawArea.Undo();
                        break;
                    case Keys.Y:
                        currentDrawArea.Redo();
                        break;
                    case Keys.W:

                        break;
                }
            }
            else
            {
                // The empty arrow cases leave movement to ProcessCmdKey, so one press moves the
                // selection only once.
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        currentDrawArea.DeleteSelection();
                        break;
                    case Keys.Right:

                        break;
                    case Keys.Left:

                        break;
                    case Keys.Up:

                        break;
                    case Keys.Down:

                        break;
                    case Keys.ControlKey:
                        // The Ctrl flag is read by the mouse wheel handler and cleared on any key
                        // release.
                        _controlKey = true;
                        break;
                    case Keys.Escape:
                        currentDrawArea.CancelTool();
                        break;
                }
            }


            // This runs after every key press that gets past the early return, including keys that
            // matched no case.
            SetStateOfControls();
        }

        /// <summary>
        /// Arrow keys are handled here because child controls would otherwise consume them before
        /// KeyDown. Each press moves the selection by one unit, and the property grid is refreshed
        /// to show the new position. The base call still runs afterwards. As in KeyDown, a text box
        /// or combo box with the focus keeps these keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (currentDrawArea == null || BoxHasFocus()) return base.ProcessCmdKey(ref msg, keyData);
            // keyData includes the modifier flags. Shift+Right is therefore a different value,
            // matches no case and moves nothing.
            switch (keyData)
            {
                case Keys.Right:
                    // A positive X moves right and a positive Y moves down, as in screen
                    // coordinates.
                    currentDrawArea.MoveObject(1, 0);
                    m_propertyWindow.SetPropertyGrid(currentDrawArea);
                    break;
                case Keys.Left:
                    currentDrawArea.MoveObject(-1, 0);
                    m_propertyWindow.SetPropertyGrid(currentDrawArea);
                    break;
                case Keys.Up:
                    currentDrawArea.MoveObject(0, -1);
                    m_propertyWindow.SetPropertyGrid(currentDrawArea);
                    break;
                case Keys.Down:
                    currentDrawArea.MoveObject(0, 1);
                    m_propertyWindow.SetPropertyGrid(currentDrawArea);
                    break;
                case Keys.Space:
                    break;
                case Keys.Escape:
                    // Escape is also handled in KeyDown, where it cancels the active tool. Here it
                    // clears the selection.
                    currentDrawArea.ClearSelection();
                    break;
                case Keys.PageUp:
                    break;
                case Keys.PageDown:
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Follows the focus down from the form to the control that holds it.
        /// </summary>
        private bool BoxHasFocus()
        {
            // Each time a child holding the focus is found, the search restarts inside that child;
            // i = -1 becomes 0 after the increment. c ends at the deepest focused control: form,
            // then panel, then TextBox gives true.
            Control c = this;
            for (int i = 0; i < c.Controls.Count; i++)
                if (c.Controls[i].ContainsFocus) { c = c.Controls[i]; i = -1; }
            // TextBoxBase covers TextBox and RichTextBox. If no child holds the focus, c stays the
            // form itself and the result is false.
            return c is TextBoxBase || c is ComboBox;
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag, so after Ctrl+Z the release of Z clears it while
            // Ctrl is still held down.
            _controlKey = false;
        }



        string KeyCodeToString(Keys KeyCode)
        {
            // Keys 48–57 are D0–D9, so the leading "D" is dropped: "D5" gives "5". Keys 96–105 are
            // NumPad0–9: "NumPad5" gives "Num5".
            if (KeyCode >= Keys.D0 && KeyCode <= Keys.D9)
            {//0-9
                return KeyCode.ToString().Remove(0, 1);
            }
            else if (KeyCode >= Keys.NumPad0 && KeyCode <= Keys.NumPad9)
            {//0-9(小键盘)
                return KeyCode.ToString().Replace("Pad", "");
            }
            else
            {
                // Other keys keep their enum name; Keys.F5, for example, gives "F5".
                return KeyCode.ToString();
            }
        }

        #endregion

        /// <summary>
        /// These form-wide display toggles are copied into each draw area when it becomes active.
        /// The grid starts hidden and the ruler shown.
        /// </summary>
        private bool gridsVisible = false;
        private bool rulerVisible = true;
        private bool _controlKey = false;//ctrl键位按下

        /// <summary>
        /// Both renderers are created in the constructor and handed to vS2012ToolStripExtender1,
        /// which gets one as its default and one as its VS2012 renderer.
        /// </summary>
        private readonly ToolStripRenderer _system;

        private readonly ToolStripRenderer _custom;
        /// <summary>
        /// A null argument is replaced by a new default Printer. The active draw area, if any, is
        /// updated at once; documents opened later receive it when they are opened.
        /// </summary>
        public void SetCurrentPrinter(PrinterManager.Printer cprinter)
        {
            //当为空的时候使用默认Printer
            if (cprinter == null)
            {
                cprinter = new Printer();
            }

            this.CurrentPrinter = cprinter;

            if (currentDrawArea != null) currentDrawArea.CurrentPrinter = CurrentPrinter;
        }

        private void but_BarButtonNew_Click(object sender, EventArgs e)
        {
            try
            {
                FormCreateNewDoc();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }
        /// <summary>
        /// This open path reads a plain .tprt file rather than an archive. It is wired to the
        /// panel's Open button in InitializeComponent.
        /// </summary>
        private void but_BarButtonOpen_Click(object sender, EventArgs e)
        {
            string unZipfilePath = System.AppDomain.CurrentDomain.BaseDirectory + "path";
            System.IO.Directory.CreateDirectory(unZipfilePath);
            ZipFilesDlg.DelectDir(unZipfilePath);
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.ExecutablePath;
            dlg.Filter = "Prt Label files (*.tprt)|*.tprt|All Files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filePath = dlg.FileName;
                string fileName = System.IO.Path.GetFileName(filePath);
                string dirName = new FileInfo(filePath).DirectoryName;//.tprt的文件目录

                // .tprt files are not extracted. The file is copied into the scratch folder and
                // loaded from that copy, while OpentFilePath remembers the original folder.
                System.IO.File.Copy(filePath, unZipfilePath + "\\" + fileName);

                filePath = unZipfilePath + "\\" + fileName;
                // As in the .tsk path, the copy into the emptied scratch folder happens before the
                // duplicate check, so a refused open has still replaced the scratch contents.
                if (FindDocument(fileName) != null)
                {
                    MessageBox.Show("文件: " + fileName + " 已经打开!");
                    return;
                }

                LabelDoc doc = LoadDocument(filePath);
                doc.OpentFilePath = dirName;
                currentDrawArea = doc.GetDrawArea();
                currentDrawArea.CurrentPrinter = CurrentPrinter;

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    doc.MdiParent = this;
                    doc.Show();
                }
                else
                    doc.Show(this.dockPanel);

                try
                {
                    docManager.OpenDocument(filePath);
                }
                catch (Exception ex)
                {
                    doc.Close();
                    MessageBox.Show(ex.Message);
                    SimpleLog.Log(ex);
                }

            }
        }

        /// <summary>
        /// The save goes through SaveDocumen with the tprt save type, which writes into the temp
        /// folder. The temp file then replaces the file the user chose. Any exception, including
        /// one from the copy, shows only the save-failed text and is not logged.
        /// </summary>
        private void but_BarButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The temp folder is emptied before each save, so the only .tprt in it is the one
                // this save writes.
                string temp = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\";
                System.IO.Directory.CreateDirectory(temp);
                ZipFilesDlg.DelectDir(temp);
                LabelDoc labledoc = (LabelDoc)dockPanel.ActiveDocument;
                string filename = labledoc.FileName;
                string opentFilePath = labledoc.OpentFilePath;
                bool saved = docManager.SaveDocumen(SaveType.SaveNew, ref filename, "", "NorviTra_tprt");
                if (saved)
                {
                    labledoc.UpdateFileName(filename);
                    SetExplorerForm();
                    // File.Copy does not overwrite an existing file, so any earlier file at the
                    // chosen path is deleted first.
                    if (File.Exists(filename)) { File.Delete(filename); }
                    // The save writes to temp under DocManager.RecordFileName with a .tprt
                    // extension. That file is moved to the chosen name by copying and then
                    // deleting the temp copy.
                    File.Copy(temp + DocManager.RecordFileName + ".tprt", filename);
                    File.Delete(temp + DocManager.RecordFileName + ".tprt");
                }
                else
                {
                    return;
                }

                // SaveFile saves again only if the document is still Dirty. The success message is
                // shown whether or not SaveFile did anything.
                SaveFile();
                MessageBox.Show(MultiLingual.PublicLanguage._SaveSuccessful);
            }
            catch
            {
                MessageBox.Show(MultiLingual.PublicLanguage._SaveFailed);
            }
        }

        /// <summary>
        /// The control's Tag names the drawing tool, for example "Barcode" or "QRCode". The empty
        /// second argument means no special mode, unlike "Cards" in Cards_Click.
        /// </summary>
        private void DrawToolTree_Click(object sender, EventArgs e)
        {
            try
            {
                // When no document is open, currentDoc is null and the resulting exception is
                // shown as "create the task first".
                currentDoc.SetActiveTool((sender as Control).Tag.ToString(), "");
            }
            catch
            {
                MessageBox.Show(MultiLingual.PublicLanguage._CreateTheTaskFirst);
            }
        }

        /// <summary>
        /// Submenu entries are ToolStripMenuItems, not Controls, so they need this variant to read
        /// their Tag.
        /// </summary>
        private void DrawToolTree1_Click(object sender, EventArgs e)
        {
            try
            {
                currentDoc.SetActiveTool((sender as ToolStripMenuItem).Tag.ToString(), "");
            }
            catch (Exception)
            {
                MessageBox.Show(MultiLingual.PublicLanguage._CreateTheTaskFirst);
            }
        }
        /// <summary>
        /// These panel-button handlers behave like the toolbar ones above and do nothing without an
        /// active draw area.
        /// </summary>
        private void but_BarButtonAlignLeft_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignLeft();

        }

        private void but_BarButtonAlignVCenter_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignVCenter();

        }

        private void but_BarButtonAlignRight_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignRight();
        }

        private void but_BarButtonAlignTop_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignTop();

        }

        private void but_BarButtonAlignHCenter_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignHCenter();

        }

        private void but_BarButtonAlignBottom_Click(object sender, EventArgs e)
        {
            if (currentDrawArea != null) currentDrawArea.AlignBottom();
        }

        private void but_BarButtonUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.Undo();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.Redo();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonSameWidth_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SameWidth();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonSameHeight_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SameHeight();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonSpaceAcross_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SpaceAcross();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonSpaceDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.SpaceDown();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        /// <summary>
        /// AlignHorizontally and AlignVerticalCenter are reached only from these panel buttons; the
        /// toolBarButton handlers have no counterpart.
        /// </summary>
        private void but_BarButtonHorizontally_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.AlignHorizontally();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonVerticalCenter_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null) currentDrawArea.AlignVerticalCenter();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }
        private void but_BarButtonDataBase_Click(object sender, EventArgs e)
        {
            // The data source selection is modal and returns nothing to this form.
            FrmSelect dialog = new FrmSelect();
            dialog.ShowDialog();

        }
        /// <summary>
        /// This zero-based page counter is shared across print runs. It is only reset when the
        /// final page is reached.
        /// </summary>
        int PreviewPageNumber = 0;
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (currentDrawArea.PictureArea != null)
            {
                // Anti-aliasing is on only while the label is drawn, and the Graphics is set back
                // to the default afterwards.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                currentDrawArea.GraphicsList.Draw1(e.Graphics, 1, DBdata.dicprt, PreviewPageNumber + 1, DBdata.dicxml, new Point(0, 0));

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            }
            PreviewPageNumber++;

            // Printing makes one page per entry in DBdata.dicxml. The page number passed to Draw1
            // is 1-based, so the first page draws record 1. After the last page the counter goes
            // back to 0, so the next print or preview starts at the first record again.
            if (PreviewPageNumber < DBdata.dicxml.Count)
                e.HasMorePages = true;
            else if (PreviewPageNumber == DBdata.dicxml.Count)
            {
                // For example, with 3 records, calls 1 to 3 draw records 1, 2 and 3. After the
                // third call the counter equals 3, HasMorePages is false and the counter returns
                // to 0.
                e.HasMorePages = false;
                PreviewPageNumber = 0;
            }
        }

        protected void FileMenuItem_PrintView_Click(object sender, EventArgs e)
        {
            {
                try
                {

                    // The preview form is created before the save check. The using block disposes
                    // it on every path, including the early return when the save fails.
                    using (PrintPreview preview = new PrintPreview(currentDrawArea, ((LabelDoc)dockPanel.ActiveDocument).FileName))
                    {
                        preview.StartPosition = FormStartPosition.CenterParent;

                        LabelDoc labledoc = (LabelDoc)dockPanel.ActiveDocument;
                        // The document is saved before the preview dialog opens. If that save
                        // fails, the preview is abandoned and the dialog is never shown.
                        if (!Preview.Save(docManager, labledoc.FileName, labledoc.OpentFilePath, labledoc))
                        {
                            SimpleLog.Log("预览时保存失败！");
                            MessageBox.Show(MultiLingual.PublicLanguage._PreviewFailed);
                            return;
                        }

                        preview.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one caused by having no active document, is logged
                    // in full and reported with the preview-failed text.
                    SimpleLog.Log(ex.ToString());
                    MessageBox.Show(MultiLingual.PublicLanguage._PreviewFailed);
                }
            }
        }

        private void but_MenuItemPageSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentDrawArea != null)
                {
                    currentDrawArea.LabelSetting();
                }
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        private void but_BarButtonLabelExplorer_Click(object sender, EventArgs e)
        {
            m_labelExplorer.Show();
        }
        private void but_BarButtonPropertyWindow_Click(object sender, EventArgs e)
        {
            m_propertyWindow.Show();
        }

        /// <summary>
        /// Many buttons share these two handlers through InitializeComponent. The helper receives
        /// the pressed control on mouse down and again on mouse up.
        /// </summary>
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            Hepler.SwitchingBackground.control_MouseDown(sender);
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            Hepler.SwitchingBackground.control_MouseUp(sender);
        }

        private void menuItemLanguage_Click(object sender, EventArgs e)
        {
            using (PublicTool.LanguageDialog dialog = new PublicTool.LanguageDialog())
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                // The current culture name is passed in, so the user's choice can be compared with
                // it afterwards.
                dialog.currentlang = this.CurrentLanguage;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // If the user picks the language already in use, nothing is written and no
                    // restart is offered.
                    if (!this.CurrentLanguage.Equals(dialog.currentlang))
                    {
                        string lang = "";
                        // The dialog's culture names are stored as two-letter codes. Any culture
                        // other than these three is saved as "zh".
                        switch (dialog.currentlang)
                        {
                            case "zh-CN":
                                lang = "zh";
                                break;
                            case "en-US":
                                lang = "en";
                                break;
                            case "pt-PT":
                                lang = "pt";
                                break;
                            default:
                                lang = "zh";
                                break;
                        }

                        // The new language is written before the restart prompt. Answering No
                        // still applies it at the next start.
                        MultiLingual.Default.WriteDefaultLanguage(lang);
                        // On Yes, Application.Exit is called and the same executable is started
                        // again. The new instance reads the language that was just written.
                        if (MessageBox.Show(MultiLingual.PublicLanguage._Restart, MultiLingual.PublicLanguage._Prompt,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //退出本程序
                            System.Windows.Forms.Application.Exit();
                            //启动
                            System.Diagnostics.Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
                        }
                    }
                }

            }
        }

        private void tabdrag_MouseDown(object sender, MouseEventArgs e)
        {
            MainForm.ReleaseCapture();
            // SC_MOVE + HTCAPTION sends 0xF012 as the system command, which starts a window drag
            // as if the caption were grabbed. ReleaseCapture must come first so that Windows, not
            // the pressed control, gets the following mouse moves.
            MainForm.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);

        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The dock layout is saved to LabelDesigner.config beside the executable. If layout saving
        /// is off, an old layout file is deleted so it is not restored.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            //用於加載窗體框架
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "LabelDesigner.config");
            if (m_bSaveLayout)
                dockPanel.SaveAsXml(configFile);
            else if (File.Exists(configFile))
                File.Delete(configFile);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-initiated close asks about unsaved work. Shutdown, task manager or
            // Application.Exit closes skip the prompts.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only the active document decides whether any prompt appears. If it is clean,
                // this handler asks nothing about other tabs.
                if (currentDoc != null && currentDoc.Dirty)
                {
                    String result = docManager.CloseDocument(currentDoc, currentDoc.IsNewDoc ? SaveType.SaveNew : SaveType.Save, currentDoc.FileName);
                    // CloseDocument returns the button chosen as text. "Cancel" keeps the form
                    // open, "Yes" goes on to save.
                    if (result == "Cancel")
                    {
                        e.Cancel = true;
                    }
                    if (result == "Yes")
                    {
                        // Each open document is asked in turn. A Cancel on any document stops the
                        // loop and keeps the application open.
                        foreach (Form docForm in dockPanel.Documents)
                        {
                            LabelDoc doc = (LabelDoc)docForm;
                            string ret = docManager.CloseDocument(doc, doc.IsNewDoc ? SaveType.SaveNew : SaveType.Save, doc.FileName);
                            if (ret == "Cancel")
                            {
                                e.Cancel = true;
                                break;
                            }
                            // Each document answered with Yes is saved through
                            // MenuItemFileSave_Click, which receives that document as sender.
                            if (ret == "Yes")
                            {
                                MenuItemFileSave_Click(doc, e);
                            }
                        }
                    }
                    else if (result == "No")
                    {
                        // Clearing Dirty stops the document's own close handler from asking the
                        // same question again.
                        currentDoc.Dirty = false;
                    }
                }
            }
        }
        /// <summary>
        /// This runs when a single document tab closes. Cancel keeps the tab open and Yes saves
        /// before it closes.
        /// </summary>
        private void FormDocClose(object sender, FormClosingEventArgs e)
        {
            // The sender is the closing LabelDoc, and the prompt uses that document's own file
            // name and save type.
            LabelDoc labledoc = (LabelDoc)sender;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (labledoc.Dirty)
                {
                    String result = docManager.CloseDocument(labledoc, labledoc.IsNewDoc ? SaveType.SaveNew : SaveType.Save, labledoc.FileName);
                    if (result == "Cancel")
                    {
                        e.Cancel = true;
                    }
                    else if (result == "Yes")
                    {
                        // Passing the document as sender makes the save work on this tab, even if
                        // another tab is active.
                        MenuItemFileSave_Click(sender, e);
                    }
                }
            }
        }

        private void MenuItemFileSave_Click(object sender, EventArgs e)
        {
            string temp = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\";
            System.IO.Directory.CreateDirectory(temp);
            ZipFilesDlg.DelectDir(temp);
            // From a closing prompt the sender is a LabelDoc. From any other sender the active
            // document is used.
            LabelDoc labledoc = sender as LabelDoc ?? (LabelDoc)dockPanel.ActiveDocument;
            string filename = labledoc.FileName;
            string opentFilePath = labledoc.OpentFilePath;
            // This path is also reached from FormDocClose and MainForm_FormClosing when the user
            // chooses Yes. The document passed in is made active, as the save writes the active one.
            labledoc.Activate();
            // SaveNew is passed whether or not the document was saved before. SaveFile afterwards
            // chooses Save or SaveNew from IsNewDoc.
            bool saved = docManager.SaveDocument(SaveType.SaveNew, ref filename);
            if (saved)
            {
                labledoc.UpdateFileName(filename);
                SetExplorerForm();
                // File.Copy cannot overwrite, so the existing target file is removed before the
                // temp .tprt is copied over it.
                if (File.Exists(filename)) { File.Delete(filename); }
                File.Copy(temp + DocManager.RecordFileName + ".tprt", filename);
                File.Delete(temp + DocManager.RecordFileName + ".tprt");
            }
            else
            {
                return;
            }


            try
            {
                //保存(prt+压缩包zip)
                SaveFile();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
            }
        }

        /// <summary>
        /// This minimizes the window from the form's own title bar, which stands in for the system
        /// caption buttons.
        /// </summary>
        private void btnzoomout_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// These are the bounds stored before the form fills the working area. The next click on
        /// btnzoomin restores them.
        /// </summary>
        Size tmpSize;
        Point tmpLocation;
        private void btnzoomin_Click(object sender, EventArgs e)
        {
            // The form counts as maximized when its size equals the working area. The previous
            // bounds are then restored; otherwise they are stored and the form fills the working
            // area from (0,0).
            if (this.Size == new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height))
            {
                this.Size = tmpSize;
                this.Location = tmpLocation;
            }
            else
            {
                tmpSize = this.Size;
                tmpLocation = this.Location;
                this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
                this.Location = new Point(0, 0);
            }
        }
        private void Rectangle_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click picks the drawing tool. Any other button opens the shape submenu beside
            // the button.
            if (e.Button == MouseButtons.Left)
            {
                control_MouseDown(sender, e);
                // DrawToolTree_Click reads the button's Tag, "Rectangle", as the tool name.
                DrawToolTree_Click(sender, e);
            }
            else
            {
                ShapeList.Show();
                Point po = this.PointToScreen(Rectangle.Location);
                // The menu is positioned by fixed pixel offsets from the button's screen position.
                // These offsets depend on the designer layout.
                ShapeList.Location = new Point(po.X + 65, po.Y + 353);
            }
        }

        /// <summary>
        /// This works like Rectangle_MouseDown, but with the line submenu and its own vertical
        /// offset.
        /// </summary>
        private void Line_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                control_MouseDown(sender, e);
                DrawToolTree_Click(sender, e);
            }
            else
            {
                LineList.Show();
                Point po = this.PointToScreen(Line.Location);
                LineList.Location = new Point(po.X + 65, po.Y + 303);
            }
        }

        private void Prompt_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on every hover and bound to the hovered control by name.
            // The text is taken from the current language.
            ToolTip tooltip = new ToolTip();
            // The delays are in milliseconds: the tip appears after 0.5 s and stays up to 5 s.
            tooltip.AutoPopDelay = 5000;
            tooltip.InitialDelay = 500;
            tooltip.ReshowDelay = 500;
            tooltip.ShowAlways = true;
            // Cards also has this hover handler but has no case here, so it gets no tooltip text.
            // The case "but_BarButtonVerticalCentering" matches the control with exactly that
            // name.
            switch ((sender as Control).Name)
            {
                case "but_BarButtonAlignLeft":
                    tooltip.SetToolTip(but_BarButtonAlignLeft, MultiLingual.PublicLanguage._AlignLeft);
                    break;
                case "but_BarButtonAlignVCenter":
                    tooltip.SetToolTip(but_BarButtonAlignVCenter, MultiLingual.PublicLanguage._AlignVCenter);
                    break;
                case "but_BarButtonAlignRight":
                    tooltip.SetToolTip(but_BarButtonAlignRight, MultiLingual.PublicLanguage._AlignRight);
                    break;
                case "but_BarButtonAlignTop":
                    tooltip.SetToolTip(but_BarButtonAlignTop, MultiLingual.PublicLanguage._AlignTop);
                    break;
                case "but_BarButtonAlignHCenter":
                    tooltip.SetToolTip(but_BarButtonAlignHCenter, MultiLingual.PublicLanguage._AlignHCenter);
                    break;
                case "but_BarButtonAlignBottom":
                    tooltip.SetToolTip(but_BarButtonAlignBottom, MultiLingual.PublicLanguage._AlignBottom);
                    break;
                case "but_BarButtonSameWidth":
                    tooltip.SetToolTip(but_BarButtonSameWidth, MultiLingual.PublicLanguage._SameWidth);
                    break;
                case "but_BarButtonSameHeight":
                    tooltip.SetToolTip(but_BarButtonSameHeight, MultiLingual.PublicLanguage._SameHeight);
                    break;
                case "but_BarButtonSpaceAcross":
                    tooltip.SetToolTip(but_BarButtonSpaceAcross, MultiLingual.PublicLanguage._SpaceAcross);
                    break;
                case "but_BarButtonSpaceDown":
                    tooltip.SetToolTip(but_BarButtonSpaceDown, MultiLingual.PublicLanguage._SpaceDown);
                    break;
                case "but_BarButtonHorizontally":
                    tooltip.SetToolTip(but_BarButtonHorizontally, MultiLingual.PublicLanguage._Horizontally);
                    break;
                case "but_BarButtonVerticalCentering":
                    tooltip.SetToolTip(but_BarButtonVerticalCentering, MultiLingual.PublicLanguage._VerticalCentering);
                    break;
                case "WinText":
                    tooltip.SetToolTip(this.WinText, MultiLingual.PublicLanguage._WinText);
                    break;
                case "GeneralBarcode":
                    tooltip.SetToolTip(this.GeneralBarcode, MultiLingual.PublicLanguage._Barcode);
                    break;
                case "QRCode":
                    tooltip.SetToolTip(this.QRCode, MultiLingual.PublicLanguage._QRCode);
                    break;
                case "Image":
                    tooltip.SetToolTip(this.Image, MultiLingual.PublicLanguage._Image);
                    break;
                case "Line":
                    tooltip.SetToolTip(this.Line, MultiLingual.PublicLanguage._Line);
                    break;
                case "Rectangle":
                    tooltip.SetToolTip(this.Rectangle, MultiLingual.PublicLanguage._Rectangle);
                    break;
            }
        }

        /// <summary>
        /// The "Cards" mode tells the image tool that the image comes from the card reader.
        /// </summary>
        private void Cards_Click(object sender, EventArgs e)
        {
            try
            {
                // The Cards button's Tag is "Image", so it activates the image tool in "Cards"
                // mode.
                currentDoc.SetActiveTool((sender as Control).Tag.ToString(), "Cards");
            }
            catch
            {
                MessageBox.Show(MultiLingual.PublicLanguage._CreateTheTaskFirst);
            }
        }

        private void btn_ExportOrders_MouseDown(object sender, MouseEventArgs e)
        {
            control_MouseDown(sender, e);
            ExportOrdersList.Show();
            Point po = this.PointToScreen(btn_ExportOrders.Location);
            // The menu is placed against the right side of the top panel, using its width minus
            // 145 px.
            po = new Point(po.X + this.tableLayoutPanel1.Size.Width - 145, po.Y + 98);
            ExportOrdersList.Location = po;
        }

        private void ExportCPCL_Click(object sender, EventArgs e)
        {
            try
            {
                // The temp folder is created and emptied, so the export starts from an empty
                // working folder, like the save paths.
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "\\temp");
                ZipFilesDlg.DelectDir(System.AppDomain.CurrentDomain.BaseDirectory + "\\temp");
                LabelDoc labledoc = (LabelDoc)dockPanel.ActiveDocument;
                string filename = labledoc.FileName;
                // The export writes through the save dialog with the "NorviTra_CPCL" type and then
                // converts the saved file to text. A cancelled dialog skips the conversion and
                // shows no message.
                bool saved = docManager.SaveDocumen(SaveType.SaveNew, ref filename, labledoc.OpentFilePath, "NorviTra_CPCL");
                if (saved)
                {
                    ConvertTOCPCL.TOTxt(filename);
                    MessageBox.Show(MultiLingual.PublicLanguage._Exportsuccessful);
                }
            }
            catch
            {
                // Any exception, whether from saving or from converting, shows a single failure
                // message.
                MessageBox.Show(MultiLingual.PublicLanguage._EFPCANTP);
            }

        }
        private void readIDCard()
        {
            try
            {
                // The card reader is polled without end on a background task. A failed or throwing
                // read is swallowed so polling continues. Each successful read writes address,
                // number and name into the current label, on the UI thread.
                while (true)
                {
                    try
                    {
                        // The ref fields receive the card data. The UI-thread delegate below reads
                        // the same fields.
                        if (idcard.ReadIDCard(ref tmpaddress, ref tmpnumber, ref tmpname))
                        {
                            // Invoke waits until the UI thread has applied the values, so this
                            // task cannot overwrite the fields during the update.
                            Invoke(new MethodInvoker(() => currentDrawArea.ReplaceInfo(tmpaddress, tmpnumber, tmpname)));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The reader is created in btnReplaceInfo_Click. Its Init must succeed before the reading
        /// task starts.
        /// </summary>
        ReadIDCard.IDCard idcard;
        /// <summary>
        /// This task runs the polling loop. It is started once, and because every exception inside
        /// the loop is caught, the loop does not end by itself.
        /// </summary>
        Task task;
        private string tmpaddress;
        private string tmpnumber;
        private string tmpname;
        private Bitmap tmpimage;

        private void btnReplaceInfo_Click(object sender, EventArgs e)
        {
            // Tag "1", set in the designer, means the reader is not running. After a successful
            // Init it becomes "2", so later clicks do not start a second reading task.
            if (btnReplaceInfo.Tag == (object)"1")
            {
                idcard = new ReadIDCard.IDCard();
                if (idcard.Init())
                {
                    txtstate.Text = MultiLingual.PublicLanguage._ReadThe;
                    btnReplaceInfo.Tag = "2";
                    btnReplaceInfo.BackgroundImage = ValmeLio.Properties.Resources.NorviTra_Working;
                    // The task is created and then started explicitly, so it only runs once Init
                    // has succeeded.
                    task = new Task(() => readIDCard());
                    task.Start();
                }
            }
        }

        /// <summary>
        /// The `new` modifier hides Form.Hide. Calls through a Form reference still reach the base
        /// method, not this one.
        /// </summary>
        private new void Hide()
        {
            this.btnReplaceInfo.Visible = false;
            this.txtstate.Visible = false;
            this.btn_ExportOrders.Visible = false;
            this.label2.Visible = false;
            this.Cards.Visible = false;
        }




        /// <summary>
        /// This wrapper never throws. Any failure while opening or extracting, including a missing
        /// file, comes back as false.
        /// </summary>
        public static bool UPZipFile(string fileToUnZip, string zipedFolder, string password)
        {
            bool result = false;
            try
            {
                // The open handlers pass an empty string, which means the archive is read without
                // a password.
                result = UPZipFileByPassword(fileToUnZip, zipedFolder, password);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;


        }

        /// <summary>
        /// The method extracts every entry of the zip at TargetFile into fileDir and recreates
        /// subfolders. Any exception is rethrown to the caller after ret is set to false. A null or
        /// empty password means the archive is read without one.
        /// </summary>
        private static bool UPZipFileByPassword(string TargetFile, string fileDir, string password)
        {
            bool ret = true;

            try
            {
                // TargetFile is trimmed, so leading or trailing spaces in the path are ignored.
                FileStream fs = File.OpenRead(TargetFile.Trim());
                ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fs);
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                // rootDir is the folder that files are written to. It starts at fileDir and
                // carries over from one entry to the next.
                string rootDir = fileDir;
                String rootFile = " ";

                // With no password given, the stream's Password is left unset.
                if (!string.IsNullOrEmpty(password))
                    zipStream.Password = password;

                // GetNextEntry returns null after the last entry, which ends the loop.
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    // Entries whose name resolves outside the target folder, such as "..\x.prt",
                    // are skipped and never written.
                    if (!IsInsideFolder(fileDir, fileDir + "\\" + theEntry.Name))
                    {
                        continue;
                    }

                    // rootFile keeps only the first directory segment with its trailing backslash.
                    // For example, "a\b\c.prt" has directory "a\b", which gives "a\". A top-level
                    // entry gives an empty string.
                    rootFile = Path.GetDirectoryName(theEntry.Name);

                    if (rootFile.IndexOf("\\") >= 0)
                    {
                        rootFile = rootFile.Substring(0, rootFile.IndexOf("\\") + 1);
                    }
                    // For "a\b\c.prt", dir is "a\b" and fileName is "c.prt". A directory entry
                    // such as "a\" has an empty fileName and only creates folders.
                    string dir = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);

                    // The entry's directory is created under fileDir when missing. rootDir then
                    // points there, so the file lands in its own subfolder.
                    if (dir != " ")
                    {
                        if (!Directory.Exists(fileDir + "\\" + dir))
                        {
                            rootDir = fileDir + "\\" + dir;
                            Directory.CreateDirectory(rootDir);
                        }
                    }
                    else if (dir == " " && fileName != "")
                    {
                        rootDir = fileDir;
                    }
                    else if (dir != " " && fileName != "")
                    {
                        if (dir.IndexOf("\\") > 0)
                        {
                            rootDir = fileDir + "\\" + dir;
                        }
                    }

                    // This match only happens when the entry's directory is a single segment that
                    // equals rootFile. The file is then written under fileDir plus that segment.
                    if (dir == rootFile)
                    {
                        rootDir = fileDir + "\\" + rootFile;
                    }
                    if (fileName != String.Empty)
                    {
                        // The final write path is checked again because rootDir may have been
                        // rebuilt from the entry's directory part.
                        if (!IsInsideFolder(fileDir, rootDir + "\\" + fileName))
                        {
                            continue;
                        }
                        // File.Create overwrites an existing file of the same name, so a later
                        // entry with that name replaces an earlier one.
                        FileStream streamWriter = File.Create(rootDir + "\\" + fileName);
                        // The current entry is copied in 2048-byte chunks. Read returning 0 marks
                        // the end of this entry, not of the archive.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }

                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (zipStream != null)
                {
                    zipStream.Close();
                }
            }
            catch (Exception ex)
            {
                ret = false;
                throw ex;
            }
            finally
            {
                //释放资源
                GC.Collect();
                // The finally block runs on both success and failure, so these collections follow
                // every extraction attempt.
                GC.Collect(1);
            }
            // This line is reached only on success, with ret still true. Failures leave through
            // the rethrow.
            return ret;
        }

        /// <summary>
        /// The method returns true only if path resolves to baseDir itself or to a location beneath
        /// it. Both paths end with a separator, so "C:\out" does not count as a prefix of
        /// "C:\outer\x". The compare ignores case, as Windows paths do. An empty baseDir means the
        /// current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // For example, base "C:\out" and path "C:\out\..\x.prt" resolve to "C:\out\" and
            // "C:\x.prt\". The second does not start with the first, so that entry is refused.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        protected override void WndProc(ref Message m)
        {
            // The default handler runs first, so every message gets its normal result. The cases
            // below only overwrite m.Result for points near the border.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case MainForm.WM_NCHITTEST:
                    // WM_NCHITTEST packs the screen point into LParam: X in the low 16 bits, Y in
                    // the next 16. For example, LParam 0x00C80064 gives X = 100 and Y = 200. The
                    // point is then converted to client coordinates before the edge tests.
                    Point vPoint = new Point((int)m.LParam & 0xFFFF, (int)m.LParam >> 16 & 0xFFFF);
                    vPoint = PointToClient(vPoint);
                    // The form has no border, so a 5-pixel band inside each client edge acts as
                    // the resize grip. Corners are tested before plain edges, so a point within 5
                    // px of both the left and top edges resizes diagonally. A point outside the
                    // band keeps the result from base.WndProc.
                    if (vPoint.X <= 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPLEFT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)MainForm.HTBOTTOMLEFT;
                        else m.Result = (IntPtr)MainForm.HTLEFT;
                    else if (vPoint.X >= ClientSize.Width - 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPRIGHT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else m.Result = (IntPtr)MainForm.HTRIGHT;
                    else if (vPoint.Y <= 5)
                        m.Result = (IntPtr)MainForm.HTTOP;
                    else if (vPoint.Y >= ClientSize.Height - 5)
                        m.Result = (IntPtr)MainForm.HTBOTTOM;
                    break;
                case WM_NCLBUTTONDOWN:
                    // base.WndProc has already run at this point, so returning for a caption
                    // button-down ends the same way as the break.
                    if (m.WParam.ToInt32() == HTCAPTION)
                        return;
                    else
                        break;
                case WM_NCLBUTTONDBLCLK:
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This container holds the components created with it, such as imageList, the context
        /// menus and the tool strip extender. Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The panel hosts the document tabs and the tool windows. Its ActiveDocumentChanged event
        /// sets currentDrawArea.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ImageList imageList;
        private WeifenLuo.WinFormsUI.Docking.VS2003Theme vS2003Theme1;
        private WeifenLuo.WinFormsUI.Docking.VS2005Theme vS2005Theme1;
        private VS2012ToolStripExtender vS2012ToolStripExtender1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// tsStuMousePointX and tsStuMousePointY show the cursor position that DrawAreaMouseMove
        /// writes in label coordinates.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsStuMousePointY;
        private System.Windows.Forms.ToolStripStatusLabel tsStuPrint;
        /// <summary>
        /// These are the grid and ruler toggle buttons in the status strip. SetDDBtnGrid and
        /// SetDDBtnRule swap their images.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton toolStripDDBtnGrid;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDDBtnRule;
        private System.Windows.Forms.ToolStripStatusLabel tsStuMousePointX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel paneltop;
        private System.Windows.Forms.Label txtPageSetup;
        private System.Windows.Forms.Label txtSave;
        private System.Windows.Forms.Label txtNew;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Label txtPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        /// <summary>
        /// Its ZoomChanged event carries the percent in Tag, and
        /// statusStripZoomInOutBar_ZoomChanged converts it to a factor.
        /// </summary>
        private CustomControls.StatusStripZoomInOut statusStripZoomInOutBar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel menuItemLanguage;
        /// <summary>
        /// This table acts as the title bar: pressing the mouse on it starts a window drag, and it
        /// holds the minimize, maximize and close buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabdrag;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnzoomout;
        private System.Windows.Forms.Button btnzoomin;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label txtRedo;
        private System.Windows.Forms.Label txtUndo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// A non-left click on the Rectangle or Line button opens these submenus. Their items pick
        /// a tool by Tag through DrawToolTree1_Click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ShapeList;
        private System.Windows.Forms.ToolStripMenuItem rectangleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roundRectangleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diamondToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ellipseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem triangleToolStripMenuItem;
        /// <summary>
        /// These tool buttons carry tool names in their Tag values, which SetActiveTool receives
        /// when they are clicked.
        /// </summary>
        private System.Windows.Forms.Button WinText;
        private System.Windows.Forms.Button GeneralBarcode;
        private System.Windows.Forms.Button Image;
        private System.Windows.Forms.Button QRCode;
        private System.Windows.Forms.Button Rectangle;
        private System.Windows.Forms.Button Line;
        private System.Windows.Forms.ContextMenuStrip LineList;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalLineToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button but_BarButtonAlignLeft;
        private System.Windows.Forms.Button but_BarButtonSpaceDown;
        private System.Windows.Forms.Button but_BarButtonSpaceAcross;
        private System.Windows.Forms.Button but_BarButtonSameHeight;
        private System.Windows.Forms.Button but_BarButtonSameWidth;
        private System.Windows.Forms.Button but_BarButtonAlignBottom;
        private System.Windows.Forms.Button but_BarButtonAlignHCenter;
        private System.Windows.Forms.Button but_BarButtonAlignTop;
        private System.Windows.Forms.Button but_BarButtonAlignRight;
        private System.Windows.Forms.Button but_BarButtonAlignVCenter;
        private System.Windows.Forms.ContextMenuStrip BarCodeList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem eAN8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODE39ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODE93ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uPCAToolStripMenuItem;
        private System.Windows.Forms.Button but_BarButtonNew;
        private System.Windows.Forms.Button but_BarButtonOpen;
        private System.Windows.Forms.Button but_BarButtonSave;
        private System.Windows.Forms.Button but_preview;
        private System.Windows.Forms.Button but_MenuItemPageSetup;
        private System.Windows.Forms.Button but_BarButtonUndo;
        private System.Windows.Forms.Button but_BarButtonRedo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btn_ExportOrders;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Cards;
        private System.Windows.Forms.ContextMenuStrip ExportOrdersList;
        private System.Windows.Forms.ToolStripMenuItem ExportCPCL;
        private System.Windows.Forms.Button but_BarButtonVerticalCentering;
        private System.Windows.Forms.Button but_BarButtonHorizontally;
        private System.Windows.Forms.Panel DividerLine2;
        private System.Windows.Forms.Panel DividerLine1;
        /// <summary>
        /// btnReplaceInfo's Tag starts as "1" and serves as the card-reader state.
        /// btnReplaceInfo_Click checks it and changes it.
        /// </summary>
        private System.Windows.Forms.Button btnReplaceInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label txtstate;
        private System.Windows.Forms.Label Opent;

        /// <summary>
        /// The designer container's components are released before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts, sizes and positions applied through ApplyResources come from the resource
        /// file for the UI culture set in the constructor. The event wiring for the whole form is
        /// also done here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStuPrint = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStuMousePointX = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStuMousePointY = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.vS2005Theme1 = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            this.vS2003Theme1 = new WeifenLuo.WinFormsUI.Docking.VS2003Theme();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.paneltop = new System.Windows.Forms.Panel();
            this.Opent = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnReplaceInfo = new System.Windows.Forms.Button();
            this.txtstate = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ExportOrders = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.DividerLine2 = new System.Windows.Forms.Panel();
            this.DividerLine1 = new System.Windows.Forms.Panel();
            this.but_BarButtonRedo = new System.Windows.Forms.Button();
            this.but_BarButtonUndo = new System.Windows.Forms.Button();
            this.but_MenuItemPageSetup = new System.Windows.Forms.Button();
            this.but_preview = new System.Windows.Forms.Button();
            this.but_BarButtonSave = new System.Windows.Forms.Button();
            this.but_BarButtonOpen = new System.Windows.Forms.Button();
            this.but_BarButtonNew = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtRedo = new System.Windows.Forms.Label();
            this.txtUndo = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.menuItemLanguage = new System.Windows.Forms.Panel();
            this.txtPrint = new System.Windows.Forms.Label();
            this.txtPageSetup = new System.Windows.Forms.Label();
            this.txtSave = new System.Windows.Forms.Label();
            this.txtNew = new System.Windows.Forms.Label();
            this.tabdrag = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnzoomout = new System.Windows.Forms.Button();
            this.btnzoomin = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.Rectangle = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.Line = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.Image = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.GeneralBarcode = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.QRCode = new System.Windows.Forms.Button();
            this.WinText = new System.Windows.Forms.Button();
            this.Cards = new System.Windows.Forms.Button();
            this.panel_top = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.but_BarButtonVerticalCentering = new System.Windows.Forms.Button();
            this.but_BarButtonHorizontally = new System.Windows.Forms.Button();
            this.but_BarButtonSpaceDown = new System.Windows.Forms.Button();
            this.but_BarButtonSpaceAcross = new System.Windows.Forms.Button();
            this.but_BarButtonSameHeight = new System.Windows.Forms.Button();
            this.but_BarButtonSameWidth = new System.Windows.Forms.Button();
            this.but_BarButtonAlignBottom = new System.Windows.Forms.Button();
            this.but_BarButtonAlignHCenter = new System.Windows.Forms.Button();
            this.but_BarButtonAlignTop = new System.Windows.Forms.Button();
            this.but_BarButtonAlignRight = new System.Windows.Forms.Button();
            this.but_BarButtonAlignVCenter = new System.Windows.Forms.Button();
            this.but_BarButtonAlignLeft = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.toolStripDDBtnRule = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDDBtnGrid = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusStripZoomInOutBar = new CustomControls.StatusStripZoomInOut();
            this.ShapeList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rectangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roundRectangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diamondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ellipseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LineList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BarCodeList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.eAN8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODE39ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODE93ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uPCAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportOrdersList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ExportCPCL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.vS2012ToolStripExtender1 = new VS2012ToolStripExtender(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.paneltop.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabdrag.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.ShapeList.SuspendLayout();
            this.LineList.SuspendLayout();
            this.BarCodeList.SuspendLayout();
            this.ExportOrdersList.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // tsStuPrint
            // 
            resources.ApplyResources(this.tsStuPrint, "tsStuPrint");
            this.tsStuPrint.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsStuPrint.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsStuPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsStuPrint.Name = "tsStuPrint";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Spring = true;
            // 
            // tsStuMousePointX
            // 
            resources.ApplyResources(this.tsStuMousePointX, "tsStuMousePointX");
            this.tsStuMousePointX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsStuMousePointX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsStuMousePointX.Name = "tsStuMousePointX";
            // 
            // tsStuMousePointY
            // 
            resources.ApplyResources(this.tsStuMousePointY, "tsStuMousePointY");
            this.tsStuMousePointY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsStuMousePointY.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsStuMousePointY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsStuMousePointY.Name = "tsStuMousePointY";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "New.ico");
            this.imageList.Images.SetKeyName(1, "OpenFolder.ICO");
            this.imageList.Images.SetKeyName(2, "msenv22.ico");
            this.imageList.Images.SetKeyName(3, "PropertyWindow.ico");
            this.imageList.Images.SetKeyName(4, "ToolboxWindow.ico");
            this.imageList.Images.SetKeyName(5, "OutputWindow.ico");
            this.imageList.Images.SetKeyName(6, "TaskListWindow.ico");
            this.imageList.Images.SetKeyName(7, "XmlFile.ico");
            this.imageList.Images.SetKeyName(8, "CSFile.ico");
            // 
            // dockPanel
            // 
            this.dockPanel.AllowEndUserDocking = false;
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.DockBottomPortion = 150D;
            this.dockPanel.DockLeftPortion = 200D;
            this.dockPanel.DockRightPortion = 250D;
            this.dockPanel.DockTopPortion = 150D;
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RightToLeftLayout = true;
            this.dockPanel.ShowDocumentIcon = true;
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dockPanelGradient2.StartColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            tabGradient6.TextColor = System.Drawing.Color.Black;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = this.vS2005Theme1;
            this.dockPanel.ActiveDocumentChanged += new System.EventHandler(this.dockPanel_ActiveDocumentChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(244, 248, 249);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.paneltop, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabdrag, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Tag = "panel";
            // 
            // paneltop
            // 
            this.paneltop.BackColor = System.Drawing.Color.White;
            this.paneltop.Controls.Add(this.Opent);
            this.paneltop.Controls.Add(this.tableLayoutPanel9);
            this.paneltop.Controls.Add(this.DividerLine2);
            this.paneltop.Controls.Add(this.DividerLine1);
            this.paneltop.Controls.Add(this.but_BarButtonRedo);
            this.paneltop.Controls.Add(this.but_BarButtonUndo);
            this.paneltop.Controls.Add(this.but_MenuItemPageSetup);
            this.paneltop.Controls.Add(this.but_preview);
            this.paneltop.Controls.Add(this.but_BarButtonSave);
            this.paneltop.Controls.Add(this.but_BarButtonOpen);
            this.paneltop.Controls.Add(this.but_BarButtonNew);
            this.paneltop.Controls.Add(this.panel1);
            this.paneltop.Controls.Add(this.panel2);
            this.paneltop.Controls.Add(this.txtRedo);
            this.paneltop.Controls.Add(this.txtUndo);
            this.paneltop.Controls.Add(this.label10);
            this.paneltop.Controls.Add(this.menuItemLanguage);
            this.paneltop.Controls.Add(this.txtPrint);
            this.paneltop.Controls.Add(this.txtPageSetup);
            this.paneltop.Controls.Add(this.txtSave);
            this.paneltop.Controls.Add(this.txtNew);
            resources.ApplyResources(this.paneltop, "paneltop");
            this.paneltop.Name = "paneltop";
            this.paneltop.Tag = "panel";
            // 
            // Opent
            // 
            resources.ApplyResources(this.Opent, "Opent");
            this.Opent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Opent.Name = "Opent";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnReplaceInfo);
            this.panel5.Controls.Add(this.txtstate);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnReplaceInfo
            // 
            this.btnReplaceInfo.BackColor = System.Drawing.Color.White;
            this.btnReplaceInfo.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Start_ToWork;
            resources.ApplyResources(this.btnReplaceInfo, "btnReplaceInfo");
            this.btnReplaceInfo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReplaceInfo.ForeColor = System.Drawing.Color.Black;
            this.btnReplaceInfo.Name = "btnReplaceInfo";
            this.btnReplaceInfo.Tag = "1";
            this.btnReplaceInfo.UseVisualStyleBackColor = false;
            this.btnReplaceInfo.Click += new System.EventHandler(this.btnReplaceInfo_Click);
            // 
            // txtstate
            // 
            resources.ApplyResources(this.txtstate, "txtstate");
            this.txtstate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtstate.Name = "txtstate";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ExportOrders);
            this.panel4.Controls.Add(this.label2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btn_ExportOrders
            // 
            this.btn_ExportOrders.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_ExportOrders_n;
            resources.ApplyResources(this.btn_ExportOrders, "btn_ExportOrders");
            this.btn_ExportOrders.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_ExportOrders.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ExportOrders.Name = "btn_ExportOrders";
            this.btn_ExportOrders.Tag = "ExportOrders";
            this.btn_ExportOrders.UseVisualStyleBackColor = true;
            this.btn_ExportOrders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ExportOrders_MouseDown);
            this.btn_ExportOrders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Name = "label2";
            // 
            // DividerLine2
            // 
            this.DividerLine2.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_DividerLine;
            resources.ApplyResources(this.DividerLine2, "DividerLine2");
            this.DividerLine2.Name = "DividerLine2";
            // 
            // DividerLine1
            // 
            this.DividerLine1.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_DividerLine;
            resources.ApplyResources(this.DividerLine1, "DividerLine1");
            this.DividerLine1.Name = "DividerLine1";
            // 
            // but_BarButtonRedo
            // 
            this.but_BarButtonRedo.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Redo_n;
            resources.ApplyResources(this.but_BarButtonRedo, "but_BarButtonRedo");
            this.but_BarButtonRedo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonRedo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_BarButtonRedo.Name = "but_BarButtonRedo";
            this.but_BarButtonRedo.Tag = "WinText";
            this.but_BarButtonRedo.UseVisualStyleBackColor = true;
            this.but_BarButtonRedo.Click += new System.EventHandler(this.but_BarButtonRedo_Click);
            this.but_BarButtonRedo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonRedo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonUndo
            // 
            this.but_BarButtonUndo.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Undo_n;
            resources.ApplyResources(this.but_BarButtonUndo, "but_BarButtonUndo");
            this.but_BarButtonUndo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonUndo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_BarButtonUndo.Name = "but_BarButtonUndo";
            this.but_BarButtonUndo.Tag = "WinText";
            this.but_BarButtonUndo.UseVisualStyleBackColor = true;
            this.but_BarButtonUndo.Click += new System.EventHandler(this.but_BarButtonUndo_Click);
            this.but_BarButtonUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonUndo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_MenuItemPageSetup
            // 
            this.but_MenuItemPageSetup.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_PageSetup_n;
            resources.ApplyResources(this.but_MenuItemPageSetup, "but_MenuItemPageSetup");
            this.but_MenuItemPageSetup.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_MenuItemPageSetup.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_MenuItemPageSetup.Name = "but_MenuItemPageSetup";
            this.but_MenuItemPageSetup.Tag = "WinText";
            this.but_MenuItemPageSetup.UseVisualStyleBackColor = true;
            this.but_MenuItemPageSetup.Click += new System.EventHandler(this.but_MenuItemPageSetup_Click);
            this.but_MenuItemPageSetup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_MenuItemPageSetup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_preview
            // 
            this.but_preview.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Print_n;
            resources.ApplyResources(this.but_preview, "but_preview");
            this.but_preview.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_preview.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_preview.Name = "but_preview";
            this.but_preview.Tag = "WinText";
            this.but_preview.UseVisualStyleBackColor = true;
            this.but_preview.Click += new System.EventHandler(this.FileMenuItem_PrintView_Click);
            this.but_preview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_preview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonSave
            // 
            this.but_BarButtonSave.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Save_n;
            resources.ApplyResources(this.but_BarButtonSave, "but_BarButtonSave");
            this.but_BarButtonSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_BarButtonSave.Name = "but_BarButtonSave";
            this.but_BarButtonSave.Tag = "WinText";
            this.but_BarButtonSave.UseVisualStyleBackColor = true;
            this.but_BarButtonSave.Click += new System.EventHandler(this.but_BarButtonSave_Click);
            this.but_BarButtonSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonOpen
            // 
            this.but_BarButtonOpen.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Open_n;
            resources.ApplyResources(this.but_BarButtonOpen, "but_BarButtonOpen");
            this.but_BarButtonOpen.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonOpen.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_BarButtonOpen.Name = "but_BarButtonOpen";
            this.but_BarButtonOpen.Tag = "WinText";
            this.but_BarButtonOpen.UseVisualStyleBackColor = true;
            this.but_BarButtonOpen.Click += new System.EventHandler(this.but_BarButtonOpen_Click);
            this.but_BarButtonOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonNew
            // 
            this.but_BarButtonNew.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_New_n;
            resources.ApplyResources(this.but_BarButtonNew, "but_BarButtonNew");
            this.but_BarButtonNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonNew.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.but_BarButtonNew.Name = "but_BarButtonNew";
            this.but_BarButtonNew.Tag = "WinText";
            this.but_BarButtonNew.UseVisualStyleBackColor = true;
            this.but_BarButtonNew.Click += new System.EventHandler(this.but_BarButtonNew_Click);
            this.but_BarButtonNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(238, 240, 241);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(238, 240, 241);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txtRedo
            // 
            resources.ApplyResources(this.txtRedo, "txtRedo");
            this.txtRedo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRedo.Name = "txtRedo";
            // 
            // txtUndo
            // 
            resources.ApplyResources(this.txtUndo, "txtUndo");
            this.txtUndo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUndo.Name = "txtUndo";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // menuItemLanguage
            // 
            this.menuItemLanguage.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Language_n;
            resources.ApplyResources(this.menuItemLanguage, "menuItemLanguage");
            this.menuItemLanguage.Name = "menuItemLanguage";
            this.menuItemLanguage.Click += new System.EventHandler(this.menuItemLanguage_Click);
            this.menuItemLanguage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.menuItemLanguage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // txtPrint
            // 
            resources.ApplyResources(this.txtPrint, "txtPrint");
            this.txtPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPrint.Name = "txtPrint";
            // 
            // txtPageSetup
            // 
            resources.ApplyResources(this.txtPageSetup, "txtPageSetup");
            this.txtPageSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPageSetup.Name = "txtPageSetup";
            // 
            // txtSave
            // 
            resources.ApplyResources(this.txtSave, "txtSave");
            this.txtSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSave.Name = "txtSave";
            // 
            // txtNew
            // 
            resources.ApplyResources(this.txtNew, "txtNew");
            this.txtNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtNew.Name = "txtNew";
            // 
            // tabdrag
            // 
            this.tabdrag.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabdrag, "tabdrag");
            this.tabdrag.Controls.Add(this.label1, 0, 0);
            this.tabdrag.Controls.Add(this.btnzoomout, 4, 0);
            this.tabdrag.Controls.Add(this.btnzoomin, 5, 0);
            this.tabdrag.Controls.Add(this.btnclose, 6, 0);
            this.tabdrag.Name = "tabdrag";
            this.tabdrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabdrag_MouseDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label1.Name = "label1";
            // 
            // btnzoomout
            // 
            this.btnzoomout.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_minimize_n;
            resources.ApplyResources(this.btnzoomout, "btnzoomout");
            this.btnzoomout.FlatAppearance.BorderSize = 0;
            this.btnzoomout.Name = "btnzoomout";
            this.btnzoomout.UseVisualStyleBackColor = true;
            this.btnzoomout.Click += new System.EventHandler(this.btnzoomout_Click);
            // 
            // btnzoomin
            // 
            this.btnzoomin.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Maximize_n;
            resources.ApplyResources(this.btnzoomin, "btnzoomin");
            this.btnzoomin.FlatAppearance.BorderSize = 0;
            this.btnzoomin.Name = "btnzoomin";
            this.btnzoomin.UseVisualStyleBackColor = true;
            this.btnzoomin.Click += new System.EventHandler(this.btnzoomin_Click);
            // 
            // btnclose
            // 
            this.btnclose.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Close_n;
            resources.ApplyResources(this.btnclose, "btnclose");
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.Name = "btnclose";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // panel_left
            // 
            resources.ApplyResources(this.panel_left, "panel_left");
            this.panel_left.BackColor = System.Drawing.Color.White;
            this.panel_left.Controls.Add(this.panel3);
            this.panel_left.Controls.Add(this.tableLayoutPanel2);
            this.panel_left.Name = "panel_left";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(238, 240, 241);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.WinText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Cards, 0, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.Rectangle, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // Rectangle
            // 
            this.Rectangle.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Rectangle_n;
            resources.ApplyResources(this.Rectangle, "Rectangle");
            this.Rectangle.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Rectangle.Name = "Rectangle";
            this.Rectangle.Tag = "Rectangle";
            this.Rectangle.UseVisualStyleBackColor = true;
            this.Rectangle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Rectangle_MouseDown);
            this.Rectangle.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.Rectangle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.Line, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // Line
            // 
            this.Line.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Line_n;
            resources.ApplyResources(this.Line, "Line");
            this.Line.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Line.Name = "Line";
            this.Line.Tag = "Line";
            this.Line.UseVisualStyleBackColor = true;
            this.Line.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Line_MouseDown);
            this.Line.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.Line.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.Image, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // Image
            // 
            this.Image.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Image_n;
            resources.ApplyResources(this.Image, "Image");
            this.Image.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Image.Name = "Image";
            this.Image.Tag = "Image";
            this.Image.UseVisualStyleBackColor = true;
            this.Image.Click += new System.EventHandler(this.DrawToolTree_Click);
            this.Image.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.Image.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.Image.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.GeneralBarcode, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // GeneralBarcode
            // 
            this.GeneralBarcode.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            resources.ApplyResources(this.GeneralBarcode, "GeneralBarcode");
            this.GeneralBarcode.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.GeneralBarcode.Name = "GeneralBarcode";
            this.GeneralBarcode.Tag = "Barcode";
            this.GeneralBarcode.UseVisualStyleBackColor = true;
            this.GeneralBarcode.Click += new System.EventHandler(this.DrawToolTree_Click);
            this.GeneralBarcode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.GeneralBarcode.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.GeneralBarcode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.QRCode, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // QRCode
            // 
            this.QRCode.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_QRCode_n;
            resources.ApplyResources(this.QRCode, "QRCode");
            this.QRCode.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.QRCode.Name = "QRCode";
            this.QRCode.Tag = "QRCode";
            this.QRCode.UseVisualStyleBackColor = true;
            this.QRCode.Click += new System.EventHandler(this.DrawToolTree_Click);
            this.QRCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.QRCode.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.QRCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // WinText
            // 
            this.WinText.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_WinText_n;
            resources.ApplyResources(this.WinText, "WinText");
            this.WinText.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.WinText.FlatAppearance.BorderSize = 0;
            this.WinText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.WinText.Name = "WinText";
            this.WinText.Tag = "WinText";
            this.WinText.UseVisualStyleBackColor = true;
            this.WinText.Click += new System.EventHandler(this.DrawToolTree_Click);
            this.WinText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.WinText.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.WinText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // Cards
            // 
            this.Cards.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_Cards_n;
            resources.ApplyResources(this.Cards, "Cards");
            this.Cards.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cards.Name = "Cards";
            this.Cards.Tag = "Image";
            this.Cards.UseVisualStyleBackColor = true;
            this.Cards.Click += new System.EventHandler(this.Cards_Click);
            this.Cards.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.Cards.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.Cards.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // panel_top
            // 
            resources.ApplyResources(this.panel_top, "panel_top");
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.tableLayoutPanel8);
            this.panel_top.Name = "panel_top";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonVerticalCentering, 11, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonHorizontally, 10, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonSpaceDown, 9, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonSpaceAcross, 8, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonSameHeight, 7, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonSameWidth, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignBottom, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignHCenter, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignTop, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignRight, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignVCenter, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.but_BarButtonAlignLeft, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // but_BarButtonVerticalCentering
            // 
            this.but_BarButtonVerticalCentering.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SpaceDown_n;
            resources.ApplyResources(this.but_BarButtonVerticalCentering, "but_BarButtonVerticalCentering");
            this.but_BarButtonVerticalCentering.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonVerticalCentering.Name = "but_BarButtonVerticalCentering";
            this.but_BarButtonVerticalCentering.Tag = "Rectangle";
            this.but_BarButtonVerticalCentering.UseVisualStyleBackColor = true;
            this.but_BarButtonVerticalCentering.Click += new System.EventHandler(this.but_BarButtonVerticalCenter_Click);
            this.but_BarButtonVerticalCentering.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonVerticalCentering.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonVerticalCentering.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonHorizontally
            // 
            this.but_BarButtonHorizontally.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SpaceAcross_n;
            resources.ApplyResources(this.but_BarButtonHorizontally, "but_BarButtonHorizontally");
            this.but_BarButtonHorizontally.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonHorizontally.Name = "but_BarButtonHorizontally";
            this.but_BarButtonHorizontally.Tag = "Rectangle";
            this.but_BarButtonHorizontally.UseVisualStyleBackColor = true;
            this.but_BarButtonHorizontally.Click += new System.EventHandler(this.but_BarButtonHorizontally_Click);
            this.but_BarButtonHorizontally.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonHorizontally.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonHorizontally.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonSpaceDown
            // 
            this.but_BarButtonSpaceDown.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SpaceDown_n1;
            resources.ApplyResources(this.but_BarButtonSpaceDown, "but_BarButtonSpaceDown");
            this.but_BarButtonSpaceDown.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonSpaceDown.Name = "but_BarButtonSpaceDown";
            this.but_BarButtonSpaceDown.Tag = "Rectangle";
            this.but_BarButtonSpaceDown.UseVisualStyleBackColor = true;
            this.but_BarButtonSpaceDown.Click += new System.EventHandler(this.but_BarButtonSpaceDown_Click);
            this.but_BarButtonSpaceDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonSpaceDown.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonSpaceDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonSpaceAcross
            // 
            this.but_BarButtonSpaceAcross.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SpaceAcross_n1;
            resources.ApplyResources(this.but_BarButtonSpaceAcross, "but_BarButtonSpaceAcross");
            this.but_BarButtonSpaceAcross.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonSpaceAcross.Name = "but_BarButtonSpaceAcross";
            this.but_BarButtonSpaceAcross.Tag = "Rectangle";
            this.but_BarButtonSpaceAcross.UseVisualStyleBackColor = true;
            this.but_BarButtonSpaceAcross.Click += new System.EventHandler(this.but_BarButtonSpaceAcross_Click);
            this.but_BarButtonSpaceAcross.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonSpaceAcross.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonSpaceAcross.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonSameHeight
            // 
            this.but_BarButtonSameHeight.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SameHeight_n;
            resources.ApplyResources(this.but_BarButtonSameHeight, "but_BarButtonSameHeight");
            this.but_BarButtonSameHeight.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonSameHeight.Name = "but_BarButtonSameHeight";
            this.but_BarButtonSameHeight.Tag = "Rectangle";
            this.but_BarButtonSameHeight.UseVisualStyleBackColor = true;
            this.but_BarButtonSameHeight.Click += new System.EventHandler(this.but_BarButtonSameHeight_Click);
            this.but_BarButtonSameHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonSameHeight.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonSameHeight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonSameWidth
            // 
            this.but_BarButtonSameWidth.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_SameWidth_n;
            resources.ApplyResources(this.but_BarButtonSameWidth, "but_BarButtonSameWidth");
            this.but_BarButtonSameWidth.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonSameWidth.Name = "but_BarButtonSameWidth";
            this.but_BarButtonSameWidth.Tag = "Rectangle";
            this.but_BarButtonSameWidth.UseVisualStyleBackColor = true;
            this.but_BarButtonSameWidth.Click += new System.EventHandler(this.but_BarButtonSameWidth_Click);
            this.but_BarButtonSameWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonSameWidth.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonSameWidth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignBottom
            // 
            this.but_BarButtonAlignBottom.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignBottom_n;
            resources.ApplyResources(this.but_BarButtonAlignBottom, "but_BarButtonAlignBottom");
            this.but_BarButtonAlignBottom.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignBottom.Name = "but_BarButtonAlignBottom";
            this.but_BarButtonAlignBottom.Tag = "Rectangle";
            this.but_BarButtonAlignBottom.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignBottom.Click += new System.EventHandler(this.but_BarButtonAlignBottom_Click);
            this.but_BarButtonAlignBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignBottom.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignHCenter
            // 
            this.but_BarButtonAlignHCenter.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignHCenter_n;
            resources.ApplyResources(this.but_BarButtonAlignHCenter, "but_BarButtonAlignHCenter");
            this.but_BarButtonAlignHCenter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignHCenter.Name = "but_BarButtonAlignHCenter";
            this.but_BarButtonAlignHCenter.Tag = "Rectangle";
            this.but_BarButtonAlignHCenter.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignHCenter.Click += new System.EventHandler(this.but_BarButtonAlignHCenter_Click);
            this.but_BarButtonAlignHCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignHCenter.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignHCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignTop
            // 
            this.but_BarButtonAlignTop.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignTop_n;
            resources.ApplyResources(this.but_BarButtonAlignTop, "but_BarButtonAlignTop");
            this.but_BarButtonAlignTop.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignTop.Name = "but_BarButtonAlignTop";
            this.but_BarButtonAlignTop.Tag = "Rectangle";
            this.but_BarButtonAlignTop.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignTop.Click += new System.EventHandler(this.but_BarButtonAlignTop_Click);
            this.but_BarButtonAlignTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignTop.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignRight
            // 
            this.but_BarButtonAlignRight.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignRight_n;
            resources.ApplyResources(this.but_BarButtonAlignRight, "but_BarButtonAlignRight");
            this.but_BarButtonAlignRight.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignRight.Name = "but_BarButtonAlignRight";
            this.but_BarButtonAlignRight.Tag = "Rectangle";
            this.but_BarButtonAlignRight.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignRight.Click += new System.EventHandler(this.but_BarButtonAlignRight_Click);
            this.but_BarButtonAlignRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignRight.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignVCenter
            // 
            this.but_BarButtonAlignVCenter.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignVCenter_n;
            resources.ApplyResources(this.but_BarButtonAlignVCenter, "but_BarButtonAlignVCenter");
            this.but_BarButtonAlignVCenter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignVCenter.Name = "but_BarButtonAlignVCenter";
            this.but_BarButtonAlignVCenter.Tag = "Rectangle";
            this.but_BarButtonAlignVCenter.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignVCenter.Click += new System.EventHandler(this.but_BarButtonAlignVCenter_Click);
            this.but_BarButtonAlignVCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignVCenter.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignVCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // but_BarButtonAlignLeft
            // 
            this.but_BarButtonAlignLeft.BackgroundImage = global::ValmeLio.Properties.Resources.NorviTra_AlignLeft_n;
            resources.ApplyResources(this.but_BarButtonAlignLeft, "but_BarButtonAlignLeft");
            this.but_BarButtonAlignLeft.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_BarButtonAlignLeft.Name = "but_BarButtonAlignLeft";
            this.but_BarButtonAlignLeft.Tag = "Rectangle";
            this.but_BarButtonAlignLeft.UseVisualStyleBackColor = true;
            this.but_BarButtonAlignLeft.Click += new System.EventHandler(this.but_BarButtonAlignLeft_Click);
            this.but_BarButtonAlignLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.but_BarButtonAlignLeft.MouseHover += new System.EventHandler(this.Prompt_MouseHover);
            this.but_BarButtonAlignLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            resources.ApplyResources(this.toolStripStatusLabel8, "toolStripStatusLabel8");
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.BackColor = System.Drawing.Color.FromArgb(244, 248, 249);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsStuPrint,
            this.toolStripStatusLabel2,
            this.toolStripDDBtnRule,
            this.toolStripDDBtnGrid,
            this.tsStuMousePointX,
            this.tsStuMousePointY,
            this.statusStripZoomInOutBar});
            this.statusBar.Name = "statusBar";
            this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusBar.Tag = "Status";
            // 
            // toolStripDDBtnRule
            // 
            this.toolStripDDBtnRule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripDDBtnRule, "toolStripDDBtnRule");
            this.toolStripDDBtnRule.Name = "toolStripDDBtnRule";
            this.toolStripDDBtnRule.ShowDropDownArrow = false;
            this.toolStripDDBtnRule.Click += new System.EventHandler(this.toolStripDDBtnRule_Click);
            // 
            // toolStripDDBtnGrid
            // 
            this.toolStripDDBtnGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripDDBtnGrid, "toolStripDDBtnGrid");
            this.toolStripDDBtnGrid.Name = "toolStripDDBtnGrid";
            this.toolStripDDBtnGrid.ShowDropDownArrow = false;
            this.toolStripDDBtnGrid.Click += new System.EventHandler(this.toolStripDDBtnGrid_Click);
            // 
            // statusStripZoomInOutBar
            // 
            resources.ApplyResources(this.statusStripZoomInOutBar, "statusStripZoomInOutBar");
            this.statusStripZoomInOutBar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.statusStripZoomInOutBar.Name = "statusStripZoomInOutBar";
            this.statusStripZoomInOutBar.ZoomChanged += new CustomControls.ZoomInOutBar.ZoomValueChangedEventHandler(this.statusStripZoomInOutBar_ZoomChanged);
            // 
            // ShapeList
            // 
            this.ShapeList.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ShapeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rectangleToolStripMenuItem,
            this.roundRectangleToolStripMenuItem,
            this.diamondToolStripMenuItem,
            this.ellipseToolStripMenuItem,
            this.triangleToolStripMenuItem});
            this.ShapeList.Name = "ShapeList";
            resources.ApplyResources(this.ShapeList, "ShapeList");
            this.ShapeList.Tag = "";
            // 
            // rectangleToolStripMenuItem
            // 
            this.rectangleToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_Rectangle;
            this.rectangleToolStripMenuItem.Name = "rectangleToolStripMenuItem";
            resources.ApplyResources(this.rectangleToolStripMenuItem, "rectangleToolStripMenuItem");
            this.rectangleToolStripMenuItem.Tag = "Rectangle";
            this.rectangleToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // roundRectangleToolStripMenuItem
            // 
            this.roundRectangleToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_RoundRectangle_n;
            this.roundRectangleToolStripMenuItem.Name = "roundRectangleToolStripMenuItem";
            resources.ApplyResources(this.roundRectangleToolStripMenuItem, "roundRectangleToolStripMenuItem");
            this.roundRectangleToolStripMenuItem.Tag = "RoundRectangle";
            this.roundRectangleToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // diamondToolStripMenuItem
            // 
            this.diamondToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_Rhombus_n;
            this.diamondToolStripMenuItem.Name = "diamondToolStripMenuItem";
            resources.ApplyResources(this.diamondToolStripMenuItem, "diamondToolStripMenuItem");
            this.diamondToolStripMenuItem.Tag = "Diamond";
            this.diamondToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // ellipseToolStripMenuItem
            // 
            this.ellipseToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_Ellipse_n;
            this.ellipseToolStripMenuItem.Name = "ellipseToolStripMenuItem";
            resources.ApplyResources(this.ellipseToolStripMenuItem, "ellipseToolStripMenuItem");
            this.ellipseToolStripMenuItem.Tag = "Ellipse";
            this.ellipseToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // triangleToolStripMenuItem
            // 
            this.triangleToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_Triangle_n;
            this.triangleToolStripMenuItem.Name = "triangleToolStripMenuItem";
            resources.ApplyResources(this.triangleToolStripMenuItem, "triangleToolStripMenuItem");
            this.triangleToolStripMenuItem.Tag = "Triangle";
            this.triangleToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // LineList
            // 
            this.LineList.BackColor = System.Drawing.Color.White;
            this.LineList.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.LineList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lineToolStripMenuItem,
            this.lineVerticalToolStripMenuItem,
            this.horizontalLineToolStripMenuItem});
            this.LineList.Name = "LineList";
            resources.ApplyResources(this.LineList, "LineList");
            // 
            // lineToolStripMenuItem
            // 
            resources.ApplyResources(this.lineToolStripMenuItem, "lineToolStripMenuItem");
            this.lineToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_Line;
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Tag = "Line";
            this.lineToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // lineVerticalToolStripMenuItem
            // 
            resources.ApplyResources(this.lineVerticalToolStripMenuItem, "lineVerticalToolStripMenuItem");
            this.lineVerticalToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_LineVertical_n;
            this.lineVerticalToolStripMenuItem.Name = "lineVerticalToolStripMenuItem";
            this.lineVerticalToolStripMenuItem.Tag = "LineVertical";
            this.lineVerticalToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // horizontalLineToolStripMenuItem
            // 
            this.horizontalLineToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_horizontalLine;
            this.horizontalLineToolStripMenuItem.Name = "horizontalLineToolStripMenuItem";
            resources.ApplyResources(this.horizontalLineToolStripMenuItem, "horizontalLineToolStripMenuItem");
            this.horizontalLineToolStripMenuItem.Tag = "LineHorizontal ";
            this.horizontalLineToolStripMenuItem.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // BarCodeList
            // 
            this.BarCodeList.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.BarCodeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.eAN8ToolStripMenuItem,
            this.cODE39ToolStripMenuItem,
            this.cODE93ToolStripMenuItem,
            this.uPCAToolStripMenuItem});
            this.BarCodeList.Name = "ShapeList";
            resources.ApplyResources(this.BarCodeList, "BarCodeList");
            this.BarCodeList.Tag = "";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Tag = "CODE128";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.DrawToolTree1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Tag = "CODE128A";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Tag = "CODE128B";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Tag = "CODE128C";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Tag = "EAN13";
            // 
            // eAN8ToolStripMenuItem
            // 
            this.eAN8ToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.eAN8ToolStripMenuItem.Name = "eAN8ToolStripMenuItem";
            resources.ApplyResources(this.eAN8ToolStripMenuItem, "eAN8ToolStripMenuItem");
            this.eAN8ToolStripMenuItem.Tag = "EAN8";
            // 
            // cODE39ToolStripMenuItem
            // 
            this.cODE39ToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.cODE39ToolStripMenuItem.Name = "cODE39ToolStripMenuItem";
            resources.ApplyResources(this.cODE39ToolStripMenuItem, "cODE39ToolStripMenuItem");
            this.cODE39ToolStripMenuItem.Tag = "CODE39";
            // 
            // cODE93ToolStripMenuItem
            // 
            this.cODE93ToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.cODE93ToolStripMenuItem.Name = "cODE93ToolStripMenuItem";
            resources.ApplyResources(this.cODE93ToolStripMenuItem, "cODE93ToolStripMenuItem");
            this.cODE93ToolStripMenuItem.Tag = "CODE93";
            // 
            // uPCAToolStripMenuItem
            // 
            this.uPCAToolStripMenuItem.Image = global::ValmeLio.Properties.Resources.NorviTra_BarCode_n;
            this.uPCAToolStripMenuItem.Name = "uPCAToolStripMenuItem";
            resources.ApplyResources(this.uPCAToolStripMenuItem, "uPCAToolStripMenuItem");
            this.uPCAToolStripMenuItem.Tag = "UPCA";
            // 
            // ExportOrdersList
            // 
            this.ExportOrdersList.BackColor = System.Drawing.Color.White;
            this.ExportOrdersList.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ExportOrdersList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportCPCL});
            this.ExportOrdersList.Name = "LineList";
            resources.ApplyResources(this.ExportOrdersList, "ExportOrdersList");
            // 
            // ExportCPCL
            // 
            resources.ApplyResources(this.ExportCPCL, "ExportCPCL");
            this.ExportCPCL.Image = global::ValmeLio.Properties.Resources.NorviTra_ExportOrders_n;
            this.ExportCPCL.Name = "ExportCPCL";
            this.ExportCPCL.Tag = "Line";
            this.ExportCPCL.Click += new System.EventHandler(this.ExportCPCL_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.ShowDropDownArrow = false;
            // 
            // vS2012ToolStripExtender1
            // 
            this.vS2012ToolStripExtender1.DefaultRenderer = null;
            this.vS2012ToolStripExtender1.VS2012Renderer = null;
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(244, 248, 249);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.paneltop.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabdrag.ResumeLayout(false);
            this.tabdrag.PerformLayout();
            this.panel_left.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ShapeList.ResumeLayout(false);
            this.LineList.ResumeLayout(false);
            this.BarCodeList.ResumeLayout(false);
            this.ExportOrdersList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


    }

}
