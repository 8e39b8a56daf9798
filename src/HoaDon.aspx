<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.WebForm7" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Hóa đơn</h3>
    Tài khoản: <asp:Label ID="lbUser" runat="server" /><br />
    Họ tên: <asp:Label ID="lbHoten" runat="server" /><br />
    Địa chỉ: <asp:Label ID="lbDiachi" runat="server" /><br />
    Điện thoại: <asp:Label ID="lbdt" runat="server" /><br />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="tensp" HeaderText="Sản phẩm" />
                <asp:BoundField DataField="giasp" HeaderText="Giá" />
                <asp:BoundField DataField="soluong" HeaderText="Số lượng" />
                <asp:BoundField DataField="tonggiatien" HeaderText="Thành tiền" />
            </Columns>
        </asp:GridView>
        Tổng số lượng: <asp:Label ID="tongsoluong" runat="server" /><br />
        Tổng tiền: <asp:Label ID="tonggiatien" runat="server" /><br />
        <asp:Button ID="btKetthuc" runat="server" Text="Đặt hàng" OnClick="btKetthuc_click" />
    </asp:Panel>
    <asp:Label ID="lbKetthucgiaodich" runat="server" />
</asp:Content>
