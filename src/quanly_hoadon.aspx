<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="E_Commerce.WebForm11" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Quản lý hóa đơn</h3>
    <asp:Label ID="lbThongbao" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataKeyNames="mahoadon" AutoGenerateColumns="false" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit"
            OnRowDeleting="GridView1_RowDeleting" OnRowDeleted="GridView1_RowDeleted">
            <Columns>
                <asp:BoundField DataField="mahoadon" HeaderText="mahoadon" ReadOnly="true" />
                <asp:BoundField DataField="mathanhvien" HeaderText="mathanhvien" ReadOnly="true" />
                <asp:BoundField DataField="ngaymua" HeaderText="ngaymua" ReadOnly="true" />
                <asp:TemplateField HeaderText="ngaygiao">
                    <ItemTemplate><%# Eval("ngaygiao") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="ngaygiao" runat="server" Text='<%# Eval("ngaygiao") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Button ID="btThemhd" runat="server" Text="Thêm" OnClick="btThemhd_Click" />
    <asp:Button ID="btQuaylai" runat="server" Text="Quay lại" OnClick="btQuaylai_Click" />
</asp:Content>
