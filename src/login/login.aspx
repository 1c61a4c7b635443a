<%@ Page Title="Giriş" Language="C#" MasterPageFile="~/login/login.master" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="LorveRia.login.login1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <asp:TextBox ID="MailAdres" runat="server" TextMode="Email"></asp:TextBox>
    <asp:TextBox ID="Sifre" runat="server" TextMode="Password"></asp:TextBox>
    <button id="GirisYap" runat="server" onserverclick="GirisYap_ServerClick">Giriş Yap</button>
    <asp:Label ID="UserControl" runat="server"></asp:Label>
    <a id="FacebookKimlik" runat="server" href="#">Facebook</a>
    <a id="InstagramKimlik" runat="server" href="#">Instagram</a>
    <a id="TwitterKimlik" runat="server" href="#">Twitter</a>
</asp:Content>
