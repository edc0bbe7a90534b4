/*
 * Exposes the navigator panel's visibility as a settable property.
 */
using System;

public partial class MasterPage : System.Web.UI.MasterPage
{
    public bool DisplayNavigator
    {
        get { return pnlNavigator.Visible; }
        set { pnlNavigator.Visible = value; }
    }
}
