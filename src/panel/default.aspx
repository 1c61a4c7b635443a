<%@ Page Title="Panel" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="LorveRia.panel._default" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="datetime" runat="server"></asp:Label>
    <asp:Repeater ID="updatepanel" runat="server">
        <ItemTemplate>
            <div class="guncelleme"><%# Eval("guncelleme_id") %> <%# Eval("guncelleme_baslik") %> <%# Eval("guncelleme_icerik") %></div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
