/*
 * Abstract base for a user profile, held as an integer ID, a name and a description in public
 * fields. Subclasses implement Read, Save, Delete and the full listing. The protected helpers
 * copy, validate and reset those three fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.UserProfile
{
    /// <summary>
    /// This class defines a protution model of a User Profile.
    /// </summary>
    public abstract class IVelvimexUserProfile : IVelvimexBase
    {
        public int UserProfileID = 0;
        public string Name = string.Empty;
        public string Description = string.Empty;

        public abstract void Read(int userProfileID);
        public abstract List<IVelvimexUserProfile> GetAllUserProfiles();
        public abstract void Delete(int userProfileID);
        public abstract void Save();

        protected void CopyValues(IVelvimexUserProfile userProfile)
        {
            if (userProfile != null)
            {
                this.UserProfileID = userProfile.UserProfileID;
                this.Name = userProfile.Name;
                this.Description = userProfile.Description;
            }
        }

        protected void VerifyRequiredFields()
        {
            // Only an exact empty string fails this check, so a name made of spaces passes. A null
            // Name throws NullReferenceException from Equals instead of the required-value
            // exception.
            if (Name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexUserProfile::Missing Name value");
            }
        }

        protected void ClearPropertyValues()
        {
            this.UserProfileID = 0;
            Name = string.Empty;
            Description = string.Empty;
        }
    }
}
