/*
 * Exercises ASP.NET membership against one fixed account. One handler creates it using the same
 * string for every text field, and one validates with that string as the password. The third
 * validates with a wrong password and then shows the account's lockout state.
 */
namespace ASPNet3346 
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.Management;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;

    using Microsoft.CommerceServer.Runtime.Profiles;

    public partial class UpmMembership : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the configured provider returns another
            // MembershipUser type.
            UpmMembershipUser upmUser = (UpmMembershipUser)Membership.GetUser("foo");
        }

        protected void btnAuthenticate_Click(object sender, EventArgs e)
        {
            bool isUserValid = System.Web.Security.Membership.ValidateUser("sample.user@shop.example", "sample.user@shop.example");
            DisplayHelper.DisplayValue("ValidateUser ", isUserValid.ToString(), Response);
            
        }

        protected void btnTryLock_Click(object sender, EventArgs e)
        {
            // This password differs from the one set at creation, so repeated clicks can drive the
            // account into lockout, which the lines below report.
            bool isUserValid = Membership.ValidateUser("sample.user@shop.example", "ABC");
            DisplayHelper.DisplayValue("ValidateUser ", isUserValid.ToString(), Response);

            MembershipUser user = Membership.GetUser("sample.user@shop.example");
            if (user != null)
            {
                DisplayHelper.DisplayValue("Is Locked  ", user.IsLockedOut, Response);
                if (user.LastLockoutDate != null)
                    DisplayHelper.DisplayValue(" Locked Date  ", user.LastLockoutDate.ToString("dd/MMM/yyyy HH:mm:ss"), Response);

            }

        }

        protected void btnCreateUser_Click(object sender, EventArgs e)
        {
            MembershipCreateStatus status;
            MembershipUser user = Membership.CreateUser("sample.user@shop.example", "sample.user@shop.example", "sample.user@shop.example", "sample.user@shop.example", "sample.user@shop.example", true, null, out status);

            // Other status values, such as a duplicate user name, write nothing.
            if (status == MembershipCreateStatus.Success)
            {
                DisplayHelper.DisplayValue("User Created", "sample.user@shop.example", Response);
            }

        }


    }
}
