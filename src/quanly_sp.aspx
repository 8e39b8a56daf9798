<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="E_Commerce.WebForm9" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Quản lý sản phẩm</h3>
    <asp:Label ID="lbThongbao" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataKeyNames="masanpham" AutoGenerateColumns="false" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="masanpham" HeaderText="masanpham" ReadOnly="true" />
                <asp:TemplateField HeaderText="tensanpham">
                    <ItemTemplate><%# Eval("tensanpham") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tensanpham" runat="server" Text='<%# Eval("tensanpham") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="giasanpham">
                    <ItemTemplate><%# Eval("giasanpham") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="giasanpham" runat="server" Text='<%# Eval("giasanpham") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="hinh">
                    <ItemTemplate><%# Eval("hinh") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="hinh" runat="server" Text='<%# Eval("hinh") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="madanhmuc">
                    <ItemTemplate><%# Eval("madanhmuc") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="madanhmuc" runat="server" Text='<%# Eval("madanhmuc") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="mansx">
                    <ItemTemplate><%# Eval("mansx") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="manhasanxuat" runat="server" Text='<%# Eval("mansx") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="enable">
                    <ItemTemplate><%# Eval("enable") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="enable" runat="server" Text='<%# Eval("enable") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Button ID="btThemsp" runat="server" Text="Thêm" OnClick="btThemsp_Click" />
    <asp:Button ID="btQuaylai" runat="server" Text="Quay lại" OnClick="btQuaylai_Click" />
</asp:Content>
