<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="E_Commerce.WebForm5" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Quản lý nhà sản xuất</h3>
    <asp:Label ID="lbThongbao" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataKeyNames="mansx" AutoGenerateColumns="false" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="mansx" HeaderText="mansx" ReadOnly="true" />
                <asp:TemplateField HeaderText="tennsx">
                    <ItemTemplate><%# Eval("tennsx") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tennsx" runat="server" Text='<%# Eval("tennsx") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Button ID="btThemsp" runat="server" Text="Thêm" OnClick="btThemsp_Click" />
    <asp:Button ID="btQuaylai" runat="server" Text="Quay lại" OnClick="btQuaylai_Click" />
</asp:Content>
