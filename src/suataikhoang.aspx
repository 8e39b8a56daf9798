<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.suataikhoang" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Đổi email</h3>
    Email hiện tại: <asp:Label ID="lbEmail" runat="server" /><br />
    Email mới: <asp:TextBox ID="txtEmail1" runat="server" /><br />
    Nhập lại email mới: <asp:TextBox ID="txtEmail2" runat="server" /><br />
    <asp:Button ID="btDoiEmail" runat="server" Text="Đổi email" OnClick="btDoiEmail_Click" />
    <asp:Label ID="lbThongbaoemail" runat="server" />
    <h3>Đổi password</h3>
    Password cũ: <asp:TextBox ID="txtPassword_cu" runat="server" TextMode="Password" /><br />
    Password mới: <asp:TextBox ID="txtPassword_moi1" runat="server" TextMode="Password" /><br />
    Nhập lại password mới: <asp:TextBox ID="txtPassword_moi2" runat="server" TextMode="Password" /><br />
    <asp:Button ID="btDoiPass" runat="server" Text="Đổi password" OnClick="btDoiPass_Click" />
    <asp:Label ID="lbThongbaoPass" runat="server" />
</asp:Content>
