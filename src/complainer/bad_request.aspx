<%@ Page Title="Geçersiz İstek" Language="C#" MasterPageFile="~/complainer/complainer.master" AutoEventWireup="true" CodeBehind="bad_request.aspx.cs" Inherits="LorveRia.complainer.bad_request" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>400</h1>
    <p>Geçersiz İstek</p>
</asp:Content>
