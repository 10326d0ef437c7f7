<%@ Page Title="Cart" Language="C#" MasterPageFile="~/customer/user.Master" AutoEventWireup="true" CodeBehind="Cart.aspx.cs" Inherits="Foodies___Food_order.customer.cart" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Cart</h2>
    <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
        <ItemTemplate>
            <div class="food">
                <asp:Image ID="foodimg" runat="server" ImageUrl='<%# Eval("f_image") %>' Width="100px" />
                <h3><%# Eval("f_name") %></h3>
                <p>Price: <%# Eval("f_price") %></p>
            </div>
        </ItemTemplate>
        <FooterTemplate>
            <asp:Button ID="btnpayment" runat="server" Text="Proceed to Payment" CommandName="payment" />
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
