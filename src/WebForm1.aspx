<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.WebForm1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lbTenSP" runat="server" /></h3>
    <asp:Image ID="ImSP" runat="server" /><br />
    Giá: <asp:Label ID="lbGiatien" runat="server" /> VNĐ<br />
    <asp:Label ID="Label4" runat="server" Text="Nhà sản xuất:" /> <asp:Label ID="lbNhasx" runat="server" />
    <table>
        <tr><td>Màn hình</td><td><asp:Label ID="lb1" runat="server" /></td></tr>
        <tr><td>Hệ điều hành</td><td><asp:Label ID="lb2" runat="server" /></td></tr>
        <tr><td>Camera sau</td><td><asp:Label ID="lb3" runat="server" /></td></tr>
        <tr><td>Camera trước</td><td><asp:Label ID="lb4" runat="server" /></td></tr>
        <tr><td>CPU</td><td><asp:Label ID="lb5" runat="server" /></td></tr>
        <tr><td>RAM</td><td><asp:Label ID="lb6" runat="server" /></td></tr>
        <tr><td>Bộ nhớ trong</td><td><asp:Label ID="lb7" runat="server" /></td></tr>
        <tr><td>Thẻ nhớ</td><td><asp:Label ID="lb8" runat="server" /></td></tr>
        <tr><td>SIM</td><td><asp:Label ID="lb9" runat="server" /></td></tr>
        <tr><td>Pin</td><td><asp:Label ID="lb10" runat="server" /></td></tr>
        <tr><td>Kết nối</td><td><asp:Label ID="lb11" runat="server" /></td></tr>
        <tr><td>Kích thước</td><td><asp:Label ID="lb12" runat="server" /></td></tr>
        <tr><td>Trọng lượng</td><td><asp:Label ID="lb13" runat="server" /></td></tr>
        <tr><td>Bảo hành</td><td><asp:Label ID="lb14" runat="server" /></td></tr>
    </table>
</asp:Content>
