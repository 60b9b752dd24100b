/*
 * Maps each persistence call on a user profile to a throwaway data-access object. Read and Save
 * move its result into the inherited properties through CopyValues, and Delete empties them
 * through ClearPropertyValues. Save picks insert or update from whether UserProfileID is still
 * zero.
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
    /// Business wrapper for a user profile; every call creates a fresh VelvimexDbUserProfile, so no
    /// data-access state is kept between calls.
    /// </summary>
    public class VelvimexUserProfile : IVelvimexUserProfile
    {
        #region Overrides
        public override void Delete(int userProfileID)
        {
            VelvimexDbUserProfile userProfile = new VelvimexDbUserProfile();
            userProfile.Delete(userProfileID);

            // Clearing after the delete keeps this object from still holding the removed row's
            // values.
            base.ClearPropertyValues();

        }
        public override void Read(int userProfileID)
        {
            VelvimexDbUserProfile userProfile = new VelvimexDbUserProfile();
            base.CopyValues(userProfile.Read(userProfileID));

        }
        public override List<IVelvimexUserProfile> GetAllUserProfiles()
        {
            VelvimexDbUserProfile userProfile = new VelvimexDbUserProfile();
            return userProfile.GetAllUserProfiles();

        }
        public override void Save()
        {
            base.VerifyRequiredFields();
            // Zero marks a profile not yet stored. The values Create returns are copied back, so
            // once they carry the stored ID a later Save goes to Update.
            if (UserProfileID == 0)
            {
                VelvimexDbUserProfile userProfile = new VelvimexDbUserProfile();
                base.CopyValues(userProfile.Create(this));
            }
            else
            {
                VelvimexDbUserProfile userProfile = new VelvimexDbUserProfile();
                base.CopyValues(userProfile.Update(this));
            }
        }
        #endregion


    }
}
