using System.Windows.Forms;

namespace UrlMgr
{
    /// <summary>
    /// Base form of Main, CatalogMgr and UrlNodeMgr: each form keeps its state in ViewState and
    /// reads and writes data through MyAction.
    /// </summary>
    public class BaseForm : Form
    {
        #region class field and properties

        private CoreViewState viewState = new CoreViewState();
        private Action myAction = new Action();

        /// <summary>
        /// The form's own state, read and written by key.
        /// </summary>
        public CoreViewState ViewState
        {
            get { return viewState; }
        }

        /// <summary>
        /// Catalog and URL entry reads and writes.
        /// </summary>
        public Action MyAction
        {
            get { return myAction; }
        }

        #endregion

        #region public function

        /// <summary>
        /// Puts value into this form's ViewState under key, before the form is shown. Returns
        /// false when nothing was handed in.
        /// </summary>
        public bool ReceiveMessage(string key, object value)
        {
            ViewState[key] = value;

            return ViewState[key] != null;
        }

        #endregion
    }
}
