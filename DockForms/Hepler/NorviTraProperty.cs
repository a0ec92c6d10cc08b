using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataSourceManager.Models;
using DataSourceManager.UI;
using DataSourceManager.XML;
using DrawToolLib;
using DrawToolLib.Hepler;

namespace DockForms.Hepler
{
    /// <summary>
    /// Shared by the property panels of one property window. Every edit leaves a panel as
    /// delegat(key, value): key names a public property of the selected elements and value already
    /// has that property's type. The owner (PropertyWindow) passes it on through
    /// PropertyChangeEvent.
    /// </summary>
    public class NorviTraProperty
    {
        public delegate void ApplyPropertyEventHandler(string Key, object Value);
        public event ApplyPropertyEventHandler PropertyChangeEvent;

        /// <summary>
        /// Elements of the shown label, used to resolve element references.
        /// </summary>
        public GraphicsList graphicsList;

        /// <summary>
        /// Set by the owner while a panel is filled from the selection; the panels' echoes of the
        /// values they are given are then dropped.
        /// </summary>
        public bool Loading;

        public Color btnBackColor = Color.White;
        public Color btnSelectedForeColor = Color.FromArgb(0, 120, 215);
        public Color btnForeColor = Color.FromArgb(83, 93, 108);

        public void delegat(string key, object value)
        {
            if (Loading) return;
            if (PropertyChangeEvent != null) PropertyChangeEvent(key, value);
        }

        /// <summary>
        /// Sends the sender's Text under the property name in its Tag.
        /// </summary>
        public void WindowsFont_TextChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            delegat(control.Tag.ToString(), control.Text);
        }

        public void NoInputAllowed_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        public void OnlyNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and Backspace only.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
                e.Handled = true;
        }

        public void Control_Changed(object sender, string controlType)
        {
            if (controlType == "NumericUpDown")
            {
                NumericUpDown updn = (NumericUpDown)sender;
                delegat(updn.Tag.ToString(), (int)updn.Value);
            }
        }

        public void SetRotationAngle(object sender)
        {
            ComboBox cmb = (ComboBox)sender;
            // The four items are 0, 90, 180 and 270 degrees.
            if (cmb.SelectedIndex >= 0)
                delegat(cmb.Tag.ToString(), cmb.SelectedIndex * 90);
        }

        /// <summary>
        /// Shows the font dialog; on OK sends the font and shows it on the sender button.
        /// </summary>
        public void SetFont(object sender, FontDialog dlg, Font font)
        {
            if (font != null) dlg.Font = font;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Control button = (Control)sender;
                button.Text = dlg.Font.Name + ", " + dlg.Font.Size.ToString() + "pt, " + dlg.Font.Style.ToString();
                delegat(button.Tag.ToString(), dlg.Font);
            }
        }

        /// <summary>
        /// Sends the four boxes as one Rectangle; nothing is sent while a box is empty or not a
        /// number.
        /// </summary>
        public void SetRectangle(object sender, string x, string y, string w, string h)
        {
            int ix, iy, iw, ih;
            if (int.TryParse(x, out ix) && int.TryParse(y, out iy) && int.TryParse(w, out iw) && int.TryParse(h, out ih))
                delegat(((Control)sender).Tag.ToString(), new Rectangle(ix, iy, iw, ih));
        }

        /// <summary>
        /// Plain text entry (Type 0) at index (-1 means entry 0).
        /// </summary>
        public void SetOrdinary(string text, int index, ref List<Dictionary<string, string>> list)
        {
            if (Loading || list == null) return;
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("Type", "0");
            entry.Add("FirstValue", text);
            SetEntry(ref list, index, entry);
        }

        /// <summary>
        /// Serial entry (Type 2); stored only when all three values are whole numbers.
        /// </summary>
        public bool SetSerialization(string initial, string added, string quantity, int index, ref List<Dictionary<string, string>> list)
        {
            if (initial.Length == 0 || added.Length == 0 || quantity.Length == 0
                || !UtilsHelper.BolNum(initial) || !UtilsHelper.BolNum(added) || !UtilsHelper.BolNum(quantity))
                return false;
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("Type", "2");
            entry.Add("FirstValue", initial);
            entry.Add("AddedValue", added);
            entry.Add("Quantity", quantity);
            SetEntry(ref list, index, entry);
            return true;
        }

        /// <summary>
        /// Opens the data source dialog (connection, table).
        /// </summary>
        public void DatabaseDialog()
        {
            using (FrmSelect frmSelect = new FrmSelect())
            {
                frmSelect.StartPosition = FormStartPosition.CenterParent;
                frmSelect.ShowDialog();
            }
        }

        /// <summary>
        /// Database entry (Type 1): the user picks a column of the current connection's table;
        /// the entry shows the column's first value.
        /// </summary>
        public void SetDatabase(int index, ref List<Dictionary<string, string>> list)
        {
            DataSourceConnItem item = ConnectionHistory.GetInstance().GetLastConn();
            if (item == null) return;
            BaseDataConnection conn = ConnectionHistory.GetInstance().GetConnection(item);
            if (!conn.Connection(item)) return;
            List<TableColumn> columns = conn.GetColumns(item.TableName);
            if (columns == null) return;
            string column = ChooseColumn(columns);
            if (column == null) return;
            string querySql = conn.GetQuerySql(column);
            DataTable table = conn.GetDataSQL(querySql);
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("Type", "1");
            entry.Add("FirstValue", table != null && table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "");
            entry.Add("ColumnName", column);
            entry.Add("QuerySql", querySql);
            entry.Add("ConnectionStr", conn.GetConnectionStr(item));
            entry.Add("TableName", item.TableName);
            SetEntry(ref list, index, entry);
            // The element's data source is what preview and print read the column's records
            // from, with the connection kind to open ConnectionStr by.
            delegat("DataSource", new ComDataSource { DataSourceType = (int)DataType.DataSource, FirstValue = entry["FirstValue"], ColumnName = column,
                QuerySql = querySql, ConnectionStr = entry["ConnectionStr"], ConnectType = item.Type, TableName = item.TableName });
        }

        private string ChooseColumn(List<TableColumn> columns)
        {
            using (Form form = new Form())
            {
                ListBox listBox = new ListBox { Dock = DockStyle.Fill };
                foreach (TableColumn col in columns) listBox.Items.Add(col.Name);
                if (listBox.Items.Count > 0) listBox.SelectedIndex = 0;
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                listBox.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                form.Text = "Insert column";
                form.ClientSize = new Size(220, 240);
                form.StartPosition = FormStartPosition.CenterParent;
                form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                form.Controls.Add(listBox);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK && listBox.SelectedIndex >= 0)
                    return listBox.SelectedItem.ToString();
                return null;
            }
        }

        /// <summary>
        /// Name of the element whose ID is id.
        /// </summary>
        public string GetElementName(string id)
        {
            for (int i = 0; i < graphicsList.Count; i++)
            {
                if (graphicsList[i].ID.ToString() == id) return graphicsList[i].Name;
            }
            return "";
        }

        /// <summary>
        /// The other elements (not id) as "name  value"; values[i] holds ID and value of item i.
        /// </summary>
        public object[] GetElement(int id, out List<string[]> values)
        {
            values = new List<string[]>();
            List<object> items = new List<object>();
            for (int i = 0; i < graphicsList.Count; i++)
            {
                DrawObject obj = graphicsList[i];
                if (obj.ID == id) continue;
                string value = UtilsHelper.GetFirstValue(obj.DataSourceList);
                values.Add(new string[] { obj.ID.ToString(), value });
                items.Add(obj.Name + "  " + value);
            }
            return items.ToArray();
        }

        /// <summary>
        /// Element reference entry (Type 3) from a row of GetElement.
        /// </summary>
        public void SetElement(ref List<Dictionary<string, string>> list, string[] value, int index)
        {
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("Type", "3");
            entry.Add("FirstValue", value[1]);
            entry.Add("ID", value[0]);
            SetEntry(ref list, index, entry);
        }

        /// <summary>
        /// Puts the entry into a copy of the list and sends the copy, so the element keeps its
        /// old list for undo until the change is applied.
        /// </summary>
        private void SetEntry(ref List<Dictionary<string, string>> list, int index, Dictionary<string, string> entry)
        {
            List<Dictionary<string, string>> copy = new List<Dictionary<string, string>>(list);
            // A database entry replaced by another kind unbinds the element's data source.
            if (copy.Count > 0 && copy[index < 0 ? 0 : index]["Type"] == "1" && entry["Type"] != "1") delegat("DataSource", new ComDataSource());
            if (copy.Count == 0) copy.Add(entry);
            else copy[index < 0 ? 0 : index] = entry;
            list = copy;
            delegat("DataSourceList", list);
        }
    }
}
