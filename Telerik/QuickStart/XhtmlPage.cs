using System;

namespace Telerik.QuickStart
{
    /// <summary>
    /// The base class of the example pages.
    /// </summary>
    public class XhtmlPage : System.Web.UI.Page
    {
    }
}
