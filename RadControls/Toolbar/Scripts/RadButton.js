/// <summary>
/// The browser side of a toolbar button; RadToolbarButton.InitScriptInitiliazer sets the fields
/// and calls Start. Clicks go to the toolbar object window[toolbarId], looked up at click time.
/// </summary>
function RadToolbarButton(id, toolbarId)
{
	this.ID = id;
	this.ToolbarID = toolbarId;
	this.IsToggle = false;
	this.CommandName = "";
	this.Enabled = true;
	this.Hidden = false;
	this.DisplayType = "ImageOnly";
	this.Skin = "default";
	this.CausesValidation = true;
	this.AccessKey = "";
	this.Toggled = false;
	this.ButtonGroup = "";
	this.MouseOver = false;
}

RadToolbarButton.prototype.Start = function ()
{
	var element = document.getElementById(this.ID);
	var button = this;
	if (this.Hidden) element.style.display = "none";
	element.onmouseover = function () { button.MouseOver = true; button.UpdateClass(); };
	element.onmouseout = function () { button.MouseOver = false; button.UpdateClass(); };
	element.onclick = function () { button.Click(); };
	this.UpdateClass();
};

/// <summary>
/// Ends the class that the server rendered in the state: _disabled, _toggled, _over or _normal.
/// </summary>
RadToolbarButton.prototype.UpdateClass = function ()
{
	var element = document.getElementById(this.ID);
	var state = !this.Enabled ? "disabled" : this.Toggled ? "toggled" : this.MouseOver ? "over" : "normal";
	element.className = element.className.replace(/_(normal|over|toggled|disabled)$/, "") + "_" + state;
};

RadToolbarButton.prototype.Click = function ()
{
	if (!this.Enabled) return;
	window[this.ToolbarID].ButtonClicked(this);
};
