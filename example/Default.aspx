<%@ Page Language="C#" %>
<%@ Register TagPrefix="ignav" Namespace="Infragistics.WebUI.UltraWebNavigator" Assembly="Infragistics.WebUI.UltraWebNavigator" %>
<script runat="server">
	void Menu1_MenuItemClicked(object sender, WebMenuItemEventArgs e)
	{
		Clicked.Text = "Clicked: " + e.Item.Text;
	}
</script>
<!DOCTYPE html>
<html>
<head><title>Menu example</title></head>
<body>
<form id="form1" runat="server">
	<ignav:UltraWebMenu ID="Menu1" runat="server" OnMenuItemClicked="Menu1_MenuItemClicked">
		<Items>
			<ignav:Item Text="File">
				<Items>
					<ignav:Item Text="Open" />
					<ignav:Item Text="Save" />
					<ignav:Item Separator="true" />
					<ignav:Item Text="Exit" TargetUrl="Default.aspx" />
				</Items>
			</ignav:Item>
			<ignav:Item Text="Help">
				<Items>
					<ignav:Item Text="About" />
				</Items>
			</ignav:Item>
		</Items>
	</ignav:UltraWebMenu>
	<p><asp:Label ID="Clicked" runat="server" /></p>
</form>
</body>
</html>
