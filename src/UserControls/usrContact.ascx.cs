/*
 * Exposes the contact labels' text as string properties, one per label. Each getter and setter
 * passes straight through to the like-named label's Text, with no conversion, validation or
 * storage of its own, so the labels hold the values.
 */
using System;

public partial class UserControls_usrContact : System.Web.UI.UserControl
{
    /// <summary>
    /// The getter returns whatever the label currently shows, whether set here or elsewhere.
    /// </summary>
    public string lblAdd1Text
    {
        get { return lblAdd1.Text; }
        set { lblAdd1.Text = value; }
    }

    public string lblAdd2Text
    {
        get { return lblAdd2.Text; }
        set { lblAdd2.Text = value; }
    }

    public string lblAdd3Text
    {
        get { return lblAdd3.Text; }
        set { lblAdd3.Text = value; }
    }

    /// <summary>
    /// Like the others, this stores the value as given; an empty string leaves the label blank.
    /// </summary>
    public string lblCountryText
    {
        get { return lblCountry.Text; }
        set { lblCountry.Text = value; }
    }

    public string lblStateText
    {
        get { return lblState.Text; }
        set { lblState.Text = value; }
    }

    public string lblCityText
    {
        get { return lblCity.Text; }
        set { lblCity.Text = value; }
    }

    public string lblPinText
    {
        get { return lblPin.Text; }
        set { lblPin.Text = value; }
    }

    /// <summary>
    /// The getter and setter reach only this label; each label has its own property.
    /// </summary>
    public string lblPhoneText
    {
        get { return lblPhone.Text; }
        set { lblPhone.Text = value; }
    }

    public string lblPhoneOffText
    {
        get { return lblPhoneOff.Text; }
        set { lblPhoneOff.Text = value; }
    }

    public string lblMobileText
    {
        get { return lblMobile.Text; }
        set { lblMobile.Text = value; }
    }

    public string lblFaxText
    {
        get { return lblFax.Text; }
        set { lblFax.Text = value; }
    }

    public string lblFaxOffText
    {
        get { return lblFaxOff.Text; }
        set { lblFaxOff.Text = value; }
    }

    /// <summary>
    /// The value is shown as given, with no check on its format.
    /// </summary>
    public string lblEmailText
    {
        get { return lblEmail.Text; }
        set { lblEmail.Text = value; }
    }
}
