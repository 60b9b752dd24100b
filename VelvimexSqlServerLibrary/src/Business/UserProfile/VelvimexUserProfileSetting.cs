/*
 * Routes user profile setting operations to a new data-access object per call. Read and Save load
 * results into this instance through CopyValues, and Delete empties it. The list and lookup
 * methods hand back separate objects and leave this instance unchanged. Save inserts when
 * UserProfileSettingID is zero and updates otherwise.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.SqlServer;
using Microsoft.SqlServer.Server;
using System.Collections.Generic;

using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Data.UserProfile;

namespace TelraVia.Business.UserProfile
{
    /// <summary>
    /// Business wrapper for user profile settings; each call uses a new VelvimexDbUserProfileSetting.
    /// </summary>
    public class VelvimexUserProfileSetting : IVelvimexUserProfileSetting
    {
        #region Overrides

        public override void Delete(int userProfileSettingID)
        {
            VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
            userProfileSetting.Delete(userProfileSettingID);

            // Property values are cleared only after the data-layer delete returns, so if that
            // call throws, this object keeps its values.
            base.ClearPropertyValues();

        }

        public override List<IVelvimexUserProfileSetting> GetAllUserProfileSettings()
        {
            VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
            return userProfileSetting.GetAllUserProfileSettings();

        }

        /// <summary>
        /// Unlike Read, the lookup by profile ID returns the data layer's object directly instead
        /// of copying it into this instance.
        /// </summary>
        public override IVelvimexUserProfileSetting GetUserProfileSettingByUserProfileID(int userProfileID)
        {
            VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
            return userProfileSetting.GetUserProfileSettingByUserProfileID(userProfileID);

        }

        public override void Read(int userProfileSettingID)
        {
            VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
            base.CopyValues(userProfileSetting.Read(userProfileSettingID));

        }
        public override void Save()
        {
            base.VerifyRequiredFields();
            // Zero means not yet stored, so Create runs; any other ID is updated in place, and
            // either result is copied back.
            if (UserProfileSettingID == 0)
            {
                VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
                base.CopyValues(userProfileSetting.Create(this));
            }
            else
            {
                VelvimexDbUserProfileSetting userProfileSetting = new VelvimexDbUserProfileSetting();
                base.CopyValues(userProfileSetting.Update(this));
            }
        }
        #endregion


    }
}
