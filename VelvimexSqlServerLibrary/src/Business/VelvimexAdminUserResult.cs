/*
 * Loads and stores an admin user record by passing this instance, an id or an email to
 * VelvimexDbAdminUserResult and copying the record it returns onto this instance, so after each
 * call the object mirrors what the data layer returned.
 */
using System.Windows;
using System.Windows.Forms;
using TelraVia;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Business
{
    public class VelvimexAdminUserResult : IVelvimexAdminUserResult
    {
        /// <summary>
        /// This always goes through Create, whatever id this instance holds, and it runs no
        /// required-field check first; changes to a stored record go through Update.
        /// </summary>
        public override void Save()
        {
            IVelvimexAdminUserResult result = null;
            result = new VelvimexDbAdminUserResult().Create(this);
            this.CopyValues(result);
        }

        public override void Update()
        {
            IVelvimexAdminUserResult result = null;
            result = new VelvimexDbAdminUserResult().Update(this);
            this.CopyValues(result);
        }

        public override void Read(string userID)
        {
            this.CopyValues(new VelvimexDbAdminUserResult().Read(userID));
        }

        public override void ReadByEmail(string email)
        {
            this.CopyValues(new VelvimexDbAdminUserResult().ReadByEmail(email));
        }
    }
}
