/*
 * Abstract base for the settings tied to one user profile. They cover a logging directory and
 * switch, a debug flag, two upper bounds, flags choosing the fast domain, fast relationship, fast
 * fuzzy relationship and domain statistics methods, and a standardize upper bound. Subclasses
 * implement reading, saving, deleting and lookups, including finding the settings for a given user
 * profile ID. The protected helpers copy every field from another instance, require a user profile
 * ID and restore the defaults.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.UserProfile
{
    /// <summary>
    /// This class defines a protution model of a UserProfileSetting.
    /// </summary>    
    public abstract class IVelvimexUserProfileSetting : IVelvimexBase
    {
        public int UserProfileSettingID = 0;
        public int UserProfileID = 0;
        public string LoggingDirectory = string.Empty;
        public bool UseLogging = false;
        public bool UIDebugMode = false;
        /// <summary>
        /// The non-zero defaults here, DomainPatternUpperBound and StandardizeUpperBound, are
        /// repeated in ClearPropertyValues. Changing one place without the other makes a cleared
        /// object differ from a new one.
        /// </summary>
        public int DomainPatternUpperBound = 25;
        public int UniquePercentUpperBound = 0;
        public Boolean UseFastDomainMethod = false;
        public Boolean UseFastRelationshipMethod = false;
        public Boolean UseFastFuzzyRelationshipMethod = false;
        public Boolean UseDomainStatMethod = false;
        public int StandardizeUpperBound = 1;

        public abstract void Read(int userProfileSettingID);
        public abstract void Save();
        public abstract void Delete(int userProfileSettingID);

        /// <summary>
        /// Returns an instance rather than loading into this one, unlike Read.
        /// </summary>
        public abstract IVelvimexUserProfileSetting GetUserProfileSettingByUserProfileID(int userProfileID);
        public abstract List<IVelvimexUserProfileSetting> GetAllUserProfileSettings();

        protected void CopyValues(IVelvimexUserProfileSetting userProfileSetting)
        {
            if (userProfileSetting != null)
            {
                this.UserProfileSettingID = userProfileSetting.UserProfileSettingID;
                this.UserProfileID = userProfileSetting.UserProfileID;
                this.LoggingDirectory = userProfileSetting.LoggingDirectory;
                this.UseLogging = userProfileSetting.UseLogging;
                this.UIDebugMode = userProfileSetting.UIDebugMode;
                this.DomainPatternUpperBound = userProfileSetting.DomainPatternUpperBound;
                this.UniquePercentUpperBound = userProfileSetting.UniquePercentUpperBound;
                this.UseFastDomainMethod=userProfileSetting.UseFastDomainMethod;
                this.UseFastRelationshipMethod=userProfileSetting.UseFastRelationshipMethod;
                this.UseFastFuzzyRelationshipMethod=userProfileSetting.UseFastFuzzyRelationshipMethod;
                this.UseDomainStatMethod= userProfileSetting.UseDomainStatMethod;
                this.StandardizeUpperBound = userProfileSetting.StandardizeUpperBound;
            }
        }

        /// <summary>
        /// Only UserProfileID is required. A UserProfileSettingID of zero passes, as does any
        /// LoggingDirectory, including an empty one.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (UserProfileID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexUserProfileSetting::Missing UserProfileID value");
            }
        }

        /// <summary>
        /// Resets to the same values the field initializers give, so a cleared object matches a
        /// freshly constructed one.
        /// </summary>
        protected void ClearPropertyValues()
        {
            this.UserProfileSettingID = 0;
            this.UserProfileID = 0;
            this.LoggingDirectory = string.Empty;
            this.UseLogging = false;
            this.UIDebugMode = false;
            this.DomainPatternUpperBound = 25;
            this.UniquePercentUpperBound = 0;
            this.UseFastDomainMethod=false;
            this.UseFastRelationshipMethod=false;
            this.UseFastFuzzyRelationshipMethod=false;
            this.UseDomainStatMethod=false;
            this.StandardizeUpperBound = 1;
        }
    }
}
