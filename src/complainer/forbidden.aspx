<%@ Page Title="Erişim Engellendi" Language="C#" MasterPageFile="~/complainer/complainer.master" AutoEventWireup="true" CodeBehind="forbidden.aspx.cs" Inherits="LorveRia.complainer.forbidden" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>403</h1>
    <p>Erişim Engellendi</p>
</asp:Content>
