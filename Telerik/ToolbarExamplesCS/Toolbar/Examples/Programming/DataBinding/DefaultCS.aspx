<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ToolbarExamplesCS.Toolbar.Examples.Programming.DataBinding.DefaultCS" %>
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
