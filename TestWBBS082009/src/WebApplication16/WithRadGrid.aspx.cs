/*
 * Shows orders in a Telerik RadGrid. First load empties the orders object and points the grid at
 * the business binding source by its control ID; the link button loads customer 2627 and rebinds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Tools;
using MicroFour.StrataFrame.UI.Web;

namespace WebApplication16 {
    public partial class WithRadGrid : ApplicationBasePage {

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                Order.Clear();
                this.RadGrid1.DataSourceID = "WebBusinessBindingSource1";
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e) {
            Order.FillByCust(2627);
            // Rebind makes the grid read its data source again, so the rows just filled are shown.
            this.RadGrid1.Rebind();
        }

        protected void RadScriptManager1_PreRender(object sender, EventArgs e) {
        }
    }
}
