<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.Page_Giohang" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Giỏ hàng</h3>
    <asp:Label ID="lbThongbao" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating"
            OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowDeleting="GridView1_RowDeleting" OnRowDeleted="GridView1_RowDeleted" OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
            <Columns>
                <asp:BoundField DataField="tensp" HeaderText="Sản phẩm" ReadOnly="true" />
                <asp:BoundField DataField="giasp" HeaderText="Giá" ReadOnly="true" />
                <asp:TemplateField HeaderText="Số lượng">
                    <ItemTemplate><%# Eval("soluong") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="soluongsp" runat="server" Text='<%# Eval("soluong") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="tonggiatien" HeaderText="Thành tiền" ReadOnly="true" />
                <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
            </Columns>
        </asp:GridView>
        Tổng số lượng: <asp:Label ID="tongsoluong" runat="server" /><br />
        Tổng tiền: <asp:Label ID="tonggiatien" runat="server" /><br />
        <asp:Button ID="Button1" runat="server" Text="Thanh toán" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Trang chủ" OnClick="btTrangChu" />
        <asp:Button ID="Button3" runat="server" Text="Hủy giỏ hàng" OnClick="btHuygiohang_Click" />
    </asp:Panel>
</asp:Content>
