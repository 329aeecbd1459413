/*
 * Clears the orders object on first load; the link button loads customer 2627's orders and rebinds
 * the GridView.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace TestWBBS082009 {
    public partial class _Default : ApplicationBasePage {
        protected void Page_Load(object sender, EventArgs e) {
            // Clearing only on the first request means a postback does not empty the orders before
            // the click handler runs.
            if (!IsPostBack) {
                Order.Clear();
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e) {
            Order.FillByCust(2627);
            this.GridView1.DataBind();
        }
    }
}
