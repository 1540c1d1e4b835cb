/*
 * Edits one URL entry in a dialog: Main hands the entry in through ReceiveMessage, Load copies its
 * fields into the five boxes, and Save writes the trimmed box text back into that same object and
 * passes it to AddUrlNode.
 */
using System;
using System.Windows.Forms;

namespace UrlMgr
{
    public partial class UrlNodeMgr : BaseForm
    {
        /// <summary>
        /// The entry handed in by Main through ReceiveMessage before the dialog is shown.
        /// </summary>
        UrlNode curUrlNode
        {
            get
            {
                // The as cast gives null when nothing, or something other than a UrlNode, sits
                // under the key.
                return this.ViewState["curUrlNode"] as UrlNode;
            }
            set
            {
                this.ViewState["curUrlNode"] = value;
            }
        }

        public UrlNodeMgr()
        {
            InitializeComponent();
        }

        private void UrlNodeMgr_Load(object sender, EventArgs e)
        {
            // Reads the entry without a null check, so ReceiveMessage must have put one in before
            // the form loads.
            this.txtTitle.Text = this.curUrlNode.Title;
            this.txtUrl.Text = this.curUrlNode.Url;
            this.txtSortCode.Text = this.curUrlNode.SortCode;
            this.txtDesc.Text = this.curUrlNode.Desc;
            this.txtDemo.Text = this.curUrlNode.Demo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int AffectRowCount = 0;

            this.curUrlNode.Title = this.txtTitle.Text.Trim();
            this.curUrlNode.Url = this.txtUrl.Text.Trim();
            this.curUrlNode.SortCode = this.txtSortCode.Text.Trim();
            this.curUrlNode.Desc = this.txtDesc.Text.Trim();
            this.curUrlNode.Demo = this.txtDemo.Text.Trim();
            AffectRowCount = MyAction.AddUrlNode(this.curUrlNode);

            // Only a positive row count closes the dialog; otherwise it stays open with the typed
            // values for another try.
            if (AffectRowCount > 0)
            {
                MessageBox.Show("添加成功！", "系统提示", MessageBoxButtons.OK);
                this.Close();
            }
            else
            {
                MessageBox.Show("添加失败！", "系统提示", MessageBoxButtons.OK);
            }
        }
    }
}
