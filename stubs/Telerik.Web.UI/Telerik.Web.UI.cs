// Stand-in for the Telerik.Web.UI controls (no registry serves them), written from the callers in this
// project alone: the grid is a GridView, the script manager a plain control.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadScriptManager : Control { }

	public class RadGrid : GridView
	{
		/// <summary>
		/// Binds the grid again from its data source.
		/// </summary>
		public void Rebind()
		{
			DataBind();
		}
	}
}
