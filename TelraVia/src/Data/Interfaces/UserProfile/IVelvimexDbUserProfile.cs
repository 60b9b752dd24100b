using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.UserProfile;

namespace TelraVia.Data.Interfaces.UserProfile
{
	/// <summary>
	/// Data layer abstract class for handling UserProfile obects
	/// </summary>
	public abstract class IVelvimexDbUserProfile : IVelvimexBase
    {
        #region Public members

        /// <summary>
        /// Read an IVelvimexUserProfile object from the database
        /// </summary>
        /// <param name="userProfileID">The ID of the UserProfile to read</param>
        /// <returns>Read UserProfile within an IVelvimexUserProfile object</returns>
        public abstract IVelvimexUserProfile Read(int userProfileID);
        
        
        /// <summary>
        /// Read all IVelvimexUserProfiles from the database
        /// </summary>
        /// <returns>List of IVelvimexUserProfiles objects</returns>
        public abstract List<IVelvimexUserProfile> GetAllUserProfiles();
        
        /// <summary>
        /// Delete a UserProfile from the database
        /// </summary>
        /// <param name="userProfileID">User_Profile_ID of the UserProfile to delete</param>
        public abstract void Delete(int userProfileID);
        

        /// <summary>
        /// Create a new UserProfile in the database
        /// </summary>
        /// <param name="userProfile">IVelvimexUserProfile object</param>
        /// <returns>IVelvimexUserProfile object with all of the newly generated IDs</returns>
        public abstract IVelvimexUserProfile Create(IVelvimexUserProfile userProfile);

        /// <summary>
        /// Update an existing UserProfile in the database.  Uses the UserProfileID to 
        /// determine which element to update
        /// </summary>
        /// <param name="userProfile">IVelvimexUserProfile object</param>
        /// <returns>Updated IVelvimexUserProfile object</returns>
        public abstract IVelvimexUserProfile Update(IVelvimexUserProfile userProfile);

        #endregion
    }
}
