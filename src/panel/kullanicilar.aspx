<%@ Page Title="Kullanıcılar" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="kullanicilar.aspx.cs" Inherits="LorveRia.panel.kullanicilar" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Kullanıcılar</h1>
</asp:Content>
