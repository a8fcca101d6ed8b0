<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeBehind="AdminBannerMaster.aspx.cs" Inherits="Admin_AdminBannerMaster" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdBanner" runat="server" AutoGenerateColumns="false" Width="100%">
        <Columns>
            <asp:HyperLinkField HeaderText="Banner Tool Tip" DataTextField="BannerToolTip" DataNavigateUrlFields="BannerId,WebsitePageMasterId,ProductId"
                DataNavigateUrlFormatString="AddBanner.aspx?BannerID={0}&amp;WebPageID={1}&amp;ProdID={2}" />
            <asp:BoundField HeaderText="Page" DataField="Page" />
            <asp:BoundField HeaderText="Category" DataField="Category" />
            <asp:CheckBoxField HeaderText="Active" DataField="IsActive" />
        </Columns>
    </asp:GridView>
</asp:Content>
