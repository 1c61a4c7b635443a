<%@ Page Title="Sayfa Bulunamadı" Language="C#" MasterPageFile="~/complainer/complainer.master" AutoEventWireup="true" CodeBehind="page_not_found.aspx.cs" Inherits="LorveRia.complainer.page_not_found" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>404</h1>
    <p>Sayfa Bulunamadı</p>
</asp:Content>
