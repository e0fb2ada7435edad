// Stand-in for the outside runtime's profile system: a membership provider that holds its users
// in memory for the application's life.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.Security;

namespace Microsoft.CommerceServer.Runtime.Profiles
{
    public class UpmMembershipUser : MembershipUser
    {
        public UpmMembershipUser(string providerName, string name, string email, bool isApproved, bool isLockedOut, DateTime creationDate, DateTime lastLockoutDate)
            : base(providerName, name, name, email, null, null, isApproved, isLockedOut, creationDate, creationDate, creationDate, creationDate, lastLockoutDate)
        {
        }
    }

    /// <summary>
    /// Locks a user out at maxInvalidPasswordAttempts wrong passwords within passwordAttemptWindow
    /// minutes, both read from the provider's attributes.
    /// </summary>
    public class UpmMembershipProvider : MembershipProvider
    {
        class Account
        {
            public string Password;
            public string Email;
            public bool IsApproved;
            public bool IsLockedOut;
            public DateTime CreationDate;
            public DateTime LastLockoutDate;
            public int FailedAttempts;
            public DateTime FirstFailure;
        }

        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        int maxInvalidPasswordAttempts;
        int passwordAttemptWindow;

        public override void Initialize(string name, NameValueCollection config)
        {
            this.maxInvalidPasswordAttempts = int.Parse(config["maxInvalidPasswordAttempts"]);
            this.passwordAttemptWindow = int.Parse(config["passwordAttemptWindow"]);
            base.Initialize(name, config);
        }

        public override int MaxInvalidPasswordAttempts
        {
            get { return this.maxInvalidPasswordAttempts; }
        }

        public override int PasswordAttemptWindow
        {
            get { return this.passwordAttemptWindow; }
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (string.IsNullOrEmpty(username))
            {
                status = MembershipCreateStatus.InvalidUserName;
                return null;
            }

            if (string.IsNullOrEmpty(password))
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }

            lock (this.accounts)
            {
                if (this.accounts.ContainsKey(username))
                {
                    status = MembershipCreateStatus.DuplicateUserName;
                    return null;
                }

                this.accounts.Add(username, new Account { Password = password, Email = email, IsApproved = isApproved, CreationDate = DateTime.Now });
            }

            status = MembershipCreateStatus.Success;
            return this.GetUser(username, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            lock (this.accounts)
            {
                Account account;
                if (!this.accounts.TryGetValue(username, out account) || !account.IsApproved || account.IsLockedOut)
                {
                    return false;
                }

                if (account.Password == password)
                {
                    account.FailedAttempts = 0;
                    return true;
                }

                DateTime now = DateTime.Now;
                if (account.FailedAttempts == 0 || now > account.FirstFailure.AddMinutes(this.passwordAttemptWindow))
                {
                    account.FailedAttempts = 0;
                    account.FirstFailure = now;
                }

                if (++account.FailedAttempts >= this.maxInvalidPasswordAttempts)
                {
                    account.IsLockedOut = true;
                    account.LastLockoutDate = now;
                }

                return false;
            }
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            lock (this.accounts)
            {
                Account account;
                if (!this.accounts.TryGetValue(username, out account))
                {
                    return null;
                }

                return new UpmMembershipUser(this.Name, username, account.Email, account.IsApproved, account.IsLockedOut, account.CreationDate, account.LastLockoutDate);
            }
        }

        /// <summary>
        /// From here on, every member throws NotSupportedException in this stub, whereas the
        /// runtime's provider implements them, for instance changing and resetting passwords,
        /// unlocking users and deleting users; here only creating a user, validating a user and
        /// getting a user by name work.
        /// </summary>
        public override string ApplicationName
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override bool EnablePasswordReset
        {
            get { throw new NotSupportedException(); }
        }

        public override bool EnablePasswordRetrieval
        {
            get { throw new NotSupportedException(); }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { throw new NotSupportedException(); }
        }

        public override int MinRequiredPasswordLength
        {
            get { throw new NotSupportedException(); }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { throw new NotSupportedException(); }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RequiresUniqueEmail
        {
            get { throw new NotSupportedException(); }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            throw new NotSupportedException();
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        public override string ResetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string userName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }
    }
}
