<%@ Page Title="KVKK" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="yasal.aspx.cs" Inherits="LorveRia.yasal" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1><asp:Label ID="kvkkbaslik" runat="server"></asp:Label></h1>
    <asp:Label ID="kvkkicerik" runat="server"></asp:Label>
</asp:Content>
