<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.WebForm6" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="dlShowSanPham" runat="server" RepeatColumns="3" OnItemCommand="dlShowSanPham_ItemCommand">
        <ItemTemplate>
            <asp:Label ID="lbl_masp" runat="server" Text='<%# Eval("masanpham") %>' />.
            <asp:HyperLink ID="hlSanPham" runat="server" NavigateUrl='<%# "WebForm1.aspx?id=" + Eval("masanpham") %>'>
                <asp:Label ID="lbl_tensp" runat="server" Text='<%# Eval("tensanpham") %>' />
            </asp:HyperLink>
            <br /><asp:Label ID="lbl_giasp" runat="server" Text='<%# Eval("giasanpham") %>' /> VNĐ
            <asp:Button ID="btCart" runat="server" CommandName="cart" Text="Cho vào giỏ" />
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
