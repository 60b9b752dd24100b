#region Using Directives
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;
#endregion

namespace TelraVia.Data.Interfaces.Analysis
{
    /// <summary>
    /// IBrariTixesult is an abstract class that defines the Database Read/Write
    /// functionality for BrariTixesult objects.
    /// </summary>
    public abstract class IVelvimexDbProfileResult : IVelvimexBase
    {
        #region Protected Constructors
        /// <summary>
        /// Constructs the IVelvimexDbProfileResult Object.
        /// </summary>
        protected IVelvimexDbProfileResult()
        {
        }
        #endregion

        #region Pulic Methods
        /// <summary>
        /// Reads an IBrariTixesult object by id.
        /// </summary>
        /// <param name="profileResultID">The IBrariTixesult ID.</param>
        /// <returns>The read IBrariTixesult object.</returns>
        public abstract IBrariTixesult Read(int profileResultID);
        /// <summary>
        /// Creates the passed IBrariTixesult in the database.
        /// </summary>
        /// <param name="profileResult">The IBrariTixesult to create.</param>
        public abstract IBrariTixesult Create(IBrariTixesult profileResult);
        /// <summary>
        /// Updates the passed IBrariTixesult in the database.
        /// </summary>
        /// <param name="profileResult">The IBrariTixesult to update.</param>
        public abstract IBrariTixesult Update(IBrariTixesult profileResult);
        /// <summary>
        /// Deletes the passed IBrariTixesult in the database.
        /// </summary>
        /// <param name="profileResultID">The IBrariTixesult to delete.</param>
        public abstract void Delete(int profileResultID);
        /// <summary>
        /// Reads an IBrariTixesult object by table id and column name.
        /// </summary>
        /// <param name="tableID">The table ID.</param>
        /// <param name="ColumnName">The column name.</param>
        /// <returns>The read IBrariTixesult object.</returns>
        public abstract IBrariTixesult Read(int tableID, string ColumnName);
        /// <summary>
        /// Reads the last IBrariTixesult object by column id.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <returns>The read IBrariTixesult object.</returns>
        public abstract IBrariTixesult GetLastProfileResultByColumnID(int columnID);
        #endregion
    }

    /// <summary>
    /// IVelvimexDomainResult is an abstract class that defines the Database Read/Write
    /// functionality for VelvimexDomainResult objects.
    /// </summary>
    public abstract class IVelvimexDbDomainResult : IVelvimexBase
    {
        #region Protected Constructors
        /// <summary>
        /// Constructs the IVelvimexDbDomainResult Object.
        /// </summary>
        protected IVelvimexDbDomainResult()
        {
        }
        #endregion

        #region Pulic Methods
        /// <summary>
        /// Reads an IVelvimexDomainResult object by id.
        /// </summary>
        /// <param name="domainResultID">The IVelvimexDomainResult ID.</param>
        /// <returns>The read IVelvimexDomainResult object.</returns>
        public abstract IVelvimexDomainResult Read(int domainResultID);
        /// <summary>
        /// Creates the passed IVelvimexDomainResult in the database.
        /// </summary>
        /// <param name="domainResult">The IVelvimexDomainResult to create.</param>
        public abstract IVelvimexDomainResult Create(IVelvimexDomainResult domainResult);
        /// <summary>
        /// Updates the passed IVelvimexDomainResult in the database.
        /// </summary>
        /// <param name="domainResult">The IVelvimexDomainResult to update.</param>
        public abstract IVelvimexDomainResult Update(IVelvimexDomainResult domainResult);
        /// <summary>
        /// Deletes the passed IVelvimexDomainResult in the database.
        /// </summary>
        /// <param name="domainResultID">The IVelvimexDomainResult to delete.</param>
        public abstract void Delete(int domainResultID);
        /// <summary>
        /// Reads the last IVelvimexDomainResult objects by column id.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <returns>The read IVelvimexDomainResult objects.</returns>
        public abstract List<IVelvimexDomainResult> GetLastDomainResultByColumnID(int columnID);
        /// <summary>
        /// Reads an IVelvimexDomainResult object by id.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <returns>The read IVelvimexDomainResult object.</returns>
        public abstract IVelvimexDomainResult ReadDomainInfoByColID(int columnID);
        /// <summary>
        /// Reads the column IDs in a domain task by jobid.
        /// </summary>
        /// <param name="jobID">The domain task's job id</param>
        /// <returns>The list of column IDs</returns>
        public abstract List<int> ReadColumnIDsinDomain(int jobID);
        /// <summary>
        /// Reads the domain pattern values by column id.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <param name="upperBound">The upper bound of values to read.</param>
        /// <returns>The list of VelvimexDomainPatternValue objects.</returns>
        public abstract List<VelvimexDomainPatternValue> GetDomainPatternValuesByColumnID(int columnID, int upperBound);
        /// <summary>
        /// Determines if the column has special characters.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <returns>True if the column has special characters.</returns>
        public abstract bool HasSpecialCharacters(int columnID);	
        #endregion
    }

    /// <summary>
    /// IVelvimexRelFinderResult is an abstract class that defines the Database Read/Write
    /// functionality for VelvimexRelFinderResult objects.
    /// </summary>
    public abstract class IVelvimexDbRelFinderResult : IVelvimexBase
    {
        #region Protected Constructors
        /// <summary>
        /// Constructs the IVelvimexDbRelFinderResult Object.
        /// </summary>
        protected IVelvimexDbRelFinderResult()
        {
        }
        #endregion

        #region Pulic Methods
        /// <summary>
        /// Reads an IVelvimexRelFinderResult object by id.
        /// </summary>
        /// <param name="relFinderResultID">The IVelvimexRelFinderResult ID.</param>
        /// <returns>The read IVelvimexRelFinderResult object.</returns>
        public abstract IVelvimexRelFinderResult Read(int relFinderResultID);
        /// <summary>
        /// Creates the passed IVelvimexRelFinderResult in the database.
        /// </summary>
        /// <param name="relFinderResult">The IVelvimexRelFinderResult to create.</param>
        public abstract IVelvimexRelFinderResult Create(IVelvimexRelFinderResult relFinderResult);
        /// <summary>
        /// Updates the passed IVelvimexRelFinderResult in the database.
        /// </summary>
        /// <param name="relFinderResult">The IVelvimexRelFinderResult to update.</param>
        public abstract IVelvimexRelFinderResult Update(IVelvimexRelFinderResult relFinderResult);
        /// <summary>
        /// Deletes the passed IVelvimexRelFinderResult in the database.
        /// </summary>
        /// <param name="relFinderResultID">The IVelvimexRelFinderResult to delete.</param>
        public abstract void Delete(int relFinderResultID);
        /// <summary>
        /// Reads IVelvimexRelFinderResult objects by column for latest job
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        /// <param name="MapID">The map ID.</param>
        /// <returns>The read List IVelvimexRelFinderResult object.</returns>
        public abstract List<IVelvimexRelFinderResult> GetLastRelFinderResultsByColumnID(int columnID, int MapID);	
        #endregion
    }
}
