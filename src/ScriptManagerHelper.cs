using System.Web.UI;

namespace DrameTec.Splitter2
{
    /// <summary>
    /// Registers scripts through the page's ScriptManager when there is one, else through
    /// Page.ClientScript.
    /// </summary>
    internal class ScriptManagerHelper
    {
        private Control _control;
        private ScriptManager _scriptManager;

        public ScriptManagerHelper(Control control)
        {
            _control = control;
            _scriptManager = ScriptManager.GetCurrent(control.Page);
        }

        /// <summary>
        /// A ScriptManager is on the page.
        /// </summary>
        public bool IsAjax
        {
            get { return _scriptManager != null; }
        }

        /// <summary>
        /// The page is answering an async postback of the ScriptManager.
        /// </summary>
        public bool IsInAsyncCallback
        {
            get { return _scriptManager != null && _scriptManager.IsInAsyncPostBack; }
        }

        /// <summary>
        /// The page is answering a client callback.
        /// </summary>
        public bool IsOboutAJAXCallback
        {
            get { return _control.Page.IsCallback; }
        }

        public void RegisterClientScriptInclude(Control control, string key, string url)
        {
            if (IsAjax)
                ScriptManager.RegisterClientScriptInclude(control, control.GetType(), key, url);
            else
                control.Page.ClientScript.RegisterClientScriptInclude(control.GetType(), key, url);
        }

        public void RegisterStartupScript(Control control, string key, string script, bool addScriptTags)
        {
            if (IsAjax)
                ScriptManager.RegisterStartupScript(control, control.GetType(), key, script, addScriptTags);
            else
                control.Page.ClientScript.RegisterStartupScript(control.GetType(), key, script, addScriptTags);
        }
    }
}
