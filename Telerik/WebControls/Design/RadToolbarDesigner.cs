/*
 * Renders a design-time placeholder for the toolbar: a div with the control's client ID and inline
 * style, labelled with fixed text instead of real buttons.
 */
using System.ComponentModel; 
using System.Web.UI.WebControls; 
using System.Web.UI; 
using System.Web.UI.Design; 
using Telerik.WebControls; 

namespace Telerik.WebControls.Design 
{ 
	public class RadToolbarDesigner : ControlDesigner 
	{ 
		public RadToolbarDesigner() {} 

		public override string GetDesignTimeHtml() 
		{ 
			// set a reference to the relevant component 
			RadToolbar toolbar = (RadToolbar)this.Component; 
			
			// When no style attribute is set, the lookup gives null, which concatenates as an
			// empty style value.
			return "<div id=" + toolbar.ClientID + " style=\"" + toolbar.Attributes["style"] + "\">RadToolBar</div>";
		} 
	} 
} 
