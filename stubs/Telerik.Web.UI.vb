' Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI.dll, commercial): only what checkconflicts.aspx and its
' code-behind use. AJAX controls are plain containers; settings only Telerik's client script reads are accepted.
Imports System
Imports System.Collections.Generic
Imports System.Data
Imports System.Web.UI
Imports System.Web.UI.WebControls

Namespace Telerik.Web
	Public Class SkinRegistrar
		Public Shared Function GetWebResourceUrl(page As Page, type As Type, name As String) As String
			Return page.ClientScript.GetWebResourceUrl(type, name)
		End Function
	End Class
End Namespace

Namespace Telerik.Web.UI
	Public Class RadCodeBlock : Inherits Control : End Class
	Public Class RadAjaxPanel : Inherits Panel : End Class

	' The managers render nothing; the AjaxSettings inside are not parsed.
	Public Class RadScriptManager : Inherits Control
		Public Property AsyncPostBackTimeout As Integer
		Protected Overrides Sub Render(writer As HtmlTextWriter)
		End Sub
	End Class
	Public Class RadAjaxManager : Inherits RadScriptManager : End Class

	' Takes any attribute; only Telerik's client script reads them.
	Public Class ClientOnlySettings : Implements IAttributeAccessor
		''' <summary>
		''' Values given in markup are dropped and read back as Nothing, whereas Telerik keeps them
		''' in typed properties that server code can read.
		''' </summary>
		Public Function GetAttribute(key As String) As String Implements IAttributeAccessor.GetAttribute
			Return Nothing
		End Function
		Public Sub SetAttribute(key As String, value As String) Implements IAttributeAccessor.SetAttribute
		End Sub
	End Class

	Public Class GridClientSettings : Inherits ClientOnlySettings
		Public ReadOnly Property Selecting As New ClientOnlySettings
		Public ReadOnly Property Resizing As New ClientOnlySettings
		Public ReadOnly Property CollapseAnimation As New ClientOnlySettings
	End Class

	Public Class GridTemplateColumn : Inherits TemplateField
		Public Property DataField As String
		Public Property UniqueName As String
		Public Property DataType As String
	End Class

	Public Class GridTableView : Inherits ClientOnlySettings
		Public ReadOnly Property Columns As New List(Of GridTemplateColumn)
		Public ReadOnly Property SortExpressions As New GridSortExpressionCollection
	End Class

	' Single-column sorting: a new expression replaces the one held.
	Public Class GridSortExpressionCollection
		Private Expression As String
		Public Sub AddSortExpression(expression As String)
			Me.Expression = expression
		End Sub
		Public Function GetSortString() As String
			Return Expression
		End Function
	End Class

	Public Class GridNeedDataSourceEventArgs : Inherits EventArgs : End Class

	' ASP.NET's GridView pages, sorts and shows the columns of MasterTableView.
	Public Class RadGrid : Inherits GridView
		Public Event NeedDataSource As EventHandler(Of GridNeedDataSourceEventArgs)
		Public ReadOnly Property MasterTableView As New GridTableView
		Public ReadOnly Property GroupingSettings As New ClientOnlySettings
		Public ReadOnly Property ClientSettings As New GridClientSettings
		Public ReadOnly Property FilterMenu As New GridClientSettings

		Public Property CurrentPageIndex As Integer
			Get
				Return PageIndex
			End Get
			Set(value As Integer)
				PageIndex = value
			End Set
		End Property

		Protected Overrides Sub OnInit(e As EventArgs)
			MyBase.OnInit(e)
			Attributes.Clear()
			EmptyDataText = "No records to display."
			For Each column As GridTemplateColumn In MasterTableView.Columns
				Columns.Add(column)
			Next
		End Sub

		Protected Overrides Function SaveViewState() As Object
			Return New Pair(MyBase.SaveViewState(), MasterTableView.SortExpressions.GetSortString())
		End Function

		Protected Overrides Sub LoadViewState(state As Object)
			MyBase.LoadViewState(CType(state, Pair).First)
			MasterTableView.SortExpressions.AddSortExpression(CStr(CType(state, Pair).Second))
		End Sub

		Protected Overrides Sub PerformSelect()
			RaiseEvent NeedDataSource(Me, New GridNeedDataSourceEventArgs)
			' The cast means only a DataTable works as the data source here, while Telerik's
			' RadGrid also binds other sources such as lists.
			DataSource = New DataView(CType(DataSource, DataTable), "", MasterTableView.SortExpressions.GetSortString(), DataViewRowState.CurrentRows)
			MyBase.PerformSelect()
		End Sub

		Protected Overrides Sub OnPreRender(e As EventArgs)
			If RequiresDataBinding Then Rebind()
			MyBase.OnPreRender(e)
		End Sub

		Public Sub Rebind()
			DataBind()
		End Sub

		Protected Overrides Sub OnPageIndexChanging(e As GridViewPageEventArgs)
			PageIndex = e.NewPageIndex
			Rebind()
		End Sub

		' A second click on the same header reverses the order.
		Protected Overrides Sub OnSorting(e As GridViewSortEventArgs)
			With MasterTableView.SortExpressions
				' Clicks only toggle between ascending and descending, while Telerik's RadGrid by
				' default also clears the sort on a third click.
				.AddSortExpression(e.SortExpression & If(.GetSortString() = e.SortExpression & " ASC", " DESC", " ASC"))
			End With
			Rebind()
		End Sub
	End Class

	Public Class RadComboBoxItem : Inherits ClientOnlySettings
		Public Property Text As String
		Public Property Value As String = ""
	End Class

	' ASP.NET's DropDownList shows the RadComboBoxItems and raises SelectedIndexChanged.
	<ParseChildren(True)> Public Class RadComboBox : Inherits WebControl
		Public Event SelectedIndexChanged As EventHandler
		Public ReadOnly Property Items As New List(Of RadComboBoxItem)
		Private ReadOnly list As New DropDownList

		Public Property AutoPostBack As Boolean

		Public ReadOnly Property SelectedValue As String
			Get
				Return list.SelectedValue
			End Get
		End Property

		Public Sub ClearSelection()
			list.ClearSelection()
		End Sub

		Protected Overrides Sub OnInit(e As EventArgs)
			MyBase.OnInit(e)
			Attributes.Clear()
			list.ID = ID & "_Input"
			list.AutoPostBack = AutoPostBack
			Controls.Add(list)
			For Each item As RadComboBoxItem In Items
				list.Items.Add(New ListItem(item.Text, item.Value))
			Next
			AddHandler list.SelectedIndexChanged, Sub(sender, args) RaiseEvent SelectedIndexChanged(Me, args)
		End Sub
	End Class
End Namespace
