<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="OrderSystem.Account.ChangePasswordSuccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <p>Your password has been changed successfully.</p>
</asp:Content>
