<%@ Page Title="View Customers" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="viewcustomer.aspx.cs" Inherits="Foodies___Food_order.Admin.viewcustomer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Customers</h2>
    <asp:GridView ID="GridView1" runat="server" EmptyDataText="No customers yet."></asp:GridView>
</asp:Content>
