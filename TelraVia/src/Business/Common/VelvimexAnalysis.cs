/*
 * Drives analysis work against the repository: reading a source's schema, surveying every source
 * of a session, and running analysis jobs split by source. Each method first reads its record
 * through the shared VelvimexRepository factory. It then builds a fresh provider factory from the
 * repository connection string and asks it for the worker object: a structure reader, a surveyor
 * or an analyzer. No state is kept between calls apart from the source count that Analyze writes
 * onto the repository instance.
 */
using TelraVia.Business.Common;
using System;
using System.Collections.Generic;

namespace TelraVia.Business.Common
{
    public static class VelvimexAnalysis
    {
        /// <summary>
        /// This method is used to get the Metadata of a source 
        /// </summary>
        /// <param name="sourceID">an integer ID that represents the source in the repository</param>
        /// <returns>a list of SourceSchema</returns>
        public static List<TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema> GetSourceStructure(int sourceID)
        {
            List<TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema> SourceSchema = new List<TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema>();

            TelraVia.Business.Interfaces.IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();
            source.Read(sourceID);

            // The structure is fetched only when SourceID is positive after Read; otherwise the
            // empty list created above is returned as is.
            if (source.SourceID > 0)
            {
                string BRConn = VelvimexRepository.BrConnectionString(source.ConnectionString);
                // The structure reader comes from a factory built on the repository connection
                // string, not on the source's own connection string.
                TelraVia.Business.Interfaces.IVelvimexFactory factory = VelvimexProviderSupplier.GetFactory(VelvimexRepository.ReturnRepositoryConStr());

                TelraVia.Business.Interfaces.IVelvimexSourceStructure st = factory.CreateSourceStructure();
                SourceSchema = st.GetSourceStructure(sourceID);
            }

            return SourceSchema;
        }

        public static TelraVia.Business.Interfaces.Analysis.IVelvimexSessionSurvey Survey(TelraVia.Business.Interfaces.Analysis.IVelvimexSessionSurvey sessionSurvey)
        {
            // StartTime and EndTime bracket the whole loop over sources, so together they measure
            // every surveyor call.
            sessionSurvey.StartTime = DateTime.Now;

            List<Interfaces.IVelvimexSchemaInfo> schemaInfoList = new List<TelraVia.Business.Interfaces.IVelvimexSchemaInfo>();
            TelraVia.Business.Interfaces.IVelvimexSession session = VelvimexRepository.Instance.Factory.CreateSession();
            session.Read(sessionSurvey.SessionID);
            foreach (TelraVia.Business.Interfaces.IVelvimexSessionSource sessionSource in session.Sources)
            {
                TelraVia.Business.Interfaces.IVelvimexFactory factory = VelvimexProviderSupplier.GetFactory(VelvimexRepository.ReturnRepositoryConStr());
                TelraVia.Business.Interfaces.Analysis.IVelvimexSurveyor surveyor = factory.CreateSurveyor();
                // Each surveyor is handed the same sessionSurvey, and only the SchemaInfoList of
                // what it returns is kept.
                TelraVia.Business.Interfaces.Analysis.IVelvimexSessionSurvey sessionSurv = surveyor.Survey(sessionSurvey, sessionSource);
                foreach (TelraVia.Business.Interfaces.IVelvimexSchemaInfo schemaInfo in sessionSurv.SchemaInfoList)
                {
                    schemaInfoList.Add(schemaInfo);
                }
            }
            // The gathered list replaces whatever SchemaInfoList the caller passed in; a session
            // with no sources leaves it empty.
            sessionSurvey.SchemaInfoList = schemaInfoList;

            sessionSurvey.EndTime = DateTime.Now;

            return sessionSurvey;
        }

        public static void Analyze(TelraVia.Business.Interfaces.Analysis.IVelvimexJob job, int uniquePercentThreshold, bool useFastDomain, bool useFastRelationship, bool useFastFuzzyRelationship, bool useDomainStat)
        {
            TelraVia.Business.Interfaces.Analysis.IVelvimexMap map = job.Parent;

            // Holds distinct source IDs in first-seen order, e.g. actions with SourceIDs 3, 5, 3
            // give [3, 5].
            List<int> distinctSourceList = new List<int>();
            TelraVia.Business.Interfaces.Analysis.IVelvimexMapColumnAction mapColumnAction;
            foreach (TelraVia.Business.Interfaces.Analysis.IVelvimexMapColumnAction column in map.MapColumnActions)
            {
                mapColumnAction = column;
                if (!distinctSourceList.Contains(mapColumnAction.SourceID))
                {
                    distinctSourceList.Add(mapColumnAction.SourceID);
                }
            }

            foreach (int sourceId in distinctSourceList)
            {
                // Set to the number of distinct sources, 2 in the example, before each analyzer
                // runs; with no column actions the loop never runs and the value is not touched.
                VelvimexRepository.Instance.iSourceIDCount = distinctSourceList.Count;
                List<TelraVia.Business.Interfaces.Analysis.IVelvimexMapColumnAction> mapColumnActions = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexMapColumnAction>();
                // Rescans all actions to keep those of this source, so in the example source 3
                // gets two actions and source 5 gets one.
                foreach (TelraVia.Business.Interfaces.Analysis.IVelvimexMapColumnAction column in map.MapColumnActions)
                {
                    mapColumnAction = column;
                    if (mapColumnAction.SourceID == sourceId)
                    {
                        mapColumnActions.Add(mapColumnAction);
                    }
                }

                TelraVia.Business.Interfaces.IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();
                source.Read(sourceId);
                TelraVia.Business.Interfaces.IVelvimexFactory factory = VelvimexProviderSupplier.GetFactory(VelvimexRepository.ReturnRepositoryConStr());
                TelraVia.Business.Interfaces.Analysis.IVelvimexAnalyzer analyzer = factory.CreateAnalyzer();

                // One RunJob call per distinct source, each with only that source's column actions
                // and the same threshold and flags.
                analyzer.RunJob(job, mapColumnActions, uniquePercentThreshold, useFastDomain, useFastRelationship, useFastFuzzyRelationship, useDomainStat);
            }
        }
    }
}
