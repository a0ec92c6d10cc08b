/*
 * Shows saved data-source connections in a tree, connects to the selected one on a background
 * thread, and fills a table list and a read-only grid with the chosen table's rows. Selecting a
 * node, whether by the user or by InitTree, stores its item in lastConnItem and calls
 * StartConnect. StartConnect builds a fresh connection from the shared ConnectionHistory and runs
 * Connect on a new thread. Connect hands its result back with Invoke, and ConnectResult then calls
 * GetData on the UI thread. Choosing another table writes it into the node's item and starts the
 * whole cycle again. On close, the tree's order and selection are written back to the history
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Threading;
using MultiLingual;
using FormBase;
using DataSourceManager.Models;
using DataSourceManager.XML;

namespace DataSourceManager.UI
{
    public partial class FrmSelect : FormBase.FormBase
    {
        /// <summary>
        /// Replaced on every StartConnect with a new object chosen by the selected item's type;
        /// GetData and SetUI read this field, so they see the most recently created connection.
        /// </summary>
        private BaseDataConnection conn ;
        /// <summary>
        /// Name of the table currently shown; when it is empty after the tables are loaded, GetData
        /// takes that to mean no table has been chosen yet.
        /// </summary>
        private String Sheet = ""; //选项卡标识
        /// <summary>
        /// When set, the next SetUI() call only clears it and skips the label refresh and the
        /// column read.
        /// </summary>
        private bool IsTabChange = false;   //用来处理选项卡选择状态
        /// <summary>
        /// The item whose connect result is currently wanted; it is null after the selection is
        /// cancelled, which makes ConnectResult drop any late result.
        /// </summary>
        private DataSourceConnItem lastConnItem = null;
        private delegate void ConnectResultDelegate(object entry);
        /// <summary>
        /// Holds the most recently started connect thread; earlier threads keep running and are
        /// told apart only by the item name they report.
        /// </summary>
        private Thread threadConnect;
        /// <summary>
        /// Carries a result from the connect thread to the UI thread: whether the connection
        /// succeeded, and the item name used to check that it still matches the selection.
        /// </summary>
        public class ThreadData
        {
            /// <summary>
            /// 
            /// </summary>
            /// <param name="status">连通状态</param>
            /// <param name="value">连接的字符串</param>
            public ThreadData(bool status, String value)
            {
                Status = status;
                Value = value;
            }
            public bool Status { get; set; }
            public string Value { get; set; }
        } 
        public FrmSelect()
        {
            // The UI culture is set before InitializeComponent so that the resource lookups there
            // pick text for the default language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MultiLingual.Default._DefaultLanguage);
            InitializeComponent();
        }
        
        
      

        #region Event
        private void FrmSelect_Load(object sender, EventArgs e)
        {
            // InitTree may already start a connect; the status set after it replaces the message
            // InitTree wrote.
            this.Title = PublicLanguage._DataSource;
            InitTree();
           
            lblStatus.Text = PublicLanguage._Initializer;

        }

        private void FrmSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The history is rebuilt from the tree. Nodes are walked from last to first and each
            // is inserted at the top by AddItem, which keeps tree order: nodes A, B, C are added
            // as C, then B, then A, giving A, B, C. Only the selected node is flagged, so the next
            // InitTree reselects it. Clear and AddItem both mark the list as changed, so the save
            // below writes even an empty tree.
            ConnectionHistory.GetInstance().Clear();
            for (int i = tvConnectionItem.Nodes.Count - 1; i >= 0; i--)
            {
                TreeNode node = tvConnectionItem.Nodes[i];
                DataSourceConnItem item = (DataSourceConnItem)node.Tag;
                if (node.IsSelected)
                    item.IsSelected = true;
                else
                    item.IsSelected = false;

                ConnectionHistory.GetInstance().AddItem(item);
            }

            ConnectionHistory.GetInstance().SaveConnHistory();
        }
        #endregion

        #region 界面辅助显示
        /// <summary>
        /// 根据连接类型设置显示数据源
        /// </summary>
        /// <param name="type"></param>
        private void SetUI(String type)
        {
            // Only SqlServer and ExcelFile have a source description; any other type, and the
            // empty string passed by ClearUI, blanks the label. lastConnItem is read only in those
            // two cases, so ClearUI also works when it is null.
            switch (type)
            {
                case ConnectionHistory.SqlServer:
                    lblDataSource.Text = " Server：[" + lastConnItem.Server + "] Database：[" + lastConnItem.DatabaseName + "]";
                    break;
                case ConnectionHistory.ExcelFile:
                    lblDataSource.Text = " Excel file： \"" + lastConnItem.Excel + "\"";
                    break;
                default:
                    lblDataSource.Text = "";
                    break;

            }
        }

        private void ClearUI()
        {
            SetUI("");
        }

        private void SetUI()
        {
            // Called after a successful query; unless the flag is set, it refreshes the label and
            // asks the current connection for its columns.
            if (IsTabChange)
            {
                IsTabChange = false;
            }
            else
            {
                SetUI(lastConnItem.Type);
                conn.GetColumns();
            }
        }
        
        #endregion

        #region 连接工作实现
        /// <summary>
        /// 初始化数据库连接
        /// </summary>
        private void InitTree()
        {
            List<DataSourceConnItem> list;
            list= ConnectionHistory.GetInstance().GetConnHistoryList();
            // The history is read fresh from the file, not from the cached ConnList. An empty file
            // returns here, leaving whatever nodes the tree already holds and starting no connect.
            if (list.Count == 0)
                return;
            tvConnectionItem.Nodes.Clear();

            // When several items are flagged, the loop keeps overwriting index, so the last
            // flagged one wins; when none is flagged, the first node is selected.
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                DataSourceConnItem item = list[i];
                TreeNode node = new TreeNode(item.GetName());
                node.Tag = item;
                tvConnectionItem.Nodes.Add(node);
                //默认选中最后一个选中的节点
                if (item.IsSelected)
                    index = i;
            }
            
            //为了触发AfterSelect下面的语句触发了Changepage
            tvConnectionItem.SelectedNode = tvConnectionItem.Nodes[index];
            // This line runs after the AfterSelect handler has set the connecting status, so this
            // message shows until the result arrives. When called from FrmSelect_Load, Load
            // replaces it.
            lblStatus.Text = PublicLanguage._UpdateConnectioNode;
        }

        /// <summary>
        /// 设置选中的节点
        /// </summary>
        private void SetSelectNode()
        {
            // Copies the table name from the combo box into the selected node's item and clears
            // its filter and sort; the Tag and lastConnItem then refer to the same object.
            lastConnItem = (DataSourceConnItem)tvConnectionItem.SelectedNode.Tag;
            lastConnItem.TableName = cboTable.Text;
            lastConnItem.Condition = "";
            lastConnItem.OrderBy = "";

            tvConnectionItem.SelectedNode.Tag = lastConnItem;
        }

        /// <summary>
        /// 节点选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvConnectionItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = this.tvConnectionItem.SelectedNode;
            //将节点转换为关键字属性
            ResetConnectionItem((DataSourceConnItem)node.Tag, true);
        }

        private void ResetConnectionItem(DataSourceConnItem Item, bool All)
        {
            // The wanted item is set before the connect starts, so the check in ConnectResult
            // compares against it; the source label stays blank while the connect runs.
            lastConnItem = Item;
            ClearUI();
            StartConnect();
        }

        /// <summary>
        /// 重新查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReQuery_Click(object sender, EventArgs e)
        {
            // Reruns the connect for the current item with a fresh connection object; any
            // exception, such as when no node is selected, is swallowed and nothing starts.
            try
            {
                tvConnectionItem.SelectedNode.Tag = lastConnItem;
                StartConnect();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReConn_Click(object sender, EventArgs e)
        {
            lblStatus.Text = PublicLanguage._ReconnectDataSource;
            FrmDsconn dialog = new FrmDsconn();
            dialog.StartPosition = FormStartPosition.CenterParent;
            // On OK the tree is rebuilt from the history file, so the entries the dialog saved
            // show up. On cancel, only the status message changes.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // InitTree selects a node and its AfterSelect starts the connect; a second connect
                // here would load the same workbook at once on two threads.
                InitTree();
            }
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // base.Close is needed because the designer field named Close hides the inherited
            // Close method in this class, so a plain Close() call would not compile.
            base.Close();
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancelsel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the shared in-memory list is emptied; the file is rewritten when the form
                // closes, with whatever nodes remain. Setting lastConnItem to null below makes
                // ConnectResult ignore a connect that is still running. Errors are logged, not
                // shown.
                ConnectionHistory.GetInstance().Clear();

                tvConnectionItem.Nodes.Clear();
                lblStatus.Text = PublicLanguage._CTCDS;
                lblDataSource.Text = "";
                cboTable.Items.Clear();
                //消除DateSourse里信息
                DgvTableContain.DataSource = null;
                //初始化
                lastConnItem = null;
                ClearUI();

            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex.Message);
            }
        }

        /// <summary>
        /// 选中表名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This event fires only on a user choice, not on the SelectedIndex and Text changes
            // made in code in GetData, so it does not loop. The chosen table is stored on the
            // node's item with filter and sort cleared, then a full reconnect queries it.
            DataSourceConnItem item = (DataSourceConnItem)tvConnectionItem.SelectedNode.Tag;
            item.TableName = cboTable.Text;
            item.Condition = "";
            item.OrderBy = "";
            tvConnectionItem.SelectedNode.Tag = item;

            lblStatus.Text = PublicLanguage._ReselectTheTable;
            ResetConnectionItem(item, false);
            // Set after the reconnect has started; GetData later reloads Sheet from the
            // connection's item.
            Sheet = cboTable.Text;
        }
        #endregion
        #region Helper

        private void StartConnect()
        {
            lblStatus.Text = PublicLanguage._ConnectDataSources;
            SetConnection();
            //启用线程开始连接数据库
            BaseDataConnection _conn = conn;
            // The field values are copied into locals so the lambda captures this call's
            // connection and item; a later StartConnect that replaces conn or lastConnItem does
            // not change what this thread uses.
            DataSourceConnItem _item = lastConnItem;
            threadConnect = new Thread(() => Connect(_conn, _item));
            // The thread is not marked IsBackground, so it keeps the process alive until its
            // connect attempt returns.
            threadConnect.Name = PublicLanguage._ConnectionThread;
            threadConnect.Start();
        }

        /// <summary>
        /// 设置连接
        /// </summary>
        private void SetConnection()
        {
            conn = ConnectionHistory.GetInstance().GetConnection(lastConnItem);
            
        }
        /// <summary>
        /// 连接并读取数据。
        /// 使用线程是为了不卡屏幕
        /// </summary>
        private void Connect(BaseDataConnection _conn, DataSourceConnItem _item)
        {
            // The connection and item are handed over before the thread starts, so ConnectResult
            // can drop a result whose item is no longer the selected one.
            ThreadData result = new ThreadData(false, _item.GetName());
            try
            {
                // Any exception from the connection leaves Status false, so the UI reports a
                // failed connect; the finally block posts a result on success and on failure.
                result.Status = _conn.Connection(_item);
            }
            catch (Exception)
            {
            }
            finally
            {
                SetConnectResult(result);
            }
        }

        /// <summary>
        /// 界面返回
        /// </summary>
        /// <param name="_ret"></param>
        private void ConnectResult(object _ret)
        {
            ThreadData result = (ThreadData)_ret;
            // The name check drops results from superseded connects, for example a slow connect to
            // item A that finishes after the user has picked B.
            if (lastConnItem == null||!result.Value.Equals(lastConnItem.GetName()))
            {
                return;
            }
            if (result.Status)
            {
                // GetData runs on the UI thread because it fills the combo box and the grid. A
                // false return also covers the case where it has just started a new connect to
                // choose the first table.
                if (GetData())
                {
                    SetUI();
                    lblStatus.Text = PublicLanguage._DataQueryQuccessful;
                }
                else
                {
                    lblStatus.Text = PublicLanguage._DataQueryFailed;
                }
            }
            else
            {
                lblStatus.Text = PublicLanguage._DSCF;
            }
        }

        private void SetConnectResult(object _ret)
        {
            // Invoke blocks the connect thread until ConnectResult finishes. If the form's handle
            // is already gone, for example after closing, Invoke throws, and the exception is
            // swallowed, so the result is lost.
            try
            {
                //使用this的目的，使用窗口的UI线程。
                this.Invoke(new ConnectResultDelegate(ConnectResult), new object[] { _ret });
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// 读取表列表和选中表的数据
        /// </summary>
        /// <returns></returns>
        private bool GetData()
        {
            DataTable data = null;
            // Returns true only when a table was bound to the grid. When the connection reports it
            // is not connected, it returns false without touching the grid.
            if (!conn.IsConnected())
            {
                return false;
            }
            //界面设置
            SetUI(lastConnItem.Type);
            //界面数据
            DataTable tables = conn.GetTables();
            // With no tables, the combo box is disabled and, since data stays null, the grid is
            // cleared.
            if (tables != null && tables.Rows.Count > 0)
            {
                // An empty saved table name means none has been chosen yet: the first table is
                // picked, stored on the node and a fresh connect started, which queries it; this
                // pass ends there without touching conn, which the fresh connect replaces.
                Sheet = conn.ConnectionItem.TableName;
                cboTable.Enabled = true;
                cboTable.Items.Clear();
                for (int i = 0; i < tables.Rows.Count; i++)
                {
                    // Only the first column of each row is used as the table name.
                    cboTable.Items.Add(tables.Rows[i][0]);
                }
                if (Sheet == "")
                {
                    cboTable.SelectedIndex = 0;
                    //选择最新的TableName
                    DataSourceConnItem item = (DataSourceConnItem)tvConnectionItem.SelectedNode.Tag;
                    item.TableName = tables.Rows[0][0].ToString();
                    item.Condition = "";
                    item.OrderBy = "";
                    tvConnectionItem.SelectedNode.Tag = item;

                    lblStatus.Text = PublicLanguage._ReselectTheTable;
                    ResetConnectionItem(item, false);
                    Sheet = cboTable.Text;
                    return false;
                }
                else
                    cboTable.Text = Sheet;
                // Any exception while reading leaves data null, so the grid is cleared and false
                // is returned.
                try
                {
                    // Excel reads the named sheet; SqlServer and Access use their own query. Other
                    // types leave data null, so the grid is emptied and false is returned.
                    switch (conn.ConnectionItem.Type.ToString())
                    {
                        case ConnectionHistory.ExcelFile:
                            data = conn.GetDat(conn.ConnectionItem.TableName);
                            break;
                        case ConnectionHistory.SqlServer:
                            data = conn.GetData();
                            break;
                        case ConnectionHistory.Access:
                            data = conn.GetData();
                            break;
                    }
                    
                }
                catch
                {
                }
            }
            else
            {
                cboTable.Enabled = false;
            }
            // Any non-null table is bound and counts as success, even one with zero rows.
            if (data != null && data.Rows.Count >= 0)
            {
                //使用表格容器做容器放置数据库的列表展示
                DgvTableContain.DataSource = data;
                return true;
            }
            else
            {
                DgvTableContain.DataSource = null;
                return false;
            }
        }
        #endregion

        
    }
}
