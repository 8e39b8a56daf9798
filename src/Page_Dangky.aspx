<%@ Page Language="C#" MasterPageFile="~/Site2.Master" Inherits="E_Commerce.WebForm4" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Đăng ký thành viên</h3>
    <table>
        <tr><td>Họ tên</td><td><asp:TextBox ID="txtHoten" runat="server" /></td></tr>
        <tr><td>Ngày sinh</td><td>
            <asp:DropDownList ID="Drop_ngay" runat="server">
                <asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem>
                <asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem>
                <asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem>
                <asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem>
                <asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem>
                <asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem>
                <asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem>
                <asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem>
            </asp:DropDownList>
            <asp:DropDownList ID="Drop_thang" runat="server">
                <asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem>
                <asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem>
                <asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem>
            </asp:DropDownList>
            <asp:DropDownList ID="Drop_nam" runat="server" />
        </td></tr>
        <tr><td>Thành phố</td><td>
            <asp:DropDownList ID="Drop_tp" runat="server">
                <asp:ListItem>Hà Nội</asp:ListItem><asp:ListItem>Hồ Chí Minh</asp:ListItem><asp:ListItem>Đà Nẵng</asp:ListItem>
                <asp:ListItem>Huế</asp:ListItem><asp:ListItem>Cần Thơ</asp:ListItem>
            </asp:DropDownList>
        </td></tr>
        <tr><td>CMND</td><td><asp:TextBox ID="txtCMND" runat="server" /></td></tr>
        <tr><td>Số điện thoại</td><td><asp:TextBox ID="txtSodt" runat="server" /></td></tr>
        <tr><td>Username</td><td><asp:TextBox ID="txtUsername" runat="server" />
            <asp:Button ID="btKiemtra" runat="server" Text="Kiểm tra" OnClick="btKiemtra_Click" /> <asp:Label ID="lbcheckuser" runat="server" /></td></tr>
        <tr><td>Password</td><td><asp:TextBox ID="txtPassword1" runat="server" TextMode="Password" /></td></tr>
        <tr><td>Nhập lại password</td><td><asp:TextBox ID="txtPassword2" runat="server" TextMode="Password" /></td></tr>
        <tr><td>Email</td><td><asp:TextBox ID="txtEmail" runat="server" />
            <asp:Button ID="btcheckemail" runat="server" Text="Kiểm tra" OnClick="btcheckemail_Click" /> <asp:Label ID="lbcheckemail" runat="server" /></td></tr>
        <tr><td>Nhập lại email</td><td><asp:TextBox ID="txtEmail2" runat="server" /></td></tr>
        <tr><td><img src="captch.aspx" alt="captcha" /></td><td><asp:TextBox ID="txtMakt" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btOK" runat="server" Text="Đăng ký" OnClick="btOK_Click" />
    <asp:Button ID="btCancer" runat="server" Text="Hủy" OnClientClick="this.form.reset(); return false;" />
    <asp:Label ID="lbThongbao" runat="server" />
</asp:Content>
