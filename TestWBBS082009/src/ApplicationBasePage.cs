/*
 * Base page for the web forms. It extends the StrataFrame base page, exposes an orders business
 * object as Order, resolves types by name and reads the compilation section of Web.config.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MicroFour.StrataFrame.Tools;
using System.Web.Configuration;
using TestTORNELIO;

public class ApplicationBasePage : MicroFour.StrataFrame.UI.Web.BasePage, ITypeResolver
{
    private OrdersBO _Order;

    public OrdersBO Order
    {
        get { return _Order; }
        set { _Order = value; }
    }

#region StrataFrameから必要

    // get Type
    public Type ResolveType(string TypeName)
    {
        // Passing false and true makes a failed lookup return null instead of throwing, and
        // matches the type name regardless of case.
        return Type.GetType(TypeName, false, true);
    }

    // Web.Configから構成セクションの読み出しを行う。
    public System.Web.Configuration.CompilationSection GetCompilationSection()
    {
        return (System.Web.Configuration.CompilationSection)System.Web.Configuration.WebConfigurationManager.GetSection("system.web/compilation");
    }

#endregion

}
