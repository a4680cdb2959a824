' Shows each user who has more than one distinct verification policy, with one grid row per such
' policy, and lets the visitor change or keep the grid's page size and sort. On the first request
' Page_Load restores both from the CheckConflictsGridLayout cookie. The actions combo box either
' writes that cookie or applies a new page size, where 0 turns paging off. The grid fetches its
' rows through NeedDataSource each time it binds.
Imports System
Imports System.Configuration
Imports System.Data
Imports System.Data.Common
Imports System.Web
Imports Telerik.Web.UI

Partial Class admin_passwordresetportal_verificationpolicies_checkconflicts
	Inherits System.Web.UI.Page

	Protected Sub Page_Load(sender As Object, e As EventArgs) Handles Me.Load
		AddHandler RadGrid1.NeedDataSource, AddressOf RadGrid1_NeedDataSource
		AddHandler GridActionsComboBox.SelectedIndexChanged, AddressOf GridActionsComboBox_SelectedIndexChanged
		AddHandler ReturnButton.Click, AddressOf ReturnButton_Click
		Dim layout As HttpCookie = Request.Cookies("CheckConflictsGridLayout")
		If Not IsPostBack AndAlso layout IsNot Nothing Then
			' A stored 0 turns paging off, matching what the Save action writes for an unpaged
			' grid.
			SetPageSize(CInt(layout("PageSize")))
			If layout("Sort") <> "" Then RadGrid1.MasterTableView.SortExpressions.AddSortExpression(layout("Sort"))
		End If
	End Sub

	' One row per policy and user, for each user to whom more than one distinct policy applies.
	Protected Sub RadGrid1_NeedDataSource(sender As Object, e As GridNeedDataSourceEventArgs)
		Dim settings As ConnectionStringSettings = ConfigurationManager.ConnectionStrings("Security")
		Dim factory As DbProviderFactory = DbProviderFactories.GetFactory(settings.ProviderName)
		Using connection As DbConnection = factory.CreateConnection()
			connection.ConnectionString = settings.ConnectionString
			Dim adapter As DbDataAdapter = factory.CreateDataAdapter()
			adapter.SelectCommand = connection.CreateCommand()
			' MIN(PermissionsAppliedTo) folds several link rows for the same policy and user into
			' one; for example, a user linked to policies 3, 3 and 5 counts two distinct policies
			' and yields two rows, while a user linked only to 3 twice is left out.
			adapter.SelectCommand.CommandText = "SELECT p.VerificationPolicyID, PolicyName, PolicyDescription, UserID, MIN(PermissionsAppliedTo) AS PermissionsAppliedTo " &
				"FROM VerificationPolicies p JOIN VerificationPolicyUsers u ON u.VerificationPolicyID = p.VerificationPolicyID " &
				"WHERE UserID IN (SELECT UserID FROM VerificationPolicyUsers GROUP BY UserID HAVING COUNT(DISTINCT VerificationPolicyID) > 1) " &
				"GROUP BY p.VerificationPolicyID, PolicyName, PolicyDescription, UserID ORDER BY UserID, p.VerificationPolicyID"
			Dim table As New DataTable()
			adapter.Fill(table)
			RadGrid1.DataSource = table
		End Using
	End Sub

	Private Sub SetPageSize(size As Integer)
		RadGrid1.AllowPaging = size > 0
		If size > 0 Then RadGrid1.PageSize = size
		RadGrid1.CurrentPageIndex = 0
	End Sub

	Protected Sub GridActionsComboBox_SelectedIndexChanged(sender As Object, e As EventArgs)
		Dim value As String = GridActionsComboBox.SelectedValue
		If value = "Save" Then
			Dim layout As New HttpCookie("CheckConflictsGridLayout")
			' An unpaged grid is saved as 0, which SetPageSize reads back as paging off.
			layout("PageSize") = If(RadGrid1.AllowPaging, RadGrid1.PageSize, 0).ToString()
			layout("Sort") = RadGrid1.MasterTableView.SortExpressions.GetSortString()
			layout.Expires = DateTime.Now.AddYears(1)
			Response.Cookies.Add(layout)
		ElseIf value <> "" Then
			SetPageSize(CInt(value))
			RadGrid1.Rebind()
		End If
		' Resetting the selection lets the same action be picked again and raise the event once
		' more.
		GridActionsComboBox.ClearSelection()
	End Sub

	Protected Sub ReturnButton_Click(sender As Object, e As EventArgs)
		Response.Redirect("default.aspx")
	End Sub
End Class
