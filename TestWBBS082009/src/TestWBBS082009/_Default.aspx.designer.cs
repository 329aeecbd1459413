namespace TestWBBS082009 {

    public partial class _Default {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::MicroFour.StrataFrame.UI.Web.LinkButton LinkButton1;

        protected global::MicroFour.StrataFrame.UI.Web.WebBusinessBindingSource WebBusinessBindingSource1;
    }
}
