<%@ Page Title="Sunucu Hatası" Language="C#" MasterPageFile="~/complainer/complainer.master" AutoEventWireup="true" CodeBehind="server_error.aspx.cs" Inherits="LorveRia.complainer.server_error" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>500</h1>
    <p>Sunucu Hatası</p>
</asp:Content>
