using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DrawToolLib;
using DrawToolLib.Hepler;
using NorviTra.Hepler;

namespace LabelDesigner
{
    /// <summary>
    /// Print preview of a label: one page per data record when elements are bound to a data
    /// source, else one page. The label's elements come from the file Preview.Save wrote
    /// (DBdata.ReadPrt), the record values from the elements' data sources. Print sends all
    /// pages to the label's printer.
    /// </summary>
    public class PrintPreview : Form
    {
        private DrawArea drawArea;
        private string fileName;
        private List<AllData> allDatas = new List<AllData>();
        private int pageCount = 1;
        private int printPage;

        private Panel panelTop;
        private Button btnPrint;
        private Button btnClose;
        private Label labelPage;
        private NumericUpDown numPage;
        private Label labelCount;
        private Panel panelPage;
        private PictureBox pictureBox;
        private PrintDocument printDocument;

        public PrintPreview(DrawArea area, string fileName)
        {
            drawArea = area;
            this.fileName = fileName;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            panelTop = new Panel();
            btnPrint = new Button();
            btnClose = new Button();
            labelPage = new Label();
            numPage = new NumericUpDown();
            labelCount = new Label();
            panelPage = new Panel();
            pictureBox = new PictureBox();
            printDocument = new PrintDocument();

            btnPrint.Location = new Point(8, 6);
            btnPrint.Size = new Size(80, 26);
            btnPrint.Text = "Print";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(96, 6);
            btnClose.Size = new Size(80, 26);
            btnClose.Text = "Close";
            labelPage.Location = new Point(192, 11);
            labelPage.AutoSize = true;
            labelPage.Text = "Page";
            numPage.Location = new Point(238, 8);
            numPage.Size = new Size(60, 22);
            numPage.Minimum = 1;
            numPage.Maximum = 1;
            numPage.ValueChanged += new EventHandler(numPage_ValueChanged);
            labelCount.Location = new Point(304, 11);
            labelCount.AutoSize = true;
            labelCount.Text = "/ 1";
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 38;
            panelTop.BackColor = Color.White;
            panelTop.Controls.Add(btnPrint);
            panelTop.Controls.Add(btnClose);
            panelTop.Controls.Add(labelPage);
            panelTop.Controls.Add(numPage);
            panelTop.Controls.Add(labelCount);

            pictureBox.Location = new Point(20, 20);
            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            panelPage.Dock = DockStyle.Fill;
            panelPage.AutoScroll = true;
            panelPage.BackColor = Color.FromArgb(236, 236, 236);
            panelPage.Controls.Add(pictureBox);

            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

            CancelButton = btnClose;
            ClientSize = new Size(800, 560);
            Controls.Add(panelPage);
            Controls.Add(panelTop);
            Text = MultiLingual.PublicLanguage._Preview;
            Load += new EventHandler(PrintPreview_Load);
        }

        /// <summary>
        /// Reads the saved label and the records; the page count is the longest record list.
        /// </summary>
        private void PrintPreview_Load(object sender, EventArgs e)
        {
            DBdata.ReadPrt(Preview.FilePath(fileName));
            foreach (DrawObject obj in drawArea.GraphicsList.ToList())
            {
                if (!obj.HasDataSource()) continue;
                List<string> values = obj.GetDataList();
                if (values.Count == 0) continue;
                AllData data = new AllData();
                data.Id = obj.ID;
                data.ColumnNamelist = new List<string> { obj.GetDataTag() };
                data.Datalist = new List<List<string>> { values };
                allDatas.Add(data);
                pageCount = Math.Max(pageCount, values.Count);
            }
            numPage.Maximum = pageCount;
            labelCount.Text = "/ " + pageCount;
            ShowPage(1);
        }

        private void numPage_ValueChanged(object sender, EventArgs e)
        {
            ShowPage((int)numPage.Value);
        }

        private void ShowPage(int page)
        {
            if (pictureBox.Image != null) pictureBox.Image.Dispose();
            pictureBox.Image = DrawPage(page, 1);
        }

        /// <summary>
        /// Draws the label with the values of record page (1-based) into a bitmap, at scale times
        /// the label's size. Images are scaled up pixel for pixel, so bars keep their edges.
        /// </summary>
        private Bitmap DrawPage(int page, float scale)
        {
            Bitmap bmp = new Bitmap((int)Math.Ceiling(Math.Max(1, drawArea.PictureArea.Width) * scale), (int)Math.Ceiling(Math.Max(1, drawArea.PictureArea.Height) * scale));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.ScaleTransform(scale, scale);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                drawArea.GraphicsList.Draw1(g, 1, DBdata.dicprt, page, allDatas, Point.Empty);
            }
            return bmp;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (drawArea.CurrentPrinter != null && !string.IsNullOrEmpty(drawArea.CurrentPrinter.Name))
                    printDocument.PrinterSettings.PrinterName = drawArea.CurrentPrinter.Name;
                printDocument.Print();
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                MessageBox.Show(this, ex.Message, Application.ProductName);
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            printPage = 0;
        }

        /// <summary>
        /// One printed page per record, drawn as ShowPage draws it, into a bitmap at the page's
        /// resolution, then put on the page at the label's size: the label's units are screen pixels,
        /// as DrawArea sizes the label, and the page's unit is 1/100 inch. Under Mono every page gets
        /// the same Graphics, its transform kept from the page before, and texts drawn straight onto
        /// it land in 1/72 inch.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float labelDpi;
            using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero)) labelDpi = screen.DpiX;
            using (Bitmap bmp = DrawPage(printPage + 1, e.Graphics.DpiX / labelDpi))
            {
                e.Graphics.ResetTransform();
                e.Graphics.DrawImage(bmp, 0f, 0f, bmp.Width * 100f / e.Graphics.DpiX, bmp.Height * 100f / e.Graphics.DpiX);
            }
            printPage++;
            e.HasMorePages = printPage < pageCount;
        }
    }
}
