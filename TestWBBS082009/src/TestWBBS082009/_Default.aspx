<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="TestWBBS082009._Default" %>
<html>
<body>
    <form id="form1" runat="server">
        <sf:WebBusinessBindingSource ID="WebBusinessBindingSource1" runat="server" BusinessObjectTypeName="TestTORNELIO.OrdersBO" />
        <asp:GridView ID="GridView1" runat="server" DataSourceID="WebBusinessBindingSource1" />
        <sf:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Load the orders of customer 2627</sf:LinkButton>
    </form>
</body>
</html>
