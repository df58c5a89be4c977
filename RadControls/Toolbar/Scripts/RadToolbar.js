/// <summary>
/// The browser side of the toolbar; RadToolbar.InitScriptInitiliazer sets the fields and calls
/// Start. The buttons' objects are window[id] for each id in ButtonIDArray.
/// </summary>
function RadToolbar(id)
{
	this.ID = id;
	this.ButtonIDArray = new Array();
	this.ButtonCommandArray = new Array();
	this.SeparatorIDArray = new Array();
	this.UniqueID = id;
	this.DisplayEnds = true;
	this.NumberOfButtons = 0;
	this.HiddenInputID = id + "_Hidden";
	this.Orientation = "Horizontal";
	this.ShortcutKey = "Alt";
	this.Skin = "default";
	this.DockableObjectID = "";
	this.ImagesPath = "";
	this.AutoPostBack = false;
	this.CausesValidation = true;
	this.PostBackFunction = "";
	this.UseFadeEffect = false;
}

RadToolbar.prototype.Start = function ()
{
	var toolbar = this;
	this.SaveState();
	document.addEventListener("keydown", function (e) { toolbar.KeyDown(e); }, false);
};

RadToolbar.prototype.Buttons = function ()
{
	var buttons = new Array();
	for (var i = 0; i < this.ButtonIDArray.length; i++) buttons.push(window[this.ButtonIDArray[i]]);
	return buttons;
};

/// <summary>
/// Writes "Orientation#CommandName,Enabled,Hidden,Toggled#..." into the hidden input, the form
/// that RadToolbar.ProcessPostData reads on the server.
/// </summary>
RadToolbar.prototype.SaveState = function ()
{
	var state = this.Orientation;
	var buttons = this.Buttons();
	for (var i = 0; i < buttons.length; i++)
	{
		var button = buttons[i];
		state += "#" + button.CommandName + "," + (button.Enabled ? 1 : 0) + "," + (button.Hidden ? 1 : 0) + "," + (button.Toggled ? 1 : 0);
	}
	document.getElementById(this.HiddenInputID).value = state;
};

RadToolbar.prototype.ButtonClicked = function (button)
{
	if (button.IsToggle)
	{
		if (button.ButtonGroup)
		{
			var buttons = this.Buttons();
			for (var i = 0; i < buttons.length; i++)
			{
				if (buttons[i] != button && buttons[i].ButtonGroup == button.ButtonGroup && buttons[i].Toggled)
				{
					buttons[i].Toggled = false;
					buttons[i].UpdateClass();
				}
			}
			button.Toggled = true;
		}
		else button.Toggled = !button.Toggled;
		button.UpdateClass();
	}
	this.SaveState();

	if (!this.AutoPostBack) return;
	if (this.CausesValidation && button.CausesValidation && typeof (Page_ClientValidate) == "function" && !Page_ClientValidate()) return;
	eval(this.PostBackFunction.replace("@@arguments@@", ("onclick#" + button.CommandName).replace(/\\/g, "\\\\").replace(/'/g, "\\'")));
};

/// <summary>
/// A button's AccessKey pressed while ShortcutKey (Alt or Control) is held clicks that button.
/// </summary>
RadToolbar.prototype.KeyDown = function (e)
{
	if (!(this.ShortcutKey == "Control" ? e.ctrlKey : e.altKey)) return;
	var key = String.fromCharCode(e.keyCode).toLowerCase();
	var buttons = this.Buttons();
	for (var i = 0; i < buttons.length; i++)
	{
		if (buttons[i].AccessKey && buttons[i].AccessKey.toLowerCase() == key)
		{
			e.preventDefault();
			buttons[i].Click();
			return;
		}
	}
};
