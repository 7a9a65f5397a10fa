using System;
using System.ComponentModel.Design;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.Design;

namespace DrameTec.Splitter2.Design
{
    /// <summary>
    /// Design-time support for the vertical splitter.
    /// </summary>
    public class VerticalDesigner : ControlDesigner
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the VerticalDesigner class.
        /// </summary>
        public VerticalDesigner()
        {
        }

        #endregion

        #region override ControlDesigner methods

        /// <summary>
        /// This designer method returns the html text that is displayed when the control is shown
        /// on the HTML tab.
        /// </summary>
        /// <returns>The html shown on the HTML tab</returns>
        public override string GetDesignTimeHtml()
        {
            // The designer never renders the real panels; it shows a fixed placeholder and points
            // the user to the HTML view, so no panel state is needed at design time.
            return CreatePlaceHolderDesignTimeHtml("Use HTML view to populate.");
        }

        /// <summary>
        /// This designer method returns the html text that is rendered when an error occurs.
        /// </summary>
        /// <param name="e">The exception to be rendered.</param>
        /// <returns>The html shown on the HTML tab</returns>
        protected override string GetErrorDesignTimeHtml(Exception e)
        {
            // Any rendering failure is reduced to the same fixed placeholder text; the exception
            // itself is not shown.
            return CreatePlaceHolderDesignTimeHtml("There was an error rendering the control.");
        }

        #endregion
    }
}
