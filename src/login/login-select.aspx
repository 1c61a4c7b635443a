<%@ Page Title="Giriş" Language="C#" MasterPageFile="~/login/login.master" AutoEventWireup="true" CodeBehind="login-select.aspx.cs" Inherits="LorveRia.login.login_select" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a href="/giris">Giriş</a>
</asp:Content>
