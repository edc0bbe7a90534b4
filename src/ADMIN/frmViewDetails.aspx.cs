/*
 * Shows, for the user and group held in session, the state of their pending modify requests and
 * the details they asked to change. On the first load it runs two independent lookups: one for
 * contact changes ('C') and one for mutual fund changes ('MF'). Each lookup first reads the
 * request status through stp_GetModifyUserStatus. When that status row carries a request id, it
 * then fetches the pending details into labels or the usrContact control. Each lookup opens its
 * own DataFetcher and closes it in finally, and errors are logged through LogWriter instead of
 * being raised. A menu switches between the MultiView panes, and FormatDOB rewrites day-month-year
 * text as DD-Mon-YYYY.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using GenericDBManipulation;
using FT.UserData;
using FT.iNetNet;

public partial class ADMIN_frmViewDetails : FT.EndUserDetails.BasePage 
{
    /// <summary>
    /// Data is loaded only on the first request, so on postbacks the labels keep their text through
    /// view state. If UserID or GroupId is missing from session, ToString throws before either
    /// lookup runs, and the catch below only logs the error.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // The navigator is hidden on every request, postbacks included, because this line sits
            // outside the IsPostBack check.
            this.Master.DisplayNavigator = false;
            if (!this.Page.IsPostBack)
            {
                // Selecting the first menu item and showing view 0 together keeps the highlighted
                // tab and the visible pane in step on first display.
                MnuViewDetails.Items[0].Selected = true;
                MViewViewDetails.ActiveViewIndex = 0;
                string strUserId = "";
                string strGroupId = "";
                                               
                strUserId = this.Session["UserID"].ToString();
                strGroupId = this.Session["GroupId"].ToString();

                // The two lookups catch their own exceptions, so a failure while filling contact
                // details does not stop the mutual fund details from loading.
                ViewContactDetails(strUserId, strGroupId);
                ViewMutualFundDetails(strUserId, strGroupId);

            }
        }
        catch (Exception Ex)
        {
            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "Page_Load", Ex.ToString());
        }
    }
    /// <summary>
    /// Fills the mutual fund status labels and the guardian and nominee labels. It uses one
    /// connection for two queries: first the status row, then the pending details for the request
    /// id that row returns.
    /// </summary>
    private void ViewMutualFundDetails(string strUserId, string strGroupId)
    {
        DataFetcher DBCon = null;
        try
        {
            // The connection string is resolved from the session UserID rather than from
            // strUserId; Page_Load passes the same session value, so the two agree there.
            string strConString = FT.iNetNet.CommonMethods.SetUserInfo(this.Session["UserID"].ToString()).WEBADMINConString;
            string strErrorMsg = "";
            string strSQL = "";
            int intError = 0;

            DataSet dsResult = new DataSet();

            DBCon = new DataFetcher(strConString);
            // Single quotes are doubled so that a quote inside an id stays within its SQL literal.
            // The trailing 'MF' selects the mutual fund request kind.
            strSQL = "Exec stp_GetModifyUserStatus '" + strUserId.Trim().Replace("'", "''") + "', '" + strGroupId.Trim().Replace("'", "''") + "','MF'";
            System.Data.DataTable dtTran1 = new System.Data.DataTable();
            // ExecuteTable reports failure through intError and strErrorMsg rather than by
            // throwing, so intError is checked before the table is used.
            dtTran1 = DBCon.ExecuteTable(strSQL, ref intError, ref strErrorMsg, 0);
            if (intError == 0)
            {
                // Only the first returned row is read; any further rows are ignored.
                if (dtTran1.Rows.Count > 0)
                {                    
                    string strStatusCode = Convert.ToString(dtTran1.Rows[0]["sStatusCode"]);
                    string strColor = "red";

                    string strModifyRequestId = "";
                    strModifyRequestId = dtTran1.Rows[0]["sModReqId"].ToString();

                    // Status codes 001 and 003 show in red and every other code shows in green,
                    // including an empty one; for example "002" turns green.
                    if (strStatusCode.Trim() == "001" || strStatusCode.Trim() == "003")
                    {
                        strColor = "red";
                    }
                    else
                    {
                        strColor = "green";
                    }

                    lblMRequestStatus.Style.Add("color", strColor);
                    lblMRequestStatus.Text = Convert.ToString(dtTran1.Rows[0]["sStatusDesc"]);                    
                    lblMReason.Text = Convert.ToString(dtTran1.Rows[0]["sReason"]);
                    // A null or unparseable dtModifiedDate throws here, and the outer catch then
                    // skips the detail query. The format gives a 12-hour time with an AM/PM
                    // marker.
                    lblMModifiedDate.Text = Convert.ToDateTime(dtTran1.Rows[0]["dtModifiedDate"]).ToString("dd-MMM-yyyy hh:mm:ss tt");

                    // A blank request id leaves only the status, reason and date labels filled.
                    if (strModifyRequestId.Trim() != "")
                    {
                        // The error fields are reset so a value left over from the status query
                        // cannot be read as a failure of the detail query.
                        strErrorMsg = "";
                        strSQL = "";
                        intError = 0;


                        strSQL = "Exec stp_GetModifyPendingUserMutualFundDetails '" + strModifyRequestId.Trim().Replace("'", "''") + "' ";
                        dsResult = DBCon.ExecuteDataSet(strSQL, ref intError, ref strErrorMsg);
                        if (intError == 0)
                        {
                            // Tables[0] is assumed to exist; a result set with no tables throws,
                            // and the outer catch logs it.
                            if (dsResult.Tables[0].Rows.Count > 0)
                            {
                                //Guardian Details - Start
                                lblGuardianFName.Text = dsResult.Tables[0].Rows[0]["sGuardianFName"].ToString();
                                lblGuardianLName.Text = dsResult.Tables[0].Rows[0]["sGuardianLName"].ToString();
                                lblGuardianPAN.Text = dsResult.Tables[0].Rows[0]["sGuardianPAN"].ToString();

                                //Nominee Details - Start
                                lblNomineeFName.Text = dsResult.Tables[0].Rows[0]["sNomineeFName"].ToString();
                                lblNomineeLName.Text = dsResult.Tables[0].Rows[0]["sNomineeLName"].ToString();
                                lblNomineeRelation.Text = dsResult.Tables[0].Rows[0]["sNomineeRelation"].ToString();
                                lblNomineeDOB.Text = dsResult.Tables[0].Rows[0]["sNomineeDOB"].ToString();
                                // FormatDOB is called only for non-empty text, since empty text
                                // has no dash and would only come back blank after a logged
                                // exception.
                                if (lblNomineeDOB.Text.Trim() != "")
                                {
                                    lblNomineeDOB.Text = this.FormatDOB(lblNomineeDOB.Text.Trim());
                                }
                                lblGuardianDOB.Text = dsResult.Tables[0].Rows[0]["sGuardianDOB"].ToString();
                                if (lblGuardianDOB.Text.Trim() != "")
                                {
                                    lblGuardianDOB.Text = this.FormatDOB(lblGuardianDOB.Text.Trim());
                                }
                                lblGuardianAddress.Text = dsResult.Tables[0].Rows[0]["sGuardianAddress"].ToString();
                                lblNomineeAddress.Text = dsResult.Tables[0].Rows[0]["sNomineeAddress"].ToString();
                            }
                        }
                        else
                        {
                            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "ViewDetails", strErrorMsg.Trim());
                        }
                        // The dataset is disposed only in this branch, that is, when a request id
                        // was found.
                        dsResult.Dispose();
                    }
                }
                else
                {
                    //No Record Found
                    lblMRequestStatus.Text = "No modify request sent yet";                    
                }
                // The status table is disposed only when the status query succeeded.
                dtTran1.Dispose();
            }
            else
            {
                FT.LogWriter.WriteLog("EndUser/frmModifyRequestStatus.aspx", "ViewDetails", strErrorMsg.Trim());
            }
        }
        catch (Exception ex)
        {
            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "ViewDetails", ex.ToString());
        }
        finally
        {
            // A DataFetcher that was never constructed stays null and is skipped, and
            // CloseConnection is called only while the connection is still open. This covers
            // exceptions raised at any point above.
            if (DBCon != null)
            {
                if (DBCon.IsConnected)
                    DBCon.CloseConnection();
            }
        }
    }
    /// <summary>
    /// Works the same way as ViewMutualFundDetails, using kind 'C', and fills usrContact. After the
    /// contact query succeeds it runs a third query for occupation, tax, state and location
    /// descriptions, using the same connection.
    /// </summary>
    private void ViewContactDetails(string strUserId, string strGroupId)
    {
        DataFetcher DBCon = null;
        try
        {
            string strConString = FT.iNetNet.CommonMethods.SetUserInfo(this.Session["UserID"].ToString()).WEBADMINConString;
            string strErrorMsg = "";
            string strSQL = "";
            int intError = 0;

            DataSet dsResult = new DataSet();

            DBCon = new DataFetcher(strConString);
            strSQL = "Exec stp_GetModifyUserStatus '" + strUserId.Trim().Replace("'", "''") + "', '" + strGroupId.Trim().Replace("'", "''") + "','C'";
            System.Data.DataTable dtTran1 = new System.Data.DataTable();
            dtTran1 = DBCon.ExecuteTable(strSQL, ref intError, ref strErrorMsg, 0);
            if (intError == 0)
            {
                if (dtTran1.Rows.Count > 0)
                {
                    string strStatusCode = Convert.ToString(dtTran1.Rows[0]["sStatusCode"]);
                    string strColor = "red";

                    string strModifyRequestId = "";
                    strModifyRequestId = dtTran1.Rows[0]["sModReqId"].ToString();

                    if (strStatusCode.Trim() == "001" || strStatusCode.Trim() == "003")
                    {
                        strColor = "red";
                    }
                    else
                    {
                        strColor = "green";
                    }

                    lblCRequestStatus.Style.Add("color", strColor);
                    lblCRequestStatus.Text = Convert.ToString(dtTran1.Rows[0]["sStatusDesc"]);                    
                    lblCReason.Text = Convert.ToString(dtTran1.Rows[0]["sReason"]);
                    lblCModifiedDate.Text = Convert.ToDateTime(dtTran1.Rows[0]["dtModifiedDate"]).ToString("dd-MMM-yyyy hh:mm:ss tt");

                    if ( strModifyRequestId.Trim() != "")
                    {
                        strErrorMsg = "";
                        strSQL = "";
                        intError = 0;

                        strSQL = "Exec stp_GetModifyPendingUserContactDetails '" + strModifyRequestId.Trim().Replace("'", "''") + "' ";
                        dsResult = DBCon.ExecuteDataSet(strSQL, ref intError, ref strErrorMsg);
                        if (intError == 0)
                        {
                            if (dsResult.Tables[0].Rows.Count > 0)
                            {
                                //Contact Details - Start
                                usrContact.lblAdd1Text = dsResult.Tables[0].Rows[0]["sAddress1"].ToString();
                                usrContact.lblAdd2Text = dsResult.Tables[0].Rows[0]["sAddress2"].ToString();
                                usrContact.lblAdd3Text = dsResult.Tables[0].Rows[0]["sAddress3"].ToString();
                                usrContact.lblCountryText = dsResult.Tables[0].Rows[0]["sCountry"].ToString();
                                usrContact.lblStateText = dsResult.Tables[0].Rows[0]["sState"].ToString();
                                usrContact.lblCityText = dsResult.Tables[0].Rows[0]["sCity"].ToString();
                                usrContact.lblPinText = dsResult.Tables[0].Rows[0]["sPIN"].ToString();
                                usrContact.lblPhoneText = dsResult.Tables[0].Rows[0]["sPhoneNo"].ToString();
                                usrContact.lblPhoneOffText = dsResult.Tables[0].Rows[0]["sPhoneNoOff"].ToString();
                                usrContact.lblMobileText = dsResult.Tables[0].Rows[0]["sMobile"].ToString();
                                usrContact.lblFaxText = dsResult.Tables[0].Rows[0]["sFax"].ToString();
                                usrContact.lblFaxOffText = dsResult.Tables[0].Rows[0]["sFaxOff"].ToString();
                                usrContact.lblEmailText = dsResult.Tables[0].Rows[0]["sEmail"].ToString();

                            }
                            // The first dataset is released before the nested query, which builds
                            // its own dataset.
                            dsResult.Dispose();

                            // This inner try keeps a failure in the additional details query from
                            // reaching the outer catch, so the contact values already set above
                            // stay on the page.
                            try
                            {
                                strErrorMsg = "";
                                strSQL = "";
                                intError = 0;
                                DataSet dsResult1 = new DataSet();
                                // Unlike the other detail queries, this procedure takes both the
                                // user id and the request id.
                                strSQL = "Exec stp_GetModifyPendingUserAdditionalContactDetails '" + strUserId.Trim().Replace("'", "''") + "','" + strModifyRequestId.Trim().Replace("'", "''") + "'";
                                dsResult1 = DBCon.ExecuteDataSet(strSQL, ref intError, ref strErrorMsg);
                                if (intError == 0)
                                {
                                    // Only the first row's four description columns are shown.
                                    if (dsResult1.Tables[0].Rows.Count > 0)
                                    {
                                        lblOccupationStatus.Text = dsResult1.Tables[0].Rows[0]["sMasterODesc"].ToString();
                                        lblTaxStatus.Text = dsResult1.Tables[0].Rows[0]["sMasterTSDesc"].ToString();
                                        lblStateStatus.Text = dsResult1.Tables[0].Rows[0]["sMasterSDesc"].ToString();
                                        lblLocationStatus.Text = dsResult1.Tables[0].Rows[0]["sMasterLDesc"].ToString();

                                    }
                                }
                                else
                                {
                                    FT.LogWriter.WriteLog("ADMIN/frmModifyUser.aspx", "ViewAdditionalContactDetails", strErrorMsg.Trim());
                                }
                                dsResult1.Dispose();
                            }
                            catch (Exception)
                            {
                                FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "ViewDetails", strErrorMsg.Trim());
                            }
                        }
                        else
                        {
                            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "ViewDetails", strErrorMsg.Trim());
                        }
                    }                    
                }
                else
                {
                    //No Record Found
                    lblCRequestStatus.Text = "No modify request sent yet";                                       
                }
                dtTran1.Dispose();
            }
            else
            {
                FT.LogWriter.WriteLog("EndUser/frmModifyRequestStatus.aspx", "ViewDetails", strErrorMsg.Trim());
            }
        }
        catch (Exception ex)
        {
            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "ViewDetails", ex.ToString());
        }
        finally
        {
            if (DBCon != null)
            {
                if (DBCon.IsConnected)
                    DBCon.CloseConnection();
            }
        }
    }
    /// <summary>
    /// The clicked item's Value must be the integer index of a MultiView pane. A non-numeric value
    /// throws in Convert.ToInt32, and an out-of-range index throws in the ActiveViewIndex setter;
    /// both are logged and the current pane stays unchanged.
    /// </summary>
    protected void MnuMyInfo_MenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            int intIndex = Convert.ToInt32(e.Item.Value);
            MViewViewDetails.ActiveViewIndex = intIndex;
        }
        catch (Exception ex)
        {
            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "MnuMyInfo_MenuItemClick", ex.ToString());
        }
    }    
    /// <summary>
    /// Expects day, month and year separated by '/' or '-', with day and month of one or two
    /// digits. For example, "7/3/" followed by a year becomes "7-3-" plus the year, then "07", "03"
    /// turns into "Mar", and the result is "07-Mar-" followed by the same year.
    /// </summary>
    private string FormatDOB(string strDOB)
    {
        string strDOB1 = "";
        try
        {            
            // Slashes are turned into dashes so both separator styles are parsed by the same
            // IndexOf and LastIndexOf logic.
            strDOB = strDOB.Replace("/", "-");

            string strDD = "";
            string strMM = "";
            string strYYYY = "";

            // Text with no dash makes IndexOf return -1, so Substring throws and the catch returns
            // an empty string.
            strDD = strDOB.Substring(0, strDOB.IndexOf("-")).PadLeft(2,'0');
            // This is the length of the month between the first and last dash. With a single dash
            // both positions match, the length comes out negative, and Substring throws.
            int intLength = (strDOB.LastIndexOf("-") - (strDOB.IndexOf("-") + 1));
            strMM = strDOB.Substring((strDOB.IndexOf("-") + 1), intLength).PadLeft(2,'0');
            // The year is taken as everything after the last dash, without any check.
            strYYYY = strDOB.Substring(strDOB.LastIndexOf("-") + 1);

            // A month outside 01 to 12, such as "00" or "13", matches no case and stays as its
            // padded digits in the result.
            switch (strMM)
            {
                case "01":
                    strMM = "Jan";
                    break;
                case "02":
                    strMM = "Feb";
                    break;
                case "03":
                    strMM = "Mar";
                    break;
                case "04":
                    strMM = "Apr";
                    break;
                case "05":
                    strMM = "May";
                    break;
                case "06":
                    strMM = "Jun";
                    break;
                case "07":
                    strMM = "Jul";
                    break;
                case "08":
                    strMM = "Aug";
                    break;
                case "09":
                    strMM = "Sep";
                    break;
                case "10":
                    strMM = "Oct";
                    break;
                case "11":
                    strMM = "Nov";
                    break;
                case "12":
                    strMM = "Dec";
                    break;
            }

            strDOB1 = strDD + "-" + strMM + "-" + strYYYY;

        }
        catch (Exception ex)
        {
            // Any parsing error yields an empty string, so the calling label is shown blank rather
            // than showing the raw input.
            strDOB1 = "";
            FT.LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "FormatDOB", ex.ToString());
        }
        return (strDOB1);
    }
}
