<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ToolbarExamplesVB.Toolbar.Examples.Functionality.Skinning.DefaultVB" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>RadToolbar: Skinning</title>
</head>
<body>
	<form id="form1" runat="server">
		<radT:RadToolbar ID="RadToolbar1" runat="server">
			<Items>
				<radT:RadToolbarButton CommandName="new" ToolTip="New" />
				<radT:RadToolbarButton CommandName="open" ToolTip="Open" />
				<radT:RadToolbarButton CommandName="save" ToolTip="Save" />
				<radT:RadToolbarSeparator />
				<radT:RadToolbarToggleButton CommandName="bold" ButtonText="Bold" DisplayType="TextOnly" />
			</Items>
		</radT:RadToolbar>
		<p>Choose a skin:</p>
		<asp:RadioButton ID="macOS" runat="server" Text="macOS" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="Office12" runat="server" Text="Office12" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="Office2003" runat="server" Text="Office2003" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="Office2000" runat="server" Text="Office2000" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="VSNET" runat="server" Text="VSNET" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="monochrome" runat="server" Text="monochrome" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="ExplorerXP" runat="server" Text="ExplorerXP" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="winAmpModern" runat="server" Text="winAmpModern" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="Glassy" runat="server" Text="Glassy" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
		<asp:RadioButton ID="Green" runat="server" Text="Green" GroupName="skins" AutoPostBack="True" OnCheckedChanged="Checked" /><br />
	</form>
</body>
</html>
