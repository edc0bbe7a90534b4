/*
 * Builds a UserInfo whose only field is filled with the WEBADMINConString connection string from
 * the application configuration.
 */
using System;
using System.Configuration;
using FT.UserData;

namespace FT.UserData
{
    public class UserInfo
    {
        public string WEBADMINConString = "";
    }
}

namespace FT.iNetNet
{
    public class CommonMethods
    {
        public static UserInfo SetUserInfo(string strUserId)
        {
            UserInfo objUserInfo = new UserInfo();
            // The named entry must exist in the connectionStrings section; otherwise the indexer
            // returns null and reading ConnectionString throws.
            objUserInfo.WEBADMINConString = ConfigurationManager.ConnectionStrings["WEBADMINConString"].ConnectionString;
            return objUserInfo;
        }
    }
}
