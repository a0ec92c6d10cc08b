/*
 * Shows a two-pane navigator, with a tree of categories and items on the left and a flow panel of
 * image tiles for the selected item on the right. Selecting an item clears the panel and retitles
 * it, then a one-shot timer POSTs the item's id to its address. The JSON list goes to CustonCtl on
 * a pool thread, which builds one PictureBox per entry and fills it from a disk cache or a
 * download. ReturnCustonCtl then adds the tiles on the UI thread. The isloading flag spans that
 * work, and tree clicks are ignored while it is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CustomControls.CloudControls.Helper;
using CustomControls.Properties;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Remoting.Messaging;

namespace CustomControls.CloudControls
{
    public partial class OptionNavigation : UserControl
    {
        /// <summary>
        /// Must be set before the control loads, because Init reads it only in the Load handler;
        /// later changes do not reach the tree.
        /// </summary>
        public List<OptionNavigationItem> items { get; set; }

        private Color btnUnSelectBackColor = Color.Gainsboro;

        /// <summary>
        /// Tile highlight used on hover and on a left-button press; MouseLeave restores
        /// btnUnSelectBackColor.
        /// </summary>
        private Color btnSelectBackColor = Color.FromArgb(181, 215, 243);

        /// <summary>
        /// BaseDirectory normally ends with a separator, which the cache-path format strings depend
        /// on since they append to it directly.
        /// </summary>
        readonly string basePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Last node clicked in the tree, written on the UI thread and read in ReturnCustonCtl to
        /// re-check it once its tiles arrive; the first load from ClickFirstTreeNode leaves it
        /// unset.
        /// </summary>
        private volatile TreeNode curSelectNode;//当前

        /// <summary>
        /// True from the start of CustonCtl until ReturnCustonCtl clears it; it is written on a
        /// pool thread and read on the UI thread by stv_SelectClick, hence volatile.
        /// </summary>
        private volatile bool isloading;

        public OptionNavigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Category nodes carry the item's string Tag, while child nodes carry the
        /// OptionNavigationItem itself, which is what TreeViewClick needs to load tiles.
        /// </summary>
        private void Init()
        {
            if (items == null || items != null && items.Count <= 0) return;
            foreach (OptionNavigationItem item in items)
            {
                TreeNode categoryNode = new TreeNode(item.Name);
                categoryNode.Tag = item.Tag;
                // A category with null ChildItem is skipped here, before it is added, so it does
                // not appear in the tree.
                if (item.ChildItem == null) continue;
                foreach (OptionNavigationItem child in item.ChildItem)
                {
                    TreeNode childNode = new TreeNode(child.Name);
                    childNode.Tag = child;
                    categoryNode.Nodes.Add(childNode);
                }
                stv.Nodes.Add(categoryNode);
            }
            ClickFirstTreeNode();
        }

        /// <summary>
        /// Text is set first so the AutoSize label has its new width before centring; e.g. a 55x15
        /// label in a 362x34 panel lands at (153, 9). With no parent only the text changes.
        /// </summary>
        private void SetTitle(Control control, string text)
        {
            control.Text = text;
            Control parent = control.Parent;
            if (parent == null) return;
            control.Location = new System.Drawing.Point(
                (parent.Width - control.Width) / 2,
                (parent.Height - control.Height) / 2
            );
        }

        private void OptionNavigation_Load(object sender, EventArgs e)
        {
            Init();
            //取消自动下滚动
            ClearFlowLayoutPanel(flp_content);
            // Turning AutoScroll off while zeroing the vertical maximum, then back on, resets the
            // scroll range of the emptied panel.
            flp_content.AutoScroll = false;
            flp_content.VerticalScroll.Maximum = 0;
            flp_content.AutoScroll = true;
        }

        private void pl_content_right_top_Resize(object sender, EventArgs e)
        {
            SetTitle(lbl_Title, lbl_Title.Text);
        }

        /// <summary>
        /// While a batch is being built the click is dropped, so no new selection starts; otherwise
        /// the node is recorded for ReturnCustonCtl.
        /// </summary>
        private void stv_SelectClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (isloading) return;
            TreeNode tn = e.Node;
            curSelectNode = tn;
            TreeViewClick(tn);
        }

        private void TreeViewClick(TreeNode treeNode)
        {
            ClearFlowLayoutPanel(flp_content);
            //重新设置Title
            SetTitle(lbl_Title, treeNode.Text);//直接切换TreeView导致的标题大小不一想对应按钮被挤到别的位置上
            if (treeNode.Tag == null) return;
            // Category nodes hold a string Tag, so they stop here after the clear and retitle,
            // leaving the panel empty.
            OptionNavigationItem item = treeNode.Tag as OptionNavigationItem;
            if (item == null) return;
            // The timer fires once after 5 ms (period -1), and its callback Invokes back onto the
            // UI thread, so the POST itself runs on the UI thread.
            System.Threading.Timer timer = new System.Threading.Timer(t =>
                {
                    this.Invoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                WebClient client = new WebClient();
                                // The item's language goes in a "language" header and its Tag is
                                // posted as form field "id"; the reply bytes are decoded as UTF-8
                                // JSON.
                                client.Headers.Add("language", item.Currentlang);
                                NameValueCollection formData = new NameValueCollection { { "id", item.Tag } };
                                var response = client.UploadValues(item.InterfaceAddress, "POST", formData);
                                NewRoot.Root jsonObject = JsonConvert.DeserializeObject<NewRoot.Root>(System.Text.Encoding.UTF8.GetString(response));
                                // Tiles are built only for code 200 with a non-empty data list.
                                // Anything else, or a failed request, shows the no-data image.
                                if (jsonObject != null && jsonObject.code == 200)
                                {
                                    if (jsonObject.data != null && jsonObject.data.Count > 0)
                                    {
                                        flp_content.BackgroundImage = null;
                                        // BeginInvoke runs CustonCtl on a pool thread with the
                                        // data, the bottom panel's size, the screen point 60
                                        // pixels above that panel's top-left corner, and the
                                        // item's Tag, passing flp_content as the state for
                                        // ReturnCustonCtl.
                                        CustonCtldlg custonCtl = CustonCtl;
                                        custonCtl.BeginInvoke(new object[] { jsonObject.data,
                                        pl_content_right_bottom.Size, pl_content_right_bottom.PointToScreen(new Point(0,-60)), item.Tag},
                                                                 ReturnCustonCtl, flp_content);
                                    }
                                    else
                                    {
                                        flp_content.BackgroundImage = Resources.Temporarilynodata;
                                    }
                                }
                                else
                                {
                                    flp_content.BackgroundImage = Resources.Temporarilynodata;
                                }
                            }
                            catch (Exception)
                            {
                                // A network error, malformed JSON or any other failure here shows
                                // the no-data image instead of tiles.
                                flp_content.BackgroundImage = Resources.Temporarilynodata;
                            }
                        }));
                }, null, 5, -1);
        }

        /// <summary>
        /// Expands the first category and loads its first child without going through
        /// stv_SelectClick, so the isloading check and curSelectNode are bypassed.
        /// </summary>
        private void ClickFirstTreeNode()
        {
            if (stv.Nodes.Count <= 0) return;
            TreeNode firstNode = stv.Nodes[0];
            firstNode.Expand();//第一级节点展开
            if (firstNode.Nodes.Count <= 0) return;
            TreeNode secondTreeNode = firstNode.Nodes[0];
            secondTreeNode.Checked = true;
            TreeViewClick(secondTreeNode);
        }

        /// <summary>
        /// params lets BeginInvoke take the arguments as one object[], whose slots CustonCtl
        /// unpacks by position.
        /// </summary>
        private delegate Control[] CustonCtldlg(params object[] objs);

        /// <summary>
        /// Runs on a pool thread. It shows the loading screen, makes one 75x72 tile per data entry
        /// and starts a task per tile to fill its image, returning only after every task finishes.
        /// Returns null when given no arguments.
        /// </summary>
        private Control[] CustonCtl(params object[] objs)
        {
            if (objs.Length == 0) return null;
            isloading = true;
            LoadingHelper.ShowLoadingScreen((Size)objs[1], (Point)objs[2]);
            int parentId;
            // A non-numeric Tag leaves parentId at 0, so thumbnails are then cached under folder
            // "0".
            int.TryParse(objs[3].ToString(), out parentId);
            List<NewRoot.DataItem> list = (List<NewRoot.DataItem>)objs[0];
            List<Control> ctls = new List<Control>();
            List<Task> tasks = new List<Task>();
            foreach (NewRoot.DataItem item in list)
            {
                PictureBox pic = new PictureBox();
                pic.Size = new Size(75, 72);
                pic.Name = "btn_" + item.name;
                // The id is kept as a string in Tag, which names the tile's cache subfolder in
                // DownloadThumbnails.
                pic.Tag = string.Format("{0}", item.id);
                pic.SizeMode =  PictureBoxSizeMode.StretchImage;

                pic.Margin = new Padding(0, 0, 0, 0);
                pic.Padding = new Padding(2,2,2,2);

                // Each task calls DownloadThumbnails, which Invokes its work onto the UI thread,
                // so the cache reads, downloads and drawing run there one tile at a time.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    DownloadThumbnails(item.url, item.name, parentId, pic);
                }));
                pic.MouseDown += Button_MouseDown;
                pic.MouseEnter += Button_MouseEnter;
                pic.MouseLeave += Button_MouseLeave;
                ctls.Add(pic);
            }
            Task.WaitAll(tasks.ToArray());
            return ctls.ToArray();
        }

        /// <summary>
        /// Completion callback, run on a pool thread: EndInvoke yields CustonCtl's tiles, the
        /// clicked node is re-checked on the UI thread, then loading is cleared, the loading screen
        /// closed and the tiles added.
        /// </summary>
        private void ReturnCustonCtl(IAsyncResult ar)
        {
            FlowLayoutPanel flp = (FlowLayoutPanel)ar.AsyncState;
            AsyncResult asyncObj = (AsyncResult)ar;
            CustonCtldlg caller =
                 (CustonCtldlg)asyncObj.AsyncDelegate;
            // EndInvoke must be called on the delegate that began the call, which
            // AsyncResult.AsyncDelegate supplies.
            Control[] ctls = caller.EndInvoke(ar);
            this.Invoke(new MethodInvoker(() =>
                {
                    if (curSelectNode != null)
                        curSelectNode.Checked = true;
                }));
            isloading = false;
            LoadingHelper.CloseForm();
            if (ctls != null)
                AddFlowlayoutpanel(flp,ctls);
        }

        /// <summary>
        /// Same caching and drawing as the PictureBox overload below, but the result goes to the
        /// button's BackgroundImage.
        /// </summary>
        private void DownloadThumbnails(string url, string name, int parentId, Button btn)
        {
            try
            {
                Action<string> action = x =>
                {
                    // This gives the cache file
                    // <base>PrinterSetting\Thumbnails\CloudIcon\<parentId>\<id>\<name>.png, for
                    // example ...\CloudIcon\12\5\a.png.
                    var thumbnailsPath = string.Format("{0}PrinterSetting\\Thumbnails\\CloudIcon\\{1}\\{2}", basePath, parentId, btn.Tag);
                    if (!Directory.Exists(thumbnailsPath))
                    {
                        Directory.CreateDirectory(thumbnailsPath);
                    }

                    var bitmapPath = Path.Combine(thumbnailsPath, name + ".png");
                    if (!IsInsideFolder(thumbnailsPath, bitmapPath))
                    {
                        return;
                    }

                    var image = ReadImageFile(bitmapPath);
                    if (image == null || (image != null && !(image.Width > 0 && image.Height > 0)))
                    {
                        var isSuccessful = HttpDownload(url, bitmapPath);
                        if (!isSuccessful)
                        {
                            File.Delete(bitmapPath);
                        }

                        image = ReadImageFile(bitmapPath);
                    }
                    var thumbnailsImage = new Bitmap(140,140);

                    using (Graphics g = Graphics.FromImage(thumbnailsImage))
                    {
                        g.FillRectangle(new SolidBrush(Color.FromArgb(234, 234, 234)), 0, 0, thumbnailsImage.Width, thumbnailsImage.Height);

                        var longerSide = (image.Width >= image.Height ? image.Width : image.Height);
                        var scale = longerSide >= thumbnailsImage.Width
                            ? (float)Math.Round(thumbnailsImage.Width / (float)longerSide, 2)
                            : 1f;

                        var thumbnailImageWidth = (int)(image.Width * scale);
                        var thumbnailImageHeight = (int)(image.Height * scale);
                        var imageRectangle = new Rectangle(x: (thumbnailsImage.Width - thumbnailImageWidth) / 2, y: ((thumbnailsImage.Height - thumbnailImageHeight) / 2), width: thumbnailImageWidth, height: thumbnailImageHeight);
                        g.DrawImage(image, imageRectangle);
                        image?.Dispose();
                    }

                    btn.BackgroundImage = (Bitmap)thumbnailsImage.Clone();
                    thumbnailsImage?.Dispose();
                    image?.Dispose();
                };
                this.Invoke(action, "");
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Fills one tile from the cache or the network. The work is Invoked onto the UI thread,
        /// and any exception inside it, raised back through Invoke, is caught, leaving the tile
        /// without an image.
        /// </summary>
        private void DownloadThumbnails(string url, string name, int parentId, PictureBox pic)
        {
            try
            {
                Action<string> action = x =>
                {
                    // Same cache layout as the Button overload: one folder per parent id and tile
                    // id.
                    var thumbnailsPath = string.Format("{0}PrinterSetting\\Thumbnails\\CloudIcon\\{1}\\{2}", basePath, parentId, pic.Tag);
                    if (!Directory.Exists(thumbnailsPath))
                    {
                        Directory.CreateDirectory(thumbnailsPath);
                    }

                    var bitmapPath = Path.Combine(thumbnailsPath, name + ".png");
                    // A name with segments such as ".." that resolves outside the cache folder
                    // fails this check, and the tile gets no image.
                    if (!IsInsideFolder(thumbnailsPath, bitmapPath))
                    {
                        return;
                    }

                    var image = ReadImageFile(bitmapPath);
                    // A cached file that decodes to a zero-sized image counts as missing and is
                    // downloaded again.
                    if (image == null || (image != null && !(image.Width > 0 && image.Height > 0)))
                    {
                        var isSuccessful = HttpDownload(url, bitmapPath);
                        // A failed download leaves a partial or empty file, which is deleted so it
                        // is not read as cache next time.
                        if (!isSuccessful)
                        {
                            File.Delete(bitmapPath);
                        }

                        image = ReadImageFile(bitmapPath);
                    }
                    var thumbnailsImage = new Bitmap(140, 140);

                    using (Graphics g = Graphics.FromImage(thumbnailsImage))
                    {
                        // The grey fill shows around images smaller than the 140x140 canvas.
                        g.FillRectangle(new SolidBrush(Color.FromArgb(234, 234, 234)), 0, 0, thumbnailsImage.Width, thumbnailsImage.Height);

                        // Only images whose longer side is at least 140 are scaled down, with the
                        // scale rounded to two decimals; e.g. 280x200 gets scale 0.5 and is drawn
                        // as 140x100 at (0, 20), while 100x50 keeps scale 1 at (20, 45).
                        var longerSide = (image.Width >= image.Height ? image.Width : image.Height);
                        var scale = longerSide >= thumbnailsImage.Width
                            ? (float)Math.Round(thumbnailsImage.Width / (float)longerSide, 2)
                            : 1f;

                        var thumbnailImageWidth = (int)(image.Width * scale);
                        var thumbnailImageHeight = (int)(image.Height * scale);
                        var imageRectangle = new Rectangle(x: (thumbnailsImage.Width - thumbnailImageWidth) / 2, y: ((thumbnailsImage.Height - thumbnailImageHeight) / 2), width: thumbnailImageWidth, height: thumbnailImageHeight);
                        g.DrawImage(image, imageRectangle);
                        image?.Dispose();
                    }

                    // A clone is assigned so the working bitmap can be disposed right after.
                    pic.Image = (Bitmap)thumbnailsImage.Clone();
                    thumbnailsImage?.Dispose();
                    image?.Dispose();
                };
                this.Invoke(action, "");
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Compares full paths case-insensitively after giving the folder exactly one trailing
        /// separator; the separator stops a sibling such as ...\5x from matching folder ...\5.
        /// </summary>
        private static bool IsInsideFolder(string folder, string filePath)
        {
            var folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fileFull = Path.GetFullPath(filePath);
            return fileFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Creates or truncates the file before the request. On any exception it closes the file
        /// and returns false, leaving the caller to delete it. The body is copied in 1024-byte
        /// chunks.
        /// </summary>
        private static bool HttpDownload(string url, string path)
        {
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                Stream responseStream = httpWebResponse.GetResponseStream();
                byte[] buffer = new byte[1024];
                int size = responseStream.Read(buffer, 0, buffer.Length);
                while (size > 0)
                {
                    fs.Write(buffer, 0, size);
                    size = responseStream.Read(buffer, 0, buffer.Length);
                }
                responseStream?.Close();
            }
            catch
            {
                fs?.Close();
                return false;
            }
            fs?.Close();
            return true;
        }

        /// <summary>
        /// Reads the whole file into memory and decodes from that copy, then copies again into a
        /// new Bitmap, so the returned image holds no lock on the file; null when the file is
        /// missing.
        /// </summary>
        private static Bitmap ReadImageFile(string path)
        {
            // 检测文件是否存在
            if (!File.Exists(path))
            {
                return null;
            }

            FileStream fs = File.OpenRead(path);
            int fileSize = (int)fs.Length;
            Byte[] data = new Byte[fileSize];
            fs.Read(data, 0, fileSize);
            Image source = Image.FromStream(new MemoryStream(data));
            Bitmap bmp = new Bitmap(source);
            source?.Dispose();
            fs?.Close();
            return bmp;
        }

        /// <summary>
        /// Called from a pool thread, so it Invokes onto the UI thread; layout is suspended while
        /// the tiles are added.
        /// </summary>
        private void AddFlowlayoutpanel(FlowLayoutPanel flp, Control[] controls)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                flp.SuspendLayout();//挂起flp的绘制的逻辑(添加完成后在恢复执行)，
                flp.Controls.AddRange(controls);
                // Margins are set on every control in the panel, giving a 9-pixel gap to the right
                // of and below each tile.
                foreach (Control item in flp.Controls)
                {
                    item.Margin = new Padding(0, 0, 9, 9);
                }
                flp.ResumeLayout();//恢复执行逻辑

                // An empty batch brings back the no-data image; otherwise the background is
                // cleared.
                flp.BackgroundImage = controls.Length==0?Resources.Temporarilynodata:null;

            }));
        }

        /// <summary>
        /// Invoke lets this run from either thread; called on the UI thread it runs inline.
        /// </summary>
        private void ClearFlowLayoutPanel(FlowLayoutPanel flp)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                flp.Controls.Clear();
            }));

        }

        /// <summary>
        /// Raised on a left-button press on a tile, with the tile's PictureBox as sender.
        /// </summary>
        public event SelectItemClickEventHandler SelectItemClick;
        public delegate void SelectItemClickEventHandler(object sender, MouseEventArgs e);

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            // The highlight set here lasts only until the pointer leaves the tile, when MouseLeave
            // restores the normal colour.
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pic = sender as PictureBox;
                pic.BackColor = btnSelectBackColor;

                if (SelectItemClick != null)
                {
                    SelectItemClick(sender, e);
                }
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pic.BackColor = btnSelectBackColor;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pic.BackColor = btnUnSelectBackColor;
        }
    }
}
