/*
 * Empty base page class; every member is inherited from System.Web.UI.Page.
 */
using System;

namespace FT.EndUserDetails
{
    public class BasePage : System.Web.UI.Page
    {
    }
}
