<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UsersSP.aspx.cs" Inherits="OrderSystem.UsersSP" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Users (stored procedures)</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>User: <asp:DropDownList ID="ddlUsers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUsers_SelectedIndexChanged" /></p>
        <p>First name: <asp:TextBox ID="txtFirstName" runat="server" /></p>
        <p>Last name: <asp:TextBox ID="txtLastName" runat="server" /></p>
        <p>Inserted: <asp:Label ID="lblInserted" runat="server" /></p>
        <p>Updated: <asp:Label ID="lblUpdated" runat="server" /></p>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
        </p>
    </form>
</body>
</html>
