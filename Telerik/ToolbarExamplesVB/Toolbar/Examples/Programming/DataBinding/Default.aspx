<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ToolbarExamplesVB.Toolbar.Examples.Programming.DataBinding.DefaultVB" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>RadToolbar: DataBinding</title>
</head>
<body>
	<form id="form1" runat="server">
		<radT:RadToolbar ID="toolbar1" runat="server" />
	</form>
</body>
</html>
