/*
 * Drives the main browser window. A catalog combo box chooses which bookmark tree tvUrl shows,
 * both trees are built from flat UrlNode lists returned by MyAction, and selecting a tree entry
 * opens its address in the embedded browser. The catalog list and the node being worked on live in
 * ViewState through V_Catalog and curUrlNode, which the binding and menu handlers read and
 * replace. BindUrlNode and BindUrlHistory pick the root entries (empty ParentID), and LoopUrlNode
 * attaches their descendants depth-first while consuming the same list. Adding an entry fills a
 * new UrlNode from the browser state and hands it to the UrlNodeMgr dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;


namespace UrlMgr
{
    public partial class Main : BaseForm
    {
        /// <summary>
        /// Catalog list kept in ViewState by BindCatalog(true), so BindCatalog(false) can rebind
        /// the combo box without another query.
        /// </summary>
        private List<Catalog> V_Catalog 
        {
            get { return ViewState["V_Catalog"] as List<Catalog>; }
            set { ViewState["V_Catalog"] = value; }
        }
        /// <summary>
        /// Node kept in ViewState; its CatalogID is what BindUrlNode queries, and AddUrlNode
        /// replaces it with the entry being created.
        /// </summary>
        private UrlNode curUrlNode
        {
            get { return ViewState["curUrlNode"] as UrlNode; }
            set { ViewState["curUrlNode"] = value; }
        }
        public Main()
        {
            InitializeComponent();
            BindCatalog(true);
            // curUrlNode has to exist before its CatalogID is assigned below and read by
            // BindUrlNode.
            curUrlNode = new UrlNode();
            if (cbxCatalogType.Items != null)
            {
                // Picks the default catalog saved by btnSave_Click by looking its ID up in the ID
                // member of the bound items; SelectedValue then yields that ID because BindCatalog
                // set ValueMember to ID.
                cbxCatalogType.SelectedIndex = cbxCatalogType.Items.IndexOfValue("ID",MySettings.MySet_DefaultCatalogID);
                curUrlNode.CatalogID = cbxCatalogType.SelectedValue.ToString().Trim();
                BindUrlNode(curUrlNode.CatalogID);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            wbsMain.Navigate(txtUrl.Text.Trim());
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            CatalogMgr form = new CatalogMgr();
            form.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbxCatalogType.SelectedItem != null)
            {
                try
                {
                    // The stored ID is what the constructor selects the next time the form opens;
                    // any exception while storing it is reported in a message box and the
                    // selection stays as it is.
                    MySettings.MySet_DefaultCatalogID = cbxCatalogType.SelectedValue.ToString().Trim();
                }
                catch (Exception)
                {
                    MessageBox.Show("设置默认分类，操作失败！\n请联系管理员！"
                        , "系统异常", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Runs from the 管理数据 menu item, which both trees share. With no page loaded it starts
        /// navigating to the typed address, or warns and stops if the box is empty; it then builds
        /// a new entry and offers it to UrlNodeMgr.
        /// </summary>
        private void AddUrlNode(object sender, EventArgs e)
        {
            if (wbsMain.Url == null)
            {
                if (txtUrl.Text.Trim() != "")
                {
                    wbsMain.Navigate(txtUrl.Text.Trim());
                }
                else
                {
                    MessageBox.Show("请输入和打开链接地址", "系统警告", MessageBoxButtons.OK);
                    return;
                }
            }
            // A fresh GUID becomes the new entry's ID and the previous catalog is carried over;
            // curUrlNode is replaced even when the address box is empty and no dialog follows.
            curUrlNode = new UrlNode
            {
                ID = Guid.NewGuid().ToString().Trim(),
                CatalogID = curUrlNode.CatalogID
            };
            if (txtUrl.Text.Trim().ToLower() != "")
            {
                curUrlNode.CatalogID = cbxCatalogType.SelectedValue.ToString().Trim();
                // The selected tvUrl node's Tag holds an entry ID, so the new entry becomes its
                // child; with nothing selected ParentID is not assigned here. Because the menu is
                // shared, this reads tvUrl even when the menu was opened on tvHistory.
                if (tvUrl.Nodes != null && tvUrl.Nodes.Count > 0 && tvUrl.SelectedNode != null)
                {
                    curUrlNode.ParentID = tvUrl.SelectedNode.Tag.ToString();
                }
                curUrlNode.Title = wbsMain.DocumentTitle.Trim();
                curUrlNode.Desc = curUrlNode.Title;
                // The URL is stored trimmed and lower-cased. Navigate is asynchronous, so while the
                // typed address has not opened yet, Url is null and that address is taken.
                curUrlNode.Url = (wbsMain.Url != null ? wbsMain.Url.ToString() : txtUrl.Text).Trim().ToLower();
                curUrlNode.Creator = Environment.UserName;
                curUrlNode.CreateTime = DateTime.Now;
                UrlNodeMgr form = new UrlNodeMgr();
                // The dialog opens only when UrlNodeMgr accepts the node passed under the key
                // curUrlNode; tvUrl is not rebuilt afterwards, which is what the 刷新数据 menu item
                // does.
                if (form.ReceiveMessage("curUrlNode", curUrlNode))
                {
                    form.ShowDialog();
                }
            }
        }
        private void DelUrlNode(object sender, EventArgs e)
        {
        }
        private void SetUrlNode(object sender, EventArgs e)
        {
        }
        private void GetUrlNode(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each catalog change starts a blank curUrlNode holding only the selected catalog ID and
        /// rebuilds tvUrl from it.
        /// </summary>
        private void cbxCatalogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            curUrlNode = new UrlNode
            {
                CatalogID = cbxCatalogType.SelectedValue.ToString().Trim()
            };
            BindUrlNode(curUrlNode.CatalogID);
        }

        /// <summary>
        /// The query below reads curUrlNode.CatalogID, so callers set curUrlNode before calling. An
        /// empty result list is reported as having no root, while a null one leaves the tree empty.
        /// </summary>
        private void BindUrlNode(string CatalogID)
        {
            List<UrlNode>           lst_ResultList = null;
            List<UrlNode>           lst_ParentList = null;
            TreeNode                root = null;

            if (tvUrl.Nodes.Count > 0)
            {
                tvUrl.Nodes.Clear();
            }
            try
            {
                //1.使用CatalogID + ParentID=Empty,查询出根节点Node
                //2.然后再通过同样的方式，查询出根节点下的所有ChildNode
                //  *.可以循环或者递归查找
                lst_ResultList = MyAction.GetUrlNode(new UrlNode { CatalogID = curUrlNode.CatalogID });
                if (lst_ResultList != null)
                {
                    // Roots are entries whose ParentID is the empty string; a null ParentID throws
                    // here and ends in the catch's message box.
                    lst_ParentList = (from obj in lst_ResultList where obj.ParentID.Equals("") select obj).ToList();
                    if(lst_ParentList == null || lst_ParentList.Count == 0)
                    {
                        MessageBox.Show("数据没有根节点，\n\n请联系管理员检查数据！", "", MessageBoxButtons.OK);
                        return;
                    }
                    //1).对结果集进行顺序排序
                    lst_ParentList.Sort(delegate(UrlNode x, UrlNode y) 
                    {
                        return Comparer<string>.Default.Compare(x.SortCode, y.SortCode);
                    });

                    int count = lst_ParentList.Count;
                    // 因为排序
                    // 2).按顺序取根节点进行加入树结构
                    // 3).加入对象，同时从查找的结果集删除此对象
                    for (; count > 0; count--)
                    {
                        root = new TreeNode
                        {
                            Text = lst_ParentList[0].Title,
                            ToolTipText = lst_ParentList[0].Desc,
                            Tag = lst_ParentList[0].ID
                        };
                        tvUrl.Nodes.Add(root);              // 2).
                        // 2).进行递归加入子节点
                        //  *.递归必须要参数化，否则死循环
                        LoopUrlNode(root, lst_ResultList);
                        lst_ResultList.Remove(lst_ParentList[0]);//  3).
                        lst_ParentList.RemoveAt(0);                 
                        //  3）.避免死循环|因为每次root都为根节点 
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("发生异常:\n{0}", ex.Message), "", MessageBoxButtons.OK);
                return;
            }
            finally
            {
                // Runs in finally, so the tree is expanded even after the no-root or error message
                // returns early.
                tvUrl.ExpandAll();
                lst_ResultList = null;
                lst_ParentList = null;
                root = null;
            }
        }

        /// <summary>
        /// Attaches, depth-first, each entry in list whose ParentID equals the trimmed Tag of root,
        /// ordered by SortCode. Each child's own subtree is built before the child is removed from
        /// list and added under root, so list shrinks during the walk and the caller sees the
        /// reduced list. Entries whose parent is never reached stay unattached.
        /// </summary>
        private void LoopUrlNode(TreeNode root, List<UrlNode> list)
        {
            List<UrlNode> lst_tmp = null;
            TreeNode tnode  = null;
            string parentid = null;
            //1.list必须是没被查找到返回的结果集
            //2.parentid不是没找到，否则死循环
            if (list != null && list.Count > 0)             //1.
            {
                parentid = root.Tag.ToString().Trim();
                lst_tmp = (from obj in list 
                           where obj.ParentID.Equals(parentid) 
                           select obj).ToList();
                if (lst_tmp != null && lst_tmp.Count > 0)   //2.
                {
                    //1).对结果集进行顺序排序
                    lst_tmp.Sort(delegate(UrlNode x, UrlNode y) 
                    {
                        return Comparer<string>.Default.Compare(x.SortCode, y.SortCode);
                    });
                    
                    int count = lst_tmp.Count;
                    // 因为排序
                    // 2).按顺序取根节点进行加入树结构
                    // 3).加入对象，同时从查找的结果集删除此对象
                    for (; count > 0; count--)
                    {
                        tnode = new TreeNode 
                        {
                            Text = lst_tmp[0].Title,
                            ToolTipText = lst_tmp[0].Desc,
                            Tag = lst_tmp[0].ID
                        };
                        // 2).进行递归加入子节点
                        //  *.递归必须要参数化，否则死循环
                        LoopUrlNode(tnode, list);
                        list.Remove(lst_tmp[0]);//  3).
                        lst_tmp.RemoveAt(0);                 
                        //  3）.避免死循环
                        root.Nodes.Add(tnode);
                    }
                }
            }
            parentid = null;
            lst_tmp = null;
            tnode = null;
        }

        /// <summary>
        /// Handler for the 刷新数据 menu item; it rebuilds tvUrl only, so tvHistory keeps its first
        /// load even when the menu is opened on it.
        /// </summary>
        private void BindUrlNodeHandler(object sender, EventArgs e)
        {
            BindUrlNode(curUrlNode.CatalogID);
        }

        /// <summary>
        /// BindUrlHistory
        /// </summary>
        /// <param name="BeforeDay">天数(0--今天，1--昨天，以此类推)</param>
        private void BindUrlHistory(int BeforeDay)
        {
            List<UrlNode> lst_ResultList = null;
            List<UrlNode> lst_ParentList = null;
            TreeNode root = null;

            // The history tree is filled once; while it holds nodes, later calls return without
            // querying.
            if (tvHistory.Nodes != null && tvHistory.Nodes.Count > 0)
            {
                return;
            }

            // The time window runs from midnight BeforeDay days back to 23:59:59 today, so
            // BeforeDay 0 covers today only and 2 covers today plus the two days before.
            try
            {
                //1.使用时间范围 + ParentID=Empty,查询出根节点Node
                //2.然后再通过同样的方式，查询出根节点下的所有ChildNode
                //  *.可以循环或者递归查找
                lst_ResultList = MyAction.GetUrlNode(new UrlNode 
                {
                    BeginTime = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00:00")).AddDays(-BeforeDay),
                    EndTime = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 23:59:59"))
                });
                
                // Unlike BindUrlNode, an empty result is skipped silently here; only a non-empty
                // list without roots raises the message.
                if (lst_ResultList != null 
                    && lst_ResultList.Count>0)
                {
                    lst_ParentList = (from obj in lst_ResultList where obj.ParentID.Equals("") select obj).ToList();
                    if (lst_ParentList == null || lst_ParentList.Count == 0)
                    {
                        MessageBox.Show("数据没有根节点，\n\n请联系管理员检查数据！", "", MessageBoxButtons.OK);
                        return;
                    }
                    //1).对结果集进行顺序排序
                    lst_ParentList.Sort(delegate(UrlNode x, UrlNode y) 
                    {
                        return Comparer<string>.Default.Compare(x.SortCode, y.SortCode);
                    });

                    int count = lst_ParentList.Count;
                    // 因为排序
                    // 2).按顺序取根节点进行加入树结构
                    // 3).加入对象，同时从查找的结果集删除此对象
                    for (; count > 0; count--)
                    {
                        root = new TreeNode
                        {
                            Text = lst_ParentList[0].Title,
                            ToolTipText = lst_ParentList[0].Desc,
                            Tag = lst_ParentList[0].ID
                        };
                        tvHistory.Nodes.Add(root);              // 2).
                        // 2).进行递归加入子节点
                        //  *.递归必须要参数化，否则死循环
                        LoopUrlNode(root, lst_ResultList);
                        lst_ResultList.Remove(lst_ParentList[0]);//  3).
                        lst_ParentList.RemoveAt(0);                 
                        //  3）.避免死循环|因为每次root都为根节点 
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("发生异常:\n{0}", ex.Message), "", MessageBoxButtons.OK);
                return;
            }
            finally
            {
                tvHistory.ExpandAll();
                lst_ResultList = null;
                lst_ParentList = null;
                root = null;
            }
        }

        /// <summary>
        /// BindCatalog
        /// </summary>
        /// <param name="refrash">true:读取DB更新本地缓存；false：直接加载本地缓存</param>
        private void BindCatalog(bool refrash)
        {
            List<Catalog> ResultList = null;
            // ValueMember and DisplayMember are set before DataSource, so SelectedValue returns
            // the catalog ID while the box shows Title.
            cbxCatalogType.ValueMember = "ID";
            cbxCatalogType.DisplayMember = "Title";
            if (refrash)
            {
                ResultList = MyAction.GetAllCatalog();
                V_Catalog = ResultList;
                cbxCatalogType.DataSource = ResultList;
            }
            else
            {
                cbxCatalogType.DataSource = V_Catalog;
            }
        }

        /// <summary>
        /// Hides the shared context menu as soon as the pointer leaves it.
        /// </summary>
        private void ctmsUrl_MouseLeave(object sender, EventArgs e)
        {
            ctmsUrl.Hide();
        }

        /// <summary>
        /// Wired to AfterSelect: looks the entry up by the ID held in the selected node's Tag and
        /// writes its stored address into txtUrl, where btnGo_Click and AddUrlNode pick it up.
        /// </summary>
        private void tvUrl_Click(object sender, TreeViewEventArgs e)
        {
            UrlNode url = null;
            List<UrlNode> lst = null;
            // Only a selection made with the mouse or the keyboard opens the entry.
            if (tvUrl.SelectedNode != null
                && e.Action != TreeViewAction.Unknown)
            {
                url = new UrlNode 
                {
                    ID = tvUrl.SelectedNode.Tag.ToString().Trim()
                };
                lst = MyAction.GetUrlNode(url);
                if (lst != null && lst.Count > 0)
                {
                    txtUrl.Text = lst[0].Url;
                    // Empty and about:blank addresses still appear in txtUrl but are not opened.
                    if (lst[0].Url != null
                        && lst[0].Url != ""
                        && lst[0].Url != "about:blank")
                    {
                        wbsMain.Navigate(lst[0].Url);
                    }
                }
            }

        }

        /// <summary>
        /// The history tab is index 1; its tree is built the first time that tab is selected, using
        /// the day count from MySettings.QueryHistoryDay.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl1.SelectedIndex == 1
                &&  tvHistory.Nodes.Count == 0)
            {
                BindUrlHistory(MySettings.QueryHistoryDay);
            }
        }
    }
}
