<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ToolbarExamplesCS.Toolbar.Examples.Functionality.Templates.DefaultCS" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>RadToolbar: Templates</title>
</head>
<body>
	<form id="form1" runat="server">
		<radT:RadToolbar ID="RadToolbar1" runat="server">
			<Items>
				<radT:RadToolbarButton CommandName="new" ToolTip="New card" />
				<radT:RadToolbarButton CommandName="save" ToolTip="Save card" />
				<radT:RadToolbarSeparator />
				<radT:RadToolbarTemplateButton>
					<ButtonTemplate>
						<asp:Calendar ID="Calendar1" runat="server" OnSelectionChanged="on_cal_sel_changed" />
					</ButtonTemplate>
				</radT:RadToolbarTemplateButton>
			</Items>
		</radT:RadToolbar>
		<p>Greeting title: <input type="text" id="greetingText" runat="server" /></p>
		<p>Send on: <input type="text" id="sendDate" runat="server" /> (pick a day in the calendar)</p>
		<p>To: <input type="text" id="recipientName" runat="server" /> e-mail: <input type="text" id="recipientEmail" runat="server" /></p>
		<p>From: <input type="text" id="senderName" runat="server" /> e-mail: <input type="text" id="senderEmail" runat="server" /></p>
		<p><textarea id="greeting" runat="server" rows="5" cols="60"></textarea></p>
	</form>
</body>
</html>
