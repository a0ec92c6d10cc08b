/*
 * Builds one new data source connection, of SQL Server, Excel or Access type, from what the user
 * enters. Loading shows the type list and fills the server, database, user and Excel combos from
 * the input record file. Changing the type swaps which group box is visible. The test button opens
 * a SQL connection and fills the database list. OK writes the entered values, without the
 * password, to the input record. It then marks every existing history item as not selected, adds
 * the new item as selected and saves the history.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using MultiLingual;
using DataSourceManager.Models;
using DataSourceManager.XML;

namespace DataSourceManager.UI
{
    /// <summary>
    /// 新建数据源连接：SqlServer、Excel文件或Access文件。
    /// On OK the new item is already saved to the connection history, flagged as the selected one,
    /// so the caller only has to read the history again.
    /// </summary>
    public partial class FrmDsconn : Form
    {
        /// <summary>
        /// Reads and writes the input record file loginFile; its rows provide the choices in the
        /// combos.
        /// </summary>
        private Listlogin login = new Listlogin();
        //输入值记录文件，与Listlogin使用同一个文件
        private string loginFile = AppDomain.CurrentDomain.BaseDirectory + "DSConnCofig.xml";

        public FrmDsconn()
        {
            InitializeComponent();
        }

        private void FrmDsconn_Load(object sender, EventArgs e)
        {
            this.Text = PublicLanguage._DatabaseConnection;
            //只提供ConnectionHistory.GetConnection能连接的类型
            cboType.Items.AddRange(new object[] { ConnectionHistory.SqlServer, ConnectionHistory.ExcelFile, ConnectionHistory.Access });
            // Moving the selection from -1 to 0 raises cboType_SelectedIndexChanged, so the SQL
            // group is the only one shown when the dialog opens.
            cboType.SelectedIndex = 0;
            //读取以前输入过的服务器、数据库、账户和Excel文件
            if (!File.Exists(loginFile))
                login.CreateXmlDocument(loginFile);
            DataTable dt = login.LoginListValue();
            if (dt != null)
            {
                // Each row can add one value to each of the four combos.
                foreach (DataRow row in dt.Rows)
                {
                    AddHistory(cboServer, row["Server"]);
                    AddHistory(cboDatabase, row["DbName"]);
                    AddHistory(cboUser, row["Id"]);
                    AddHistory(cboExcel, row["Excel"]);
                }
            }
        }

        private void AddHistory(ComboBox cbo, object value)
        {
            // A DBNull field gives an empty string and is skipped; AddHistory also skips
            // duplicates, so two rows with the same server give a single entry.
            string text = value.ToString();
            if (text.Length > 0 && !cbo.Items.Contains(text))
                cbo.Items.Add(text);
        }

        /// <summary>
        /// 切换连接类型
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the group that matches the chosen type is visible. The hidden groups keep their
            // values, but btnOK reads only the controls of the chosen type.
            grpSql.Visible = cboType.Text == ConnectionHistory.SqlServer;
            grpExcel.Visible = cboType.Text == ConnectionHistory.ExcelFile;
            grpAccess.Visible = cboType.Text == ConnectionHistory.Access;
        }

        /// <summary>
        /// windows认证不需要账户和密码
        /// </summary>
        private void rbWinLogin_CheckedChanged(object sender, EventArgs e)
        {
            // btnOK then also stores an empty user name and password.
            cboUser.Enabled = !rbWinLogin.Checked;
            txtPassword.Enabled = !rbWinLogin.Checked;
        }

        /// <summary>
        /// 测试连接，成功后列出服务器上的数据库
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlDataConnection sql = new SqlDataConnection();
            // The login radio button decides which overload opens the connection. A failure is
            // found from the connection state, not from an exception.
            SqlConnection con = rbWinLogin.Checked ? sql.wingetcon(cboServer.Text, cboDatabase.Text)
                : sql.getcon(cboServer.Text, cboDatabase.Text, cboUser.Text, txtPassword.Text);
            Cursor = Cursors.Default;
            if (con.State != ConnectionState.Open)
            {
                MessageBox.Show(PublicLanguage._ConnectionFailed, PublicLanguage._Test);
                return;
            }
            // The typed database name is saved before the list is cleared and rebuilt, then
            // written back.
            string database = cboDatabase.Text;
            cboDatabase.Items.Clear();
            // The first column of each row returned by GetDataBases is taken as a database name.
            foreach (DataRow row in sql.GetDataBases().Rows)
                cboDatabase.Items.Add(row[0].ToString());
            cboDatabase.Text = database;
            con.Close();
            MessageBox.Show(PublicLanguage._Connected, PublicLanguage._Test);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Both browse buttons share one file dialog, so each of them sets its own filter
            // before showing it.
            openFileDialog1.Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                cboExcel.Text = openFileDialog1.FileName;
        }

        private void btnAccess_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Access (*.mdb;*.accdb)|*.mdb;*.accdb";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtAccess.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// 保存新的连接到连接记录，并设为选中的连接. An Excel file that does not exist is not
        /// stored; the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataSourceConnItem item = new DataSourceConnItem();
            item.Type = cboType.Text;
            switch (item.Type)
            {
                case ConnectionHistory.SqlServer:
                    item.Server = cboServer.Text;
                    item.DatabaseName = cboDatabase.Text;
                    item.IsWinLogin = rbWinLogin.Checked;
                    // Under Windows login the user name and password are stored empty.
                    item.UserName = item.IsWinLogin ? "" : cboUser.Text;
                    item.Password = item.IsWinLogin ? "" : txtPassword.Text;
                    //密码不记录到输入值记录中
                    login.UpdateXmlDoc(loginFile, item.Server, item.DatabaseName, item.UserName, "");
                    break;
                case ConnectionHistory.ExcelFile:
                    item.Excel = cboExcel.Text;
                    if (!File.Exists(item.Excel)) { MessageBox.Show(PublicLanguage._FileDoesNotExist, Text); return; }
                    // Only the Excel path goes into the input record.
                    login.UpdateXmlDoc1(loginFile, item.Excel);
                    break;
                case ConnectionHistory.Access:
                    // The Access file path is kept in DatabaseName and is not written to the input
                    // record.
                    item.DatabaseName = txtAccess.Text;
                    break;
            }
            //FrmSelect选中最后一个IsSelected的记录，所以其余记录取消选中
            foreach (DataSourceConnItem old in ConnectionHistory.GetInstance().ConnList)
                old.IsSelected = false;
            item.IsSelected = true;
            ConnectionHistory.GetInstance().AddItem(item);
            // The history is saved before the dialog closes, so a caller that reads it after OK
            // sees the new item.
            ConnectionHistory.GetInstance().SaveConnHistory();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel adds nothing to the history; only OK writes to it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
