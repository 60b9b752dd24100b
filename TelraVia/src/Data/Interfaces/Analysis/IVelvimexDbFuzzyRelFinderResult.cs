/*
 * Abstract data-access contract for fuzzy relationship finder results. It offers integer-keyed
 * Read and Delete, Create and Update that return the result object, and one list query.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
   using System;
   using System.Collections.Generic;
   using TelraVia.Business.Interfaces.Analysis;
   using TelraVia.Base;

   public abstract class IVelvimexDbFuzzyRelFinderResult : IVelvimexBase
   {
      public abstract IVelvimexFuzzyRelFinderResult Read(Int32 fuzzyRelFinderResultID);

      public abstract IVelvimexFuzzyRelFinderResult Create(IVelvimexFuzzyRelFinderResult fuzzyRelFinderResult);
      
      public abstract IVelvimexFuzzyRelFinderResult Update(IVelvimexFuzzyRelFinderResult fuzzyRelFinderResult);
      
      public abstract void Delete(Int32 fuzzyRelFinderResultID);

      /// <summary>
      /// Takes both a column ID and a map ID, so the returned list is scoped by the pair rather
      /// than by either key alone.
      /// </summary>
      public abstract List<IVelvimexFuzzyRelFinderResult> GetLastFuzzyRelFinderResultsByColumnID(Int32 columnID, Int32 MapID);
   }
}
