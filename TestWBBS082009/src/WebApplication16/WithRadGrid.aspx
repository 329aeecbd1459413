<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WithRadGrid.aspx.cs" Inherits="WebApplication16.WithRadGrid" %>
<html>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" OnPreRender="RadScriptManager1_PreRender" />
        <sf:WebBusinessBindingSource ID="WebBusinessBindingSource1" runat="server" BusinessObjectTypeName="TestTORNELIO.OrdersBO" />
        <telerik:RadGrid ID="RadGrid1" runat="server" />
        <sf:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Load the orders of customer 2627</sf:LinkButton>
    </form>
</body>
</html>
