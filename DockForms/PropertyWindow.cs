using System.Drawing;
using System.Windows.Forms;
using DockForms.Hepler;
using DockForms.symeDexAttribute;
using DrawToolLib;
using WeifenLuo.WinFormsUI.Docking;

namespace DockForms
{
    /// <summary>
    /// Dock window that shows the property panel fitting the selected element and passes the
    /// panel's edits on as PropertyChangeEvent(key, value).
    /// </summary>
    public class PropertyWindow : DockContent
    {
        public delegate void ApplyPropertyEventHandler(string Key, object Value);
        public event ApplyPropertyEventHandler PropertyChangeEvent;

        private NorviTraProperty norviTraProperty = new NorviTraProperty();
        private symeDexNullForm nullForm;
        private symeDexBarcodeForm barcodeForm;
        private symeDexImageForm imageForm;
        private symeDexTimeForm timeForm;
        private iDPRTRFIDForm rfidForm;
        private Form currentForm;
        private DrawObject currentObject;

        public PropertyWindow()
        {
            Text = "Properties";
            ClientSize = new Size(260, 600);
            BackColor = Color.White;
            HideOnClose = true;
            norviTraProperty.PropertyChangeEvent += OnPropertyChange;
            nullForm = (symeDexNullForm)AddPanel(new symeDexNullForm());
            // Win text has no panel of its own; its edits come through the blank panel's event.
            nullForm.FontEventHandler += OnPropertyChange;
            barcodeForm = (symeDexBarcodeForm)AddPanel(new symeDexBarcodeForm(norviTraProperty));
            imageForm = (symeDexImageForm)AddPanel(new symeDexImageForm(norviTraProperty));
            timeForm = (symeDexTimeForm)AddPanel(new symeDexTimeForm(norviTraProperty));
            rfidForm = (iDPRTRFIDForm)AddPanel(new iDPRTRFIDForm(norviTraProperty));
            ShowPanel(nullForm);
        }

        private Form AddPanel(Form panel)
        {
            panel.TopLevel = false;
            panel.Dock = DockStyle.Fill;
            panel.Visible = false;
            Controls.Add(panel);
            return panel;
        }

        private void OnPropertyChange(string Key, object Value)
        {
            if (PropertyChangeEvent != null) PropertyChangeEvent(Key, Value);
        }

        /// <summary>
        /// The label changed. An edit from the panel itself leaves the panel as it is; the shown
        /// element replaced by undo or redo is shown again. Any other selection gets the blank
        /// panel until the canvas reports it through SetPropertyGrid, because an element being
        /// drawn is reported here before its tool has set it up.
        /// </summary>
        public void SetProperty(DrawArea drawArea)
        {
            DrawObject obj = drawArea == null ? null : SelectedObject(drawArea);
            if (obj == currentObject) return;
            if (obj != null && currentObject != null && obj.ID == currentObject.ID)
                SetPropertyGrid(drawArea);
            else
                SetPropertyGrid(null);
        }

        /// <summary>
        /// The selection changed: shows and fills the panel for the single selected element.
        /// </summary>
        public void SetPropertyGrid(DrawArea drawArea)
        {
            DrawObject obj = drawArea == null ? null : SelectedObject(drawArea);
            Form panel = nullForm;
            // The panels send the values back while they are filled; those echoes are dropped.
            norviTraProperty.Loading = true;
            try
            {
                if (obj != null) norviTraProperty.graphicsList = drawArea.GraphicsList;
                if (obj is DrawGeneralBarcode)
                {
                    barcodeForm.SetProperty((DrawGeneralBarcode)obj, drawArea.GraphicsList);
                    panel = barcodeForm;
                }
                else if (obj is DrawImage)
                {
                    imageForm.SetProperty((DrawImage)obj, drawArea.PictureArea.AreaSize);
                    panel = imageForm;
                }
                else if (obj is DrawTimeText)
                {
                    timeForm.SetProperty((DrawTimeText)obj);
                    panel = timeForm;
                }
                else if (obj is DrawRFID)
                {
                    rfidForm.SetProperty((DrawRFID)obj, drawArea.PictureArea.AreaSize);
                    panel = rfidForm;
                }
            }
            finally
            {
                norviTraProperty.Loading = false;
            }
            currentObject = obj;
            ShowPanel(panel);
        }

        private static DrawObject SelectedObject(DrawArea drawArea)
        {
            return drawArea.GraphicsList.SelectionCount == 1 ? drawArea.GraphicsList.GetFirstSelected() : null;
        }

        private void ShowPanel(Form panel)
        {
            if (currentForm == panel) return;
            if (currentForm != null) currentForm.Visible = false;
            panel.Visible = true;
            currentForm = panel;
        }
    }
}
