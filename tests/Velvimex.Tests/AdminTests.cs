/*
 * Exercises the admin back ends against a live database through the shared repository factory.
 * Each test creates its own records, with Guid-based names or IDs where a lookup must find exactly
 * one, and reads them back through other factory objects. The Scalar helper checks or seeds raw
 * tables directly, and Grid builds the DataSet the grid saves take, which CycloneTests also
 * reuses. The Repository collection keeps these tests from running in parallel with the other
 * tests that share the repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Business.NameAddressCorrection.Interfaces;
using TelraVia.Data;
using Xunit;

namespace Velvimex.Tests
{
    // The admin back ends that the (gated) admin forms would call, each through VelvimexRepository.Instance.Factory.
    [Collection("Repository")]
    public class AdminTests
    {
        /// <summary>
        /// Read on every access, so each test sees whatever factory the repository singleton holds
        /// at that moment.
        /// </summary>
        private static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }

        /// <summary>
        /// Opens its own connection, built from the fixture's logon string converted for SqlClient,
        /// so a test can inspect or seed tables without going through the business objects. It
        /// returns the first column of the first row, or null when there are no rows.
        /// AddressErrorCodesExplainAStatus also uses it for statements that return no rows and
        /// ignores the result.
        /// </summary>
        private static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection(VelvimexCommonToSqlServer.ConvertConnectionString(StandInRepositoryFixture.Logon)))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        // The admin grid's DataSet of from/to rows (Active, FromValue, ToValue triples), all added.
        internal static DataSet Grid(string typeColumn, int typeID, params object[] activeFromTo)
        {
            // Column types follow the names: Active is bool, any name ending in ID is int, and the
            // rest are strings. The type column therefore becomes int for both ReplacementTypeID
            // and DupingStandTypeID.
            DataTable table = new DataTable();
            foreach (string column in new[] { "FromToID", typeColumn, "Active", "FromValue", "ToValue" })
                table.Columns.Add(column, column == "Active" ? typeof(bool) : column.EndsWith("ID") ? typeof(int) : typeof(string));
            // Each triple becomes one row with FromToID 0 and the given type ID. For example,
            // (true, "St", "Street") gives the row 0, typeID, true, "St", "Street". A count that
            // is not a multiple of three throws IndexOutOfRangeException on the partial last
            // triple.
            for (int i = 0; i < activeFromTo.Length; i += 3)
                table.Rows.Add(0, typeID, activeFromTo[i], activeFromTo[i + 1], activeFromTo[i + 2]);
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        [Fact]
        public void RegexJoinsItsGroupAndIsReadBackByGroupTypeAndID()
        {
            IVelvimexRegexGroup group = Factory.CreateRegexGroup();
            // The Guid keeps the name unique, so the GetAllRegexGroups check below cannot match a
            // group left behind by an earlier run.
            group.GroupName = "Phone patterns " + Guid.NewGuid();
            group.Save();
            IVelvimexRegex regex = Factory.CreateRegex();
            regex.Name = "Digits";
            regex.RegexTypeID = VelvimexRegexType.Validation_Pattern;
            regex.Value = "^[0-9]+$";
            regex.Active = true;
            // The regex and the group must both be saved before the map, because the map takes
            // their IDs.
            regex.Save();
            IVelvimexRegexGroupMap map = Factory.CreateRegexGroupMap();
            map.RegexID = regex.RegexID;
            map.GroupID = group.RegexGroupID;
            map.Save();

            // Reads the data back four ways: the group by listing all groups, the regex by its
            // group, by its type, and by its ID.
            Assert.Contains(Factory.CreateRegexGroup().GetAllRegexGroups(), g => g.RegexGroupID == group.RegexGroupID && g.GroupName == group.GroupName);
            Assert.Equal(new[] { "^[0-9]+$" }, Factory.CreateRegex().GetAllRegexesByGroupID(group.RegexGroupID).ConvertAll(r => r.Value));
            Assert.Contains(Factory.CreateRegex().GetAllRegexesByType(VelvimexRegexType.Validation_Pattern), r => r.RegexID == regex.RegexID);
            Assert.Equal("^[0-9]+$", Factory.CreateRegex().GetRegularExpressionByID(regex.RegexID));

            // Only the link is removed; afterwards the group lists no regexes, although the regex
            // and group records are not deleted here.
            map.DeleteByRegexAndGroupID(regex.RegexID, group.RegexGroupID);
            Assert.Empty(Factory.CreateRegex().GetAllRegexesByGroupID(group.RegexGroupID));
        }

        // DataSetSave writes the rows of the grid's DataSet, then VelvimexGenReplacementGroupName numbers the groups:
        // rows of the type that share a ToValue share a group.
        [Fact]
        public void ReplacementFromToDataSetSaveGroupsRowsByToValue()
        {
            IVelvimexReplacementType type = Factory.CreateReplacementType();
            type.Name = "Street suffixes";
            type.Save();
            Assert.True(type.TypeID > 0);

            // The saved rows are St→Street, Str.→Street (both active) and Ave→Avenue (inactive).
            // St and Str. share the ToValue Street, so they should end up in one group, and Ave in
            // another.
            Factory.CreateReplacementTypeFromTo().SaveSqlDataSet(Grid("ReplacementTypeID", type.TypeID, true, "St", "Street", true, "Str.", "Street", false, "Ave", "Avenue"));

            List<IVelvimexReplacementTypeFromTo> rows = Factory.CreateReplacementTypeFromTo().GetAllReplacementFromToByTypeID(type.TypeID);
            Assert.Equal(3, rows.Count);
            IVelvimexReplacementTypeFromTo st = rows.Find(r => r.FromValue == "St"), str = rows.Find(r => r.FromValue == "Str."), ave = rows.Find(r => r.FromValue == "Ave");
            Assert.Equal(st.ReplacementGroupID, str.ReplacementGroupID);
            Assert.NotEqual(st.ReplacementGroupID, ave.ReplacementGroupID);
            // The inactive flag from the grid row must survive the save.
            Assert.False(ave.Active);

            // A single pair is saved (here updated) through Save.
            IVelvimexReplacementTypeFromTo read = Factory.CreateReplacementTypeFromTo();
            // Read loads the pair by FromToID, so the following Save updates that row instead of
            // adding a new one. The assertion expects the same ID and an unchanged ToValue.
            read.Read(st.FromToID);
            read.FromValue = "St.";
            read.Save();
            Assert.Contains(Factory.CreateReplacementTypeFromTo().GetAllReplacementFromToByTypeID(type.TypeID), r => r.FromToID == st.FromToID && r.FromValue == "St." && r.ToValue == "Street");
            // Removes every pair of the type at once, leaving the type itself in place.
            Factory.CreateReplacementTypeFromTo().DeleteAllByReplacementTypeID(type.TypeID);
            Assert.Empty(Factory.CreateReplacementTypeFromTo().GetAllReplacementFromToByTypeID(type.TypeID));
        }

        [Fact]
        public void DeDupStandardizeTypeValuesSaveOneByOneAndThroughDataSet()
        {
            IVelvimexDeDupingStandardizeType type = Factory.CreateDeDupingStandType();
            type.Name = "Nicknames";
            type.Save();
            Assert.Contains(Factory.CreateDeDupingStandType().GetAllDupingStandTypes(), t => t.TypeID == type.TypeID && t.Name == "Nicknames");

            IVelvimexDeDupingStandardizeTypeFromTo bill = Factory.CreateDeDupingStandTypeFromTo();
            bill.DupingStandTypeID = type.TypeID;
            bill.FromValue = "Bill";
            bill.ToValue = "William";
            // Bill is saved on its own before the DataSet save, so the grouping must also take in
            // rows that are already stored.
            bill.Save();

            Factory.CreateDeDupingStandTypeFromTo().SaveSqlDataSet(Grid("DupingStandTypeID", type.TypeID, true, "Will", "William", true, "Bob", "Robert"));

            List<IVelvimexDeDupingStandardizeTypeFromTo> rows = Factory.CreateDeDupingStandTypeFromTo().GetAllDupingStandFromToByTypeID(type.TypeID);
            // Three rows means the DataSet save added Will and Bob beside Bill instead of
            // replacing the type's rows. Bill and Will share William, so they share a group; Bob
            // (Robert) gets a different one.
            Assert.Equal(3, rows.Count);
            Assert.Equal(rows.Find(r => r.FromValue == "Bill").DupingStandGroupID, rows.Find(r => r.FromValue == "Will").DupingStandGroupID);
            Assert.NotEqual(rows.Find(r => r.FromValue == "Bill").DupingStandGroupID, rows.Find(r => r.FromValue == "Bob").DupingStandGroupID);
        }

        // UserID, Password, SecurityQuestion and Answer are stored encrypted and read back in plain text.
        [Fact]
        public void AdminUserFieldsAreStoredEncryptedAndPasswordCanChange()
        {
            // The "N" format gives 32 lowercase hex digits with no hyphens; taking eight keeps the
            // user ID short and unique for each run.
            string userID = "admin" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IVelvimexAdminUserResult user = Factory.CreateAdminUserResult();
            user.UserID = userID;
            user.Password = "first";
            user.UserName = "Ada";
            user.EmailID = userID + "@example.com";
            user.SecurityQuestion = "Pet?";
            user.Answer = "Cat";
            user.Save();
            Assert.True(user.SerialID > 0);
            // Counts raw rows holding any of the plain values, before the update; zero means the
            // user ID, the password and the answer are not stored as given.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM VelvimexAdminUser WHERE UserID = '" + userID + "' OR Password = 'first' OR Answer = 'Cat'")));

            user.Password = "second";
            // Update rewrites the existing record, keeping its SerialID, which the Read by user ID
            // below checks.
            user.Update();
            IVelvimexAdminUserResult read = Factory.CreateAdminUserResult();
            // The Guid digits are lowercase, so upper-casing the user ID changes the address; the
            // lookup is expected to match the email regardless of case.
            read.ReadByEmail(userID.ToUpper() + "@example.com");
            Assert.Equal(new[] { userID, "second", "Pet?", "Cat" }, new[] { read.UserID, read.Password, read.SecurityQuestion, read.Answer });
            read = Factory.CreateAdminUserResult();
            read.Read(userID);
            Assert.Equal(user.SerialID, read.SerialID);
        }

        [Fact]
        public void UserProfileKeepsItsSetting()
        {
            IVelvimexUserProfile profile = Factory.CreateUserProfile();
            profile.Name = "Analyst";
            profile.Save();
            IVelvimexUserProfileSetting setting = Factory.CreateUserProfileSetting();
            setting.UserProfileID = profile.UserProfileID;
            setting.LoggingDirectory = "/tmp/logs";
            setting.UseLogging = true;
            setting.DomainPatternUpperBound = 40;
            setting.UseFastDomainMethod = true;
            // The first Save creates the setting; the second Save, after StandardizeUpperBound
            // changes, must update the same row, because the read-back compares
            // UserProfileSettingID and expects 3.
            setting.Save();
            setting.StandardizeUpperBound = 3;
            setting.Save();

            IVelvimexUserProfileSetting read = Factory.CreateUserProfileSetting().GetUserProfileSettingByUserProfileID(profile.UserProfileID);
            Assert.Equal(setting.UserProfileSettingID, read.UserProfileSettingID);
            Assert.Equal("/tmp/logs", read.LoggingDirectory);
            Assert.True(read.UseLogging && read.UseFastDomainMethod);
            Assert.Equal(40, read.DomainPatternUpperBound);
            Assert.Equal(3, read.StandardizeUpperBound);
            Assert.Contains(Factory.CreateUserProfile().GetAllUserProfiles(), p => p.UserProfileID == profile.UserProfileID);

            // The setting, which holds the profile's ID, is deleted before the profile itself.
            Factory.CreateUserProfileSetting().Delete(setting.UserProfileSettingID);
            Factory.CreateUserProfile().Delete(profile.UserProfileID);
            Assert.DoesNotContain(Factory.CreateUserProfile().GetAllUserProfiles(), p => p.UserProfileID == profile.UserProfileID);
        }

        // The codes of an address-correction status ("0412") are looked up two characters at a time.
        [Fact]
        public void AddressErrorCodesExplainAStatus()
        {
            // Deleting the two IDs first lets the test run again without duplicate codes.
            Scalar("DELETE FROM VelvimexCorrectAddressErrorCode WHERE ID IN ('04', '12'); INSERT INTO VelvimexCorrectAddressErrorCode (ID, Description) VALUES ('04', 'Street not found'); INSERT INTO VelvimexCorrectAddressErrorCode (ID, Description) VALUES ('12', 'Zip corrected')");
            IVelvimexCorrectAddressErrorCode codes = Factory.CreateCorrectAddressErrorCode();
            // The status has surrounding spaces; the expected result, 04 then 12, means it is
            // trimmed before being cut into pairs, "0412" giving "04" and "12".
            Dictionary<string, IVelvimexCorrectAddressErrorCode> messages = codes.CreateMessageFromCodes(" 0412 ", codes.GetAllCorrectAddressErrorCodes());
            Assert.Equal(new[] { "Street not found", "Zip corrected" }, new List<IVelvimexCorrectAddressErrorCode>(messages.Values).ConvertAll(c => c.Description));
        }
    }
}
