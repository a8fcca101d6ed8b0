<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeBehind="AddBanner.aspx.cs" Inherits="Admin_AddBanner" MaintainScrollPositionOnPostBack="true" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table width="100%">
        <tr>
            <td colspan="2">
                <table>
                    <tr>
                        <td align="left">
                            <asp:Label ID="lblPageType" runat="server" Text="Select Page : "></asp:Label>
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlPageType" runat="server" Width="250px" AutoPostBack="true"
                                OnSelectedIndexChanged="ddlPageType_SelectedIndexChanged">
                            </asp:DropDownList>
                        </td>
                        <td align="left">
                            <asp:Label ID="lblCategory" runat="server" Text="Select Category : "></asp:Label>
                        </td>
                        <td align="left">
                            <asp:DropDownList ID="ddlCategory" runat="server" Width="250px" AutoPostBack="true">
                                <asp:ListItem Value="0" Text="----Select---"></asp:ListItem>
                            </asp:DropDownList>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td>
                <asp:Label ID="lbltooltip" runat="server" Text="Banner Tool Tip :"></asp:Label>
            </td>
            <td>
                <asp:TextBox ID="txttooltip" runat="server" Width="67%" CausesValidation="true"></asp:TextBox>
                <asp:Label ID="lbltitle" runat="server" Text="*" ForeColor="Red" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
            <td>
            </td>
            <td>
                <asp:FileUpload ID="FileUpload1" runat="server" />
                <asp:Label ID="lblimage" runat="server" Text="*" ForeColor="Red" Visible="false"></asp:Label>
                <asp:ImageButton ID="imgbtn1" runat="server" ImageUrl="~/images/ico_delete.gif" Visible="false"
                    OnClientClick="return confirm('Are you sure to delete this Banner?');" />
                <asp:Label ID="lblImageFile" runat="server" Text=""></asp:Label>
                <asp:Label ID="lblerror" runat="server" Text="Invalid File..!!" Visible="false" ForeColor="Red"></asp:Label>
            </td>
        </tr>
        <tr>
            <td>
            </td>
            <td>
                <asp:FileUpload ID="FileUpload2" runat="server" />
                <asp:Label ID="Label2" runat="server" Text="*" ForeColor="Red" Visible="false"></asp:Label>
                <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/ico_delete.gif" Visible="false"
                    OnClientClick="return confirm('Are you sure to delete this Left bg?');" />
                <asp:Label ID="lblBackground" runat="server" Text=""></asp:Label>
                &nbsp;
                <asp:Label ID="lbllefterror" runat="server" Text="Invalid File..!!" Visible="false" ForeColor="Red"></asp:Label>
            </td>
        </tr>
        <tr>
            <td>
            </td>
            <td>
                <asp:CheckBox ID="ChkActivate" runat="server" />
                <asp:Label ID="Label1" runat="server" Text="*" ForeColor="Red" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
            <td align="center">
                <asp:Image ID="imgBackground" runat="server" Width="50%" />
            </td>
            <td align="center">
                <asp:Image ID="ImgBanner" runat="server" Width="50%" />
            </td>
        </tr>
    </table>
</asp:Content>
