<%@ Page Language="C#" %>
<%-- The toolbar's features that no example page shows, for the site tests. --%>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		events.OnClick += delegate(object source, Telerik.WebControls.RadToolbarClickEventArgs click) { result.Text = click.Button.CommandName + " clicked"; };
	}

	protected void Page_PreRender(object sender, EventArgs e)
	{
		state.Text = "mark " + ((Telerik.WebControls.RadToolbarToggleButton) plain.Items.GetButtonByCommandName("mark")).Toggled;
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>RadToolbar: test page</title>
</head>
<body>
	<form id="form1" runat="server">
		<radT:RadToolbar ID="content" runat="server" ContentFile="~/tests/Toolbar.xml" />
		<radT:RadToolbar ID="unskinned" runat="server" Skin="nosuchskin">
			<Items>
				<radT:RadToolbarButton CommandName="lost" />
			</Items>
		</radT:RadToolbar>
		<radT:RadToolbar ID="plain" runat="server">
			<Items>
				<radT:RadToolbarToggleButton CommandName="mark" DisplayType="TextOnly" />
			</Items>
		</radT:RadToolbar>
		<radT:RadToolbar ID="events" runat="server" AutoPostBack="True">
			<Items>
				<radT:RadToolbarButton CommandName="keyed" AccessKey="K" DisplayType="TextOnly" />
				<radT:RadToolbarButton CommandName="off" Enabled="False" DisplayType="TextOnly" />
				<radT:RadToolbarButton CommandName="gone" Hidden="True" DisplayType="TextOnly" />
			</Items>
		</radT:RadToolbar>
		<p><asp:Label ID="state" runat="server" /> <asp:Label ID="result" runat="server" /></p>
		<input type="submit" id="send" value="Submit" />
	</form>
</body>
</html>
