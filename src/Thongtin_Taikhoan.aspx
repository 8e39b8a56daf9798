<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.Thongtin_Taikhoan" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="Label2" runat="server" Text="Thông tin tài khoản" /></h3>
    Username: <asp:Label ID="txtUsername" runat="server" /><br />
    Email: <asp:Label ID="txtEmail" runat="server" /><br />
    Họ tên: <asp:Label ID="txtHoten" runat="server" /><br />
    Ngày sinh: <asp:Label ID="txtNgaysinh" runat="server" /><br />
    Thành phố: <asp:Label ID="txtTP" runat="server" /><br />
    Số điện thoại: <asp:Label ID="txtSDT" runat="server" /><br />
    CMND: <asp:Label ID="txtCMND" runat="server" /><br />
    <asp:Button ID="Button1" runat="server" Text="Sửa tài khoản" PostBackUrl="suataikhoang.aspx" />
</asp:Content>
