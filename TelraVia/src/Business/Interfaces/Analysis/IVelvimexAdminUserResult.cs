/*
 * Holds one admin user record as virtual properties over protected fields: serial number, login
 * ID, password, display name, email, security question with answer, and a run timestamp. Concrete
 * subclasses implement Save, Update, Read by user ID and ReadByEmail. They can use CopyValues to
 * take over every field from another instance, such as one returned by a lookup.
 */
using System;
using TelraVia.Base;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Data.NameAddressCorrection.Interfaces;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexAdminUserResult : IVelvimexBase
    {
        #region Member Variables

        protected int _serialID = 0;
        protected string _userID = string.Empty;
        protected string _password = string.Empty;
        protected string _userName = string.Empty;
        protected string _emailID = string.Empty;
        protected string _securityQuestion = string.Empty;
        protected string _answer = string.Empty;
        /// <summary>
        /// Set from DateTime.Now when the object is created, so a fresh instance carries its
        /// construction time until a read or CopyValues overwrites it.
        /// </summary>
        protected DateTime _timeRun = DateTime.Now;

        #endregion

        #region Properties

        public virtual int SerialID
        {
            get { return _serialID; }
            set { _serialID = value; }
        }
        public virtual string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        public virtual string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public virtual string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public virtual string EmailID
        {
            get { return _emailID; }
            set { _emailID = value; }
        }
        public virtual string SecurityQuestion
        {
            get { return _securityQuestion; }
            set { _securityQuestion = value; }
        }
        public virtual string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        public virtual DateTime TimeRun
        {
            get { return _timeRun; }
            set { _timeRun = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Overwrites each of the eight fields with the matching property of the given record; a
        /// null argument leaves this object unchanged rather than throwing. It reads through the
        /// virtual properties, so an override on the source type can change what gets copied.
        /// </summary>
        protected void CopyValues(IVelvimexAdminUserResult result)
        {
            if (result != null)
            {
                _serialID = result.SerialID;
                _userID = result.UserID;
                _password = result.Password;
                _userName = result.UserName;
                _emailID = result.EmailID;
                _securityQuestion = result.SecurityQuestion;
                _answer = result.Answer;
                _timeRun = result.TimeRun;
            }
        }

        #endregion

        #region Abstract Methods

        public abstract void Save();
        public abstract void Update();
        public abstract void Read(string userID);
        public abstract void ReadByEmail(string email);

        #endregion

    }
}
