/*
 * Declares the ASP.NET application class, whose lifecycle handlers for start, session, request,
 * authentication, error and shutdown are all empty, so it adds no behaviour of its own; the
 * constructor only creates a component container through InitializeComponent.
 */
using System;
using System.ComponentModel;

public class Global : System.Web.HttpApplication
{
    private System.ComponentModel.IContainer components;

    public Global()
    {
        InitializeComponent();
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    public void Application_Start(Object sender, EventArgs e)
    {
    }

    public void Session_Start(Object sender, EventArgs e)
    {
    }

    public void Application_BeginRequest(Object sender, EventArgs e)
    {
    }

    public void Application_AuthenticateRequest(Object sender, EventArgs e)
    {
    }

    public void Application_Error(Object sender, EventArgs e)
    {
    }

    public void Session_End(Object sender, EventArgs e)
    {
    }

    public void Application_End(Object sender, EventArgs e)
    {
    }
}
