<%@ Page Title="View Food" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Aviewfood.aspx.cs" Inherits="Foodies___Food_order.Admin.Aviewfood" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Foods</h2>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" EmptyDataText="No food yet.">
        <Columns>
            <asp:BoundField DataField="f_id" HeaderText="Food Id" />
            <asp:ImageField DataImageUrlField="f_image" HeaderText="Image" ControlStyle-Width="100px" />
            <asp:BoundField DataField="f_name" HeaderText="Food Name" />
            <asp:BoundField DataField="f_detailes" HeaderText="Details" />
            <asp:BoundField DataField="f_category" HeaderText="Category" />
            <asp:BoundField DataField="f_price" HeaderText="Price" />
        </Columns>
    </asp:GridView>
</asp:Content>
