<%@ Page Title="Order Food" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="ufood.aspx.cs" Inherits="Foodies___Food_order.customer.ufood" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Order Food</h2>
    <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
        <ItemTemplate>
            <div class="food">
                <asp:Image ID="foodimg" runat="server" ImageUrl='<%# Eval("f_image") %>' Width="100px" />
                <h3><%# Eval("f_name") %></h3>
                <p><%# Eval("f_detailes") %></p>
                <p>Price: <%# Eval("f_price") %></p>
                <asp:Button ID="btnorderf" runat="server" Text="Order" CommandName="orderf" CommandArgument='<%# Eval("f_id") %>' />
            </div>
        </ItemTemplate>
    </asp:Repeater>
    <asp:HiddenField ID="uidh" runat="server" />
    <asp:HiddenField ID="unameh" runat="server" />
    <asp:HiddenField ID="uemailh" runat="server" />
    <asp:HiddenField ID="umobileh" runat="server" />
    <asp:HiddenField ID="uaddressh" runat="server" />
    <asp:HiddenField ID="fidh" runat="server" />
    <asp:HiddenField ID="fnameh" runat="server" />
    <asp:HiddenField ID="fimgh" runat="server" />
    <asp:HiddenField ID="fpriceh" runat="server" />
</asp:Content>
