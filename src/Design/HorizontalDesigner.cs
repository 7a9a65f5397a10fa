namespace DrameTec.Splitter2.Design
{
	#region using reference
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.WebControls;
	#endregion

	/// <summary>
	/// Uses the default control designer for design-time rendering.
	/// </summary>
	public class HorizontalDesigner :  System.Web.UI.Design.ControlDesigner
	{
		public HorizontalDesigner()
		{}
	}
}
