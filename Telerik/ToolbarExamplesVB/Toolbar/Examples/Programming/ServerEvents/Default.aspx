<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ToolbarExamplesVB.Toolbar.Examples.Programming.ServerEvents.DefaultVB" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>RadToolbar: ServerEvents</title>
</head>
<body>
	<form id="form1" runat="server">
		<radT:RadToolbar ID="toolbar1" runat="server" AutoPostBack="True">
			<Items>
				<radT:RadToolbarButton CommandName="new" DisplayType="TextOnly" />
				<radT:RadToolbarButton CommandName="open" DisplayType="TextOnly" />
				<radT:RadToolbarButton CommandName="save" DisplayType="TextOnly" />
				<radT:RadToolbarSeparator />
				<radT:RadToolbarToggleButton CommandName="bold" DisplayType="TextOnly" />
				<radT:RadToolbarToggleButton CommandName="italic" DisplayType="TextOnly" />
				<radT:RadToolbarToggleButton CommandName="underline" DisplayType="TextOnly" />
				<radT:RadToolbarSeparator />
				<radT:RadToolbarToggleButton CommandName="left" ButtonGroup="align" Toggled="True" DisplayType="TextOnly" />
				<radT:RadToolbarToggleButton CommandName="center" ButtonGroup="align" DisplayType="TextOnly" />
				<radT:RadToolbarToggleButton CommandName="right" ButtonGroup="align" DisplayType="TextOnly" />
			</Items>
		</radT:RadToolbar>
		<p><asp:Label ID="label1" runat="server" /></p>
	</form>
</body>
</html>
