<%@ Page Language="vb" AutoEventWireup="false" CodeFile="checkconflicts.aspx.vb" Inherits="admin_passwordresetportal_verificationpolicies_checkconflicts" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <link href="~/App_Themes/stylesheet-8000.css" rel="stylesheet" type="text/css" />
    <link href="~/App_Themes/Menu.Metro.css" rel="stylesheet" type="text/css" />

	<script type="text/javascript" src="/App_JScript/jquery-1.9.1.min.js"></script>
	<script type="text/javascript" src="/App_JScript/cs_library-8397.min.js"></script>

	<title></title> 
    
	<asp:literal id="litHead" runat="server" />

    <telerik:radcodeblock runat="server">
		<img src="../../../App_Themes/Purple/Images/spinner.gif" style="display: none;" /> <!-- This is used to preload images needed for the Telerik Progress Manager -->
		<link href="<%=Telerik.Web.SkinRegistrar.GetWebResourceUrl(Page, GetType(Telerik.Web.UI.RadGrid), "Telerik.Web.UI.Skins.Metro.Common.radActionsSprite.png") %>" rel="stylesheet" />
    </telerik:radcodeblock>
    
    <style type="text/css">
    html, body, form 
        {
        height:100%;
        margin:0;
        padding:0;
        
        }
     </style>
</head>
<body>
    <form id="form1" runat="server">
     <Telerik:RadScriptManager ID="RadScriptManager1" AsyncPostBackTimeOut="3600" runat="server">		
    </Telerik:RadScriptManager>
    <Telerik:RadAjaxManager ID="RadAjaxManager1" AsyncPostBackTimeout="3600" runat="server">
        <AjaxSettings>
            <Telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <Telerik:AjaxUpdatedControl ControlID="RadGrid1" />
                </UpdatedControls>
            </Telerik:AjaxSetting>
        </AjaxSettings>
    </Telerik:RadAjaxManager>
    <div id="outerPageContainer" class="outerPageContainer">
        <Telerik:RadAjaxPanel ID="MainPanel" runat="server" Width="100%" Height="100%" CssClass="mainPanel">
        <div id="innerPageContainer" class="innerPageContainer" style="overflow: auto; height: 100%;">
        <div id="paddingContainer" class="paddingContainer">
     <div class="title"><asp:Image ID="Image2" ImageUrl="~/images/black-user-account-policies-16.png" ImageAlign="Baseline" runat="server" />&nbsp;Users in Multiple Policies</div> 
    <div class="line" style="width: 300px;"></div> 
    If more than one Verification Policy has been applied to a user, they will be listed below in the grid. The order in which policies are applied to a user's account can be set on the previous screen.<br /><br />
    <br />

    <!-- HierarchyLoadMode is required as part of MasterTableView so the expand/collapse images show for the Email Notification Groups rows -->
     <Telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowSorting="True" ShowStatusBar="true" Skin="Metro" AutoGenerateColumns="false" AllowColumnResize="True" PageSize="10" EnableLinqExpressions="false" >
       <MasterTableView DataKeyNames="VerificationPolicyID,PolicyName" ClientDataKeyNames="VerificationPolicyID,PolicyName" AllowFilteringByColumn="false" PagerStyle-Mode="NextPrevAndNumeric" HierarchyLoadMode="ServerBind">
            <Columns>
                <Telerik:GridTemplateColumn DataField="VerificationPolicyID" UniqueName="VerificationPolicyID" SortExpression="VerificationPolicyID" HeaderText="VerificationPolicyID" DataType="System.Int32" Visible="false" >
                    <ItemTemplate><%#Eval("VerificationPolicyID")%></ItemTemplate>
                    <ItemStyle />
                </Telerik:GridTemplateColumn>

                <Telerik:GridTemplateColumn UniqueName="PolicyName" DataField="PolicyName" SortExpression="PolicyName" HeaderText="Policy Name" HeaderStyle-HorizontalAlign="Left" ItemStyle-HorizontalAlign="Left" >
                    <ItemTemplate>
            <%#HttpUtility.HtmlEncode(Eval("PolicyName").ToString())%>
            </ItemTemplate>  
                </Telerik:GridTemplateColumn>

                <Telerik:GridTemplateColumn DataField="PolicyDescription" UniqueName="PolicyDescription" SortExpression="PolicyDescription" HeaderText="Policy Description" DataType="System.String" >
                    <ItemTemplate><%#HttpUtility.HtmlEncode(Eval("PolicyDescription").ToString())%></ItemTemplate>  
                    <ItemStyle />
                </Telerik:GridTemplateColumn>

                <Telerik:GridTemplateColumn DataField="UserID" UniqueName="UserID" SortExpression="UserID" HeaderText="UserID Affected" DataType="System.String" >
                    <ItemTemplate><%#HttpUtility.HtmlEncode(Eval("UserID").ToString())%></ItemTemplate>  
                    <ItemStyle />
                </Telerik:GridTemplateColumn>

                <Telerik:GridTemplateColumn DataField="PermissionsAppliedTo" UniqueName="PermissionsAppliedTo" SortExpression="PermissionsAppliedTo" HeaderText="Permissions Applied Via" DataType="System.String" >
                    <ItemTemplate><%#HttpUtility.HtmlEncode(Eval("PermissionsAppliedTo").ToString())%></ItemTemplate>  
                    <ItemStyle />
                </Telerik:GridTemplateColumn>
               
            </Columns>
        </MasterTableView>
        <GroupingSettings CaseSensitive="false" />
        <ClientSettings AllowColumnsReorder="True" ReorderColumnsOnClient="False" ColumnsReorderMethod="Reorder" 
                EnableRowHoverStyle="true" >
            <Selecting AllowRowSelect="False" />
            <Resizing AllowResizeToFit="True" AllowColumnResize="True" AllowRowResize="false" ResizeGridOnColumnResize="False" ClipCellContentOnResize="False" EnableRealTimeResize="False" />
        </ClientSettings>
            
        <FilterMenu Skin="Metro" EnableTheming="True">
            <CollapseAnimation Type="OutQuint" Duration="200"></CollapseAnimation>
        </FilterMenu>
    </Telerik:RadGrid>
    <div style="margin-top: 8px;">
    <asp:LinkButton ID="ReturnButton" cssclass="stLink" CausesValidation="false" runat="server">Return</asp:LinkButton>&nbsp;|&nbsp;
    <div id="GridActions" style="display:inline;" runat="server">
        <telerik:RadComboBox ID="GridActionsComboBox" runat="server" Skin="Metro" Width="160px" AutoPostBack="true" OnClientSelectedIndexChanging="GridActionsIndexChanging">
        <Items>
        <telerik:RadComboBoxItem Text="Grid Layout Actions..." Font-Italic="true">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Save Grid Layout" Value="Save" ImageUrl="/images/black-save-16.png">
        </telerik:RadComboBoxItem>       
        <telerik:RadComboBoxItem Text="Reset to 10 Records" Value="10" ImageUrl="/images/black-bars-10-16.png">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Reset to 20 Records" Value="20" ImageUrl="/images/black-bars-20-16.png">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Reset to 30 Records" Value="30" ImageUrl="/images/black-bars-30-16.png">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Reset to 40 Records" Value="40" ImageUrl="/images/black-bars-40-16.png">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Reset to 50 Records" Value="50" ImageUrl="/images/black-bars-50-16.png">
        </telerik:RadComboBoxItem>
        <telerik:RadComboBoxItem Text="Reset to All Records" Value="0" ImageUrl="/images/black-bars-all-16.png">
        </telerik:RadComboBoxItem>					
        </Items>
        </telerik:RadComboBox>
    </div>
    </div>
    </div>
    </div>
    </Telerik:RadAjaxPanel>
    </div>
    
    </form>
</body>
</html>
