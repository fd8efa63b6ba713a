<%@ Page Title="Home" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="OrderSystem._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Welcome to OrderSystem</h2>
    <p><a href="Users.aspx">Users</a> | <a href="UsersSP.aspx">Users (stored procedures)</a></p>
</asp:Content>
