<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="E_Commerce.WebForm10" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Quản trị</h3>
    <a href="quanly_sp.aspx">Sản phẩm</a> |
    <a href="quanly_user.aspx">Thành viên</a> |
    <a href="quanly_NSX.aspx">Nhà sản xuất</a> |
    <a href="quanly_hoadon.aspx">Hóa đơn</a> |
    <a href="index.aspx">Trang chủ</a>
</asp:Content>
