<%@ Page Title="View Orders" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Vieworder.aspx.cs" Inherits="Foodies___Food_order.Admin.Vieworder" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Orders</h2>
    <asp:GridView ID="GridView" runat="server" EmptyDataText="No orders yet."></asp:GridView>
</asp:Content>
