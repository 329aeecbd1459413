namespace WebApplication16 {

    public partial class WithRadGrid {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::MicroFour.StrataFrame.UI.Web.WebBusinessBindingSource WebBusinessBindingSource1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::Telerik.Web.UI.RadGrid RadGrid1;

        protected global::MicroFour.StrataFrame.UI.Web.LinkButton LinkButton1;
    }
}
