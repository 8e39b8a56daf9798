<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="E_Commerce.WebForm8" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Quản lý thành viên</h3>
    <asp:Label ID="lbThongbao" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataKeyNames="mathanhvien" AutoGenerateColumns="false" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="mathanhvien" HeaderText="mathanhvien" ReadOnly="true" />
                <asp:TemplateField HeaderText="username">
                    <ItemTemplate><%# Eval("username") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="username" runat="server" Text='<%# Eval("username") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="password">
                    <ItemTemplate><%# Eval("password") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="password" runat="server" Text='<%# Eval("password") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="email">
                    <ItemTemplate><%# Eval("email") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="email" runat="server" Text='<%# Eval("email") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="hoten">
                    <ItemTemplate><%# Eval("hoten") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="hoten" runat="server" Text='<%# Eval("hoten") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="ngaysinh">
                    <ItemTemplate><%# Eval("ngaysinh") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="ngaysinh" runat="server" Text='<%# Eval("ngaysinh") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="diachi">
                    <ItemTemplate><%# Eval("diachi") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="diachi" runat="server" Text='<%# Eval("diachi") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="sodienthoai">
                    <ItemTemplate><%# Eval("sodienthoai") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="sodienthoai" runat="server" Text='<%# Eval("sodienthoai") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="cmnd">
                    <ItemTemplate><%# Eval("cmnd") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="cmnd" runat="server" Text='<%# Eval("cmnd") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="capbac">
                    <ItemTemplate><%# Eval("capbac") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="capbac" runat="server" Text='<%# Eval("capbac") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Button ID="btThemsp" runat="server" Text="Thêm" OnClick="btThemsp_Click" />
    <asp:Button ID="btQuaylai" runat="server" Text="Quay lại" OnClick="btQuaylai_Click" />
</asp:Content>
