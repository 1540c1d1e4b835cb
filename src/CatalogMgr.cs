/*
 * Form for querying, adding, editing and deleting catalog records through MyAction, with results
 * shown in a grid. State is kept in ViewState under three keys: the selected or pending record,
 * the last query filter and the last fetched list. A grid click selects a record for Edit and
 * Delete, which refuse to run without one. After each action the grid is refetched on success and
 * redrawn from the cached list on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace UrlMgr
{
    public partial class CatalogMgr : BaseForm
    {
        /// <summary>
        /// Record picked by a grid click or being sent; null means no row is selected.
        /// </summary>
        Catalog curCatalog
        {
            get
            {
                return this.ViewState["curCatalog"] as Catalog;
            }
            set
            {
                this.ViewState["curCatalog"] = value;
            }
        }
        /// <summary>
        /// Filter from the last query; null until Query is first clicked, so the initial load
        /// passes null to MyAction.GetCatalog.
        /// </summary>
        Catalog curWhere
        {
            get
            {
                return this.ViewState["curWhere"] as Catalog;
            }
            set
            {
                this.ViewState["curWhere"] = value;
            }
        }
        /// <summary>
        /// List from the last fetch, reused by BindCatalog(false) to redraw the grid without
        /// calling MyAction.
        /// </summary>
        List<Catalog> curQuery
        {
            get
            {
                return this.ViewState["curQuery"] as List<Catalog>;
            }
            set
            {
                this.ViewState["curQuery"] = value;
            }
        }

        public CatalogMgr()
        {
            InitializeComponent();
        }

        private void CatalogMgr_Load(object sender, EventArgs e)
        {
            BindCatalog(true);
        }

        /// <summary>
        /// With refrash true it fetches with the current filter and caches the list; with false it
        /// redisplays the cache. The empty-result message appears in both cases.
        /// </summary>
        public void BindCatalog(bool refrash)
        {
            List<Catalog> curList = null;

            if (refrash)
            {
                curList = MyAction.GetCatalog( curWhere);

                this.curQuery = curList;
            }
            else
            {
                curList = this.curQuery;
            }

            this.dgvCatalog.DataSource = curList;

            if (curList == null || curList.Count == 0)
            {
                MessageBox.Show("查询结果为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Both boxes are trimmed; an empty box gives an empty string, not null, in the filter.
            this.curWhere = new Catalog() { Title = this.txtTitle.Text.Trim(), Desc = this.txtDesc.Text.Trim() };
            BindCatalog(true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int AffectRowCount = 0;

            // A fresh GUID string becomes the key, and Creator is the current Windows user name.
            this.curCatalog = new Catalog() { ID = Guid.NewGuid().ToString(), Title = this.txtTitle.Text.Trim(), Desc = this.txtDesc.Text.Trim(), Creator = Environment.UserName, CreateTime = DateTime.Now };
            AffectRowCount = MyAction.AddCatalog(this.curCatalog);

            if (AffectRowCount > 0)
            {
                MessageBox.Show("添加成功！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(true);
            }
            else
            {
                MessageBox.Show("添加失败！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(false);
            }

            // Cleared on success and failure alike, so a later Edit or Delete needs a new grid
            // click.
            this.curCatalog = null;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            int AffectRowCount = 0;

            if (this.curCatalog == null)
            {
                MessageBox.Show("请先选择要修改的数据", "系统提示");
                return;
            }

            // Only the ID is sent; if deletion fails, curCatalog keeps this ID-only record, so
            // clicking Delete again retries the same row.
            this.curCatalog = new Catalog() { ID = this.curCatalog.ID };
            AffectRowCount = MyAction.DelCatalog(this.curCatalog);

            if (AffectRowCount > 0)
            {
                MessageBox.Show("删除成功！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(true);
                // Cleared so the deleted row cannot be edited or deleted again.
                this.curCatalog = null;
            }
            else
            {
                MessageBox.Show("删除失败！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(false);
            }

        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int AffectRowCount = 0;

            if (this.curCatalog == null)
            {
                MessageBox.Show("请先选择要修改的数据","系统提示");
                return;
            }

            // Unlike Add, the text is not trimmed and Creator and CreateTime stay unset; on
            // success curCatalog remains set, so repeated edits target the same ID.
            this.curCatalog = new Catalog() { ID = this.curCatalog.ID, Title = this.txtTitle.Text, Desc = this.txtDesc.Text, Editor = Environment.UserName, EditTime = DateTime.Now };
            AffectRowCount = MyAction.SetCatalog(this.curCatalog);

            if (AffectRowCount > 0)
            {
                MessageBox.Show("修改成功！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(true);
            }
            else
            {
                MessageBox.Show("修改失败！", "系统提示", MessageBoxButtons.OK);
                BindCatalog(false);
            }
        }

        private void dgvCatalog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // Cells 0, 1 and 2 are read by position as ID, Title and Desc, matching the order
                // of those properties in Catalog.
                this.curCatalog = new Catalog()
                {
                    ID = this.dgvCatalog.Rows[e.RowIndex].Cells[0].Value.ToString().Trim()
                    ,
                    Title = this.dgvCatalog.Rows[e.RowIndex].Cells[1].Value.ToString().Trim()
                    ,
                    Desc = this.dgvCatalog.Rows[e.RowIndex].Cells[2].Value.ToString().Trim()
                };

                this.txtTitle.Text = this.curCatalog.Title;
                this.txtDesc.Text = this.curCatalog.Desc;
            }
        }
    }
}
