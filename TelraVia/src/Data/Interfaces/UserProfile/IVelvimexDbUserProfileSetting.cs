using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.UserProfile;

namespace TelraVia.Data.Interfaces.UserProfile
{
	/// <summary>
	/// Data layer abstract class for handling UserProfileSetting obects
	/// </summary>
	public abstract class IVelvimexDbUserProfileSetting : IVelvimexBase
    {
        #region Public members

        /// <summary>
        /// Read an IVelvimexUserProfileSetting object from the database
        /// </summary>
        /// <param name="userProfileSettingID">The ID of the UserProfileSetting to read</param>
        /// <returns>Read UserProfileSetting within an IVelvimexUserProfileSetting object</returns>
        public abstract IVelvimexUserProfileSetting Read(int userProfileSettingID);

        /// <summary>
        /// Delete a UserProfileSetting from the database
        /// </summary>
        /// <param name="userProfileSettingID">User_Profile_Setting_ID of the UserProfileSetting to delete</param>
        public abstract void Delete(int userProfileSettingID);
        
        
        /// <summary>
        /// Read an IVelvimexUserProfileSetting object from the database
        /// </summary>
        /// <param name="userProfileID">The user_profile_id of the UserProfileSetting to read</param>
        /// <returns>Read UserProfileSetting within an IVelvimexUserProfileSetting object</returns>
        public abstract IVelvimexUserProfileSetting GetUserProfileSettingByUserProfileID(int userProfileID);

		/// <summary>
		/// Read all IVelvimexUserProfileSettings from the database
		/// </summary>
		/// <returns>List of IVelvimexUserProfileSettings objects</returns>
		public abstract List<IVelvimexUserProfileSetting> GetAllUserProfileSettings();
		

        /// <summary>
        /// Create a new UserProfileSetting in the database
        /// </summary>
        /// <param name="userProfileSetting">IVelvimexUserProfileSetting object</param>
        /// <returns>IVelvimexUserProfileSetting object with all of the newly generated IDs</returns>
        public abstract IVelvimexUserProfileSetting Create(IVelvimexUserProfileSetting userProfileSetting);

        /// <summary>
        /// Update an existing UserProfileSetting in the database.  Uses the UserProfileSettingID to 
        /// determine which element to update
        /// </summary>
        /// <param name="userProfileSetting">IVelvimexUserProfileSetting object</param>
        /// <returns>Updated IVelvimexUserProfileSetting object</returns>
        public abstract IVelvimexUserProfileSetting Update(IVelvimexUserProfileSetting userProfileSetting);

        #endregion
    }
}
