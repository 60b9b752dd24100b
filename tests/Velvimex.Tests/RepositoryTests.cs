/*
 * Round trips of projects, sessions, session sources, data maps, jobs and profile results through
 * VelvimexRepository.Instance.Factory. Each test builds and saves objects with the helpers below,
 * then reads them back as new objects, mostly through ReadProject, so the asserts see stored rows
 * and not the objects that were saved. All tests share one repository through the Repository
 * collection, so each test starts from its own new project, and source names carry a new GUID.
 * Delete calls are checked by reading again and finding nothing.
 */
using System;
using System.Linq;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using Xunit;

namespace Velvimex.Tests
{
    // Round trips of the data classes of 003 through the repository built from Database/VelvimexRepository.sql,
    // joined as the main window joins them (VelvimexRepository.Instance.Factory, then the objects' own Save/Read).
    [Collection("Repository")]
    public class RepositoryTests
    {
        /// <summary>
        /// Looked up on every access, so it works only after the collection fixture has called
        /// VelvimexRepository.Initialize.
        /// </summary>
        static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }

        // "Add Project", then "Add Session" on it, as RepositoryExplorerContextMenu_ItemClicked does.
        static IVelvimexSession NewSession(string projectName)
        {
            IVelvimexProject project = Factory.CreateProject();
            project.Name = projectName;
            project.Save();
            // project.Save has to come first, because it gives the project the ProjectID that is
            // copied into the session next.
            IVelvimexSession session = project.CreateSession();
            session.ProjectID = project.ProjectID;
            session.Parent = project;
            session.Name = "New Session";
            session.Save();
            // The session is also added in memory, so session.Parent.Sessions holds it without a
            // new read.
            project.Sessions.Add(session);
            return session;
        }

        // A source, then one of its tables with two columns dropped on the session and saved (SessionTabPagePanel.SaveSessionInfo).
        static IVelvimexSessionSource AddSessionSource(IVelvimexSession session)
        {
            IVelvimexSource source = Factory.CreateSource();
            // A fresh GUID in the name keeps this source apart from those made by other tests in
            // the shared repository.
            source.Name = "Source " + Guid.NewGuid().ToString("N");
            // This connection string is only stored; these tests read the source rows back but
            // never connect with it.
            source.ConnectionString = "Provider=SQLOLEDB.1;Data Source=127.0.0.1;Initial Catalog=shop;User ID=sa;Password=Velvimex2005";
            source.DatabaseName = "shop";
            source.Save();
            // One table, Customer, with the columns Name then City in schema dbo; the helper saves
            // the session source with Save(true).
            IVelvimexSessionSource sessionSource = StandInRepositoryFixture.AddSessionSource(session, source, new[] { "Customer", "Name", "City" });
            // Also added in memory, so callers can reach it through session.Sources.
            session.Sources.Add(sessionSource);
            return sessionSource;
        }

        static IVelvimexProject ReadProject(int projectID)
        {
            // Loads every project and picks one by ID; SingleOrDefault gives null once the project
            // is deleted, and it throws if two projects share the ID.
            return Factory.CreateProject().GetAllProjects().SingleOrDefault(p => p.ProjectID == projectID);
        }

        [Fact]
        public void ProjectAndSessionAreRenamedAndTheProjectDeleteTakesItsSessions()
        {
            IVelvimexSession session = NewSession("Sales");
            AddSessionSource(session);
            IVelvimexProject project = session.Parent;
            project.Name = "Sales 2";
            project.Save();
            // Renamed twice: each save checks LastUpdated against the stored one (tvwRepositoryExplorer_AfterLabelEdit).
            session.Name = "Leads";
            session.Save();
            session.Name = "Leads 2";
            session.Save();

            // Read fresh, so the asserts check what the saves stored.
            IVelvimexProject read = ReadProject(project.ProjectID);
            Assert.Equal("Sales 2", read.Name);
            // Only the last name is stored, and the project has exactly one session.
            Assert.Equal(new[] { "Leads 2" }, read.Sessions.Select(s => s.Name));

            // Deleting the project also removes its session and that session's sources, as the
            // three checks below show.
            project.Delete();
            Assert.Null(ReadProject(read.ProjectID));
            IVelvimexSession gone = Factory.CreateSession();
            gone.Read(session.SessionID);
            // Read of an ID that no longer exists leaves SessionID at 0.
            Assert.Equal(0, gone.SessionID);
            Assert.Empty(Factory.CreateSessionSource().GetAllSourcesBySessionID(session));
        }

        [Fact]
        public void SessionSourceIsReadBackWithSchemaTableAndColumns()
        {
            IVelvimexSession session = NewSession("Sources");
            IVelvimexSessionSource saved = AddSessionSource(session);

            // Sessions.Single and Sources.Single require exactly one of each under this new
            // project.
            IVelvimexSession read = ReadProject(session.ProjectID).Sessions.Single();
            IVelvimexSessionSource source = read.Sources.Single();
            Assert.Equal(saved.SourceID, source.SourceID);
            Assert.Equal("shop", source.DatabaseName);
            // The schema is found by the name "dbo" that the helper gave it.
            IVelvimexSessionTable table = source.Schemas.Single(s => s.Name == "dbo").Tables.Single();
            Assert.Equal("Customer", table.Name);
            Assert.Equal(new[] { "Name", "City" }, table.Columns.Select(c => c.Name));
            // The helper set only column names; TableName is filled on the read.
            Assert.All(table.Columns, c => Assert.Equal("Customer", c.TableName));
        }

        [Fact]
        public void DataMapIsReadBackWithItsColumnActionsAndJob()
        {
            IVelvimexSession session = NewSession("Maps");
            IVelvimexSessionSource source = AddSessionSource(session);
            // The map is saved first, because its MapID is what each column action points at.
            IVelvimexMap map = session.CreateMap();
            map.SessionID = session.SessionID;
            map.Name = "New Data Map";
            map.MapType = VelvimexMapType.DataMap;
            map.Save();
            // One Profile action is added for each of the two columns, Name and City.
            foreach (IVelvimexSessionColumn column in source.Schemas[0].Tables[0].Columns)
            {
                IVelvimexMapColumnAction action = map.CreateMapColumnAction();
                action.ColumnID = column.ColumnID;
                action.SourceID = source.SourceID;
                action.MapAction = VelvimexMapAction.Profile;
                action.MapID = map.MapID;
                action.Save();
                map.MapColumnActions.Add(action);
            }
            map.Read(map.MapID);
            IVelvimexJob job = map.CreateJob();
            job.MapID = map.MapID;
            job.Save();

            IVelvimexMap read = ReadProject(session.ProjectID).Sessions.Single().Maps.Single();
            Assert.Equal(VelvimexMapType.DataMap, read.MapType);
            // The read actions are sorted by ColumnID, but the expected list keeps the source's
            // column order, so it matches only when those IDs ascend.
            Assert.Equal(source.Schemas[0].Tables[0].Columns.Select(c => c.ColumnID), read.MapColumnActions.Select(a => a.ColumnID).OrderBy(id => id));
            Assert.All(read.MapColumnActions, a => Assert.Equal(VelvimexMapAction.Profile, a.MapAction));
            Assert.Equal(job.JobID, read.Jobs.Single().JobID);

            // Rename (tvwRepositoryExplorer_AfterLabelEdit) saves the map with its actions and job again.
            read.Name = "Customers";
            // This save follows a rename and covers the map with its actions and job, yet the read
            // below still finds 2 actions and 1 job, so nothing was added twice.
            read.Save();
            map.Read(map.MapID);
            Assert.Equal(new object[] { "Customers", 2, 1 }, new object[] { map.Name, map.MapColumnActions.Count, map.Jobs.Count });

            read.Delete();
            // Deleting the map leaves no column actions under its ID.
            Assert.Empty(Factory.CreateMapColumnAction().GetAllMapColumnActionsByMapID(map.MapID));
        }

        [Fact]
        public void ProfileResultIsReadBackByColumnAndUpdated()
        {
            IVelvimexSession session = NewSession("Profile");
            IVelvimexSessionColumn column = AddSessionSource(session).Schemas[0].Tables[0].Columns[0];
            IBrariTixesult result = Factory.CreateProfileResult();
            // JobID 7 is not the ID of a saved job here; the result is looked up by column only.
            result.JobID = 7;
            result.ColumnID = column.ColumnID;
            result.TimeRun = new DateTime(2020, 5, 1, 10, 30, 0);
            result.ColumnName = column.Name;
            result.RowCnt = 12;
            result.NullCount = 3;
            result.MaximumValue = "Zoe";
            result.PercentUnique = 0.75;
            result.Save();

            // Only one result exists for this new column, so the one returned must be the one just
            // saved.
            IBrariTixesult last = Factory.CreateProfileResult().GetLastProfileResultByColumnID(column.ColumnID);
            Assert.Equal(result.ProfileResultID, last.ProfileResultID);
            // Every value comes back equal, including the double 0.75 and TimeRun.
            Assert.Equal(new object[] { 12, 3, "Zoe", 0.75, result.TimeRun }, new object[] { last.RowCnt, last.NullCount, last.MaximumValue, last.PercentUnique, last.TimeRun });

            last.HasSpecialCharacters = true;
            last.UniqueDomainPatternCount = 4;
            // Saved after changing two fields: the next read shows the new values together with
            // the unchanged RowCnt of 12.
            last.Save();
            last = Factory.CreateProfileResult().GetLastProfileResultByColumnID(column.ColumnID);
            Assert.True(last.HasSpecialCharacters);
            Assert.Equal(new object[] { 4, 12 }, new object[] { last.UniqueDomainPatternCount, last.RowCnt });
        }

        [Fact]
        public void PastedProjectCopiesItsSessionsAndSourceObjects()
        {
            IVelvimexSession session = NewSession("Original");
            IVelvimexSessionSource source = AddSessionSource(session);
            // A data map with Profile on City (SaveMapData).
            IVelvimexMap map = session.CreateMap();
            map.SessionID = session.SessionID;
            map.Name = "Cities";
            map.MapType = VelvimexMapType.DataMap;
            map.Save();
            IVelvimexMapColumnAction action = map.CreateMapColumnAction();
            action.MapID = map.MapID;
            action.ColumnID = source.Schemas[0].Tables[0].Columns[1].ColumnID;
            action.SourceID = source.SourceID;
            action.MapAction = VelvimexMapAction.Profile;
            // The action is not added to map.MapColumnActions; the clone below finds it because
            // ReadProject reads it from storage.
            action.Save();

            // Cloned from a fresh read, so the copy takes the sessions, sources and maps as
            // stored; Save(true) then writes the copy.
            IVelvimexProject copy = ReadProject(session.ProjectID).Clone();
            copy.Name = "Copy of " + copy.Name;
            copy.Save(true);

            IVelvimexProject read = ReadProject(copy.ProjectID);
            // The project and session get new IDs, but the pasted session source keeps the same
            // SourceID and so still refers to the one shared source.
            Assert.NotEqual(session.ProjectID, read.ProjectID);
            IVelvimexSession pasted = read.Sessions.Single();
            Assert.NotEqual(session.SessionID, pasted.SessionID);
            IVelvimexSessionSource pastedSource = pasted.Sources.Single();
            Assert.Equal(source.SourceID, pastedSource.SourceID);
            Assert.Equal(new[] { "Name", "City" }, pastedSource.Schemas.Single().Tables.Single().Columns.Select(c => c.Name));
            // The pasted map's action is on the pasted City.
            Assert.Equal(pastedSource.Schemas[0].Tables[0].Columns[1].ColumnID, pasted.Maps.Single().MapColumnActions.Single().ColumnID);
        }
    }
}
