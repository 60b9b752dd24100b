/*
 * Runs one stored map from start to end and writes its results to an output table in the
 * repository. ProcessMap gathers the map's columns and their operations, saves the output table
 * creator and builds its table through CreateOutputTable, then reads each source table once and
 * passes every value through ProcessValue. ProcessValue calls Fuzzy and BestMatch for the scoring
 * operations. The helpers read through the _patterns and _fromTo caches, which ProcessMap creates
 * afresh at the start of each run, so they work only inside a run. Every kept row stays in memory
 * until all tables are read, because duplicate keys become counts taken over all rows before any
 * insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using TelraVia.Base;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.StringComparisons;


namespace TelraVia.Cyclone
{
 internal partial class VelvimexCycloneMapProcessor
 {
   /// <summary>
   /// One replacement or de-dup standardize pair: the row value is scored against From or To and
   /// a match takes To and the group.
   /// </summary>
   private class FromTo
   {
     /// <summary>
     /// A pair is scored on From or on To, as the operation's comparison source selects; GroupID is
     /// the replacement group or the de-dup standardize group of the pair.
     /// </summary>
     public string From;
     public string To;
     public int GroupID;
   }

   // Patterns and from/to pairs are read from the repository once per run.
   private Dictionary<int, string> _patterns;
   /// <summary>
   /// Keyed by kind letter plus type ID, so replacement type 5 ("R5") and de-dup type 5 ("D5") are
   /// cached separately.
   /// </summary>
   private Dictionary<string, List<FromTo>> _fromTo;

   /// <summary>
   /// Reads the source rows of the map's columns (filtered by the map's table where clauses), runs
   /// each column's Cyclone operations in sequence order, and inserts every row into the map's
   /// output table in the repository. The table is created (dropped first unless the stored creator
   /// says to keep it) and the creator is saved with the run time. Duplicate counts are counted
   /// over all rows read, so the rows are kept until the insert.
   /// </summary>
   public override void ProcessMap(int mapID)
   {
     VelvimexRepository repository = VelvimexRepository.Instance;
     IVelvimexMap map = new VelvimexMap();
     map.Read(mapID);
     OnActionBegin(new VelvimexActionBeginEventArgs("ProcessMap:" + map.Name));
     // Fresh caches each run mean patterns and pairs edited between runs are read again rather
     // than reused.
     _patterns = new Dictionary<int, string>();
     _fromTo = new Dictionary<string, List<FromTo>>();

     // The output table creator picks its extra columns from these flags, as the map tabs set them.
     repository.AddressCorrErrorCode = repository.AddressGeoCode = map.MapType == VelvimexMapType.AddressMap;
     repository.DupingSingleColCheck = map.MapType == VelvimexMapType.DupingSingleColumnMap;
     repository.DupingConcatenatedColCheck = map.MapType == VelvimexMapType.DupingConcatenatedMap;
     // DupingCheck is set when either kind of de-dup map is run.
     repository.DupingCheck = repository.DupingSingleColCheck || repository.DupingConcatenatedColCheck;

     // A failure is reported through OnError and rethrown, so OnActionEnd is raised only when the
     // run succeeds.
     try
     {
       // Columns in ColumnID order, as the output table creator takes them, each with the operations
       // of all its actions.
       List<IVelvimexSessionColumn> columns = new List<IVelvimexSessionColumn>();
       // Holds the source of the first action seen for each column; later actions on the same
       // column do not change it.
       Dictionary<int, int> sourceIDs = new Dictionary<int, int>();
       // Operations accumulate per ColumnID across every action of that column.
       Dictionary<int, List<IVelvimexCycloneOperationPersistence>> operations = new Dictionary<int, List<IVelvimexCycloneOperationPersistence>>();
       // Holds de-dup concat operations and any concatenated match or fuzzy operations taken from
       // the column lists; all of them apply to the joined value of each row.
       List<VelvimexCycloneOperation> concatOperations = new List<VelvimexCycloneOperation>();
       string concatName = string.Empty;
       foreach (IVelvimexMapColumnAction action in repository.Factory.CreateMapColumnAction().GetAllMapColumnActionsByMapID(mapID))
       {
         // Reads each column from the repository once, however many actions name it.
         IVelvimexSessionColumn column = columns.Find(delegate(IVelvimexSessionColumn c) { return c.ColumnID == action.ColumnID; });
         if (column == null)
         {
           column = repository.Factory.CreateSessionColumn();
           column.Read(action.ColumnID);
           columns.Add(column);
           sourceIDs[column.ColumnID] = action.SourceID;
           operations[column.ColumnID] = new List<IVelvimexCycloneOperationPersistence>();
         }
         operations[column.ColumnID].AddRange(new VelvimexCycloneOperationPersistence().GetAllOperationsByMCAID(action.MapColumnActionID, action.ColumnID));
         if (repository.DupingConcatenatedColCheck)
         {
           // De-dup concat operations are fetched by the column's table ID rather than its column
           // ID.
           foreach (IVelvimexDeDupingConcatOperationPersistence concat in new VelvimexDeDupingConcatOperationPersistence().GetAllOperationsByMCAID(action.MapColumnActionID, column.TableID))
             concatOperations.Add(concat.DeDupConcatOperation);
         }
       }
       // ColumnID order sets both the joined concat name and the order of the SELECT list of each
       // table. For example, columns "First" (3) and "Last" (7) give concatName "FirstLast".
       columns.Sort(delegate(IVelvimexSessionColumn a, IVelvimexSessionColumn b) { return a.ColumnID.CompareTo(b.ColumnID); });
       foreach (IVelvimexSessionColumn column in columns)
         concatName += column.Name;
       foreach (List<IVelvimexCycloneOperationPersistence> columnOperations in operations.Values)
       {
         // Uses the default ordering of the persistence type, and operations are then applied in
         // that order.
         columnOperations.Sort();
         foreach (IVelvimexCycloneOperationPersistence operation in columnOperations)
         {
           // Persistence records with no operation are skipped here and again in ProcessValue.
           if (operation.CycloneOperation != null && (operation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedMatch
             || operation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedFuzzy))
             concatOperations.Add(operation.CycloneOperation);
         }
       }

       IVelvimexCycloneOutputTableCreator creator = repository.Factory.CreateCycloneOutputTableCreator().GetCreatorByMapID(mapID);
       // An ID of zero means no creator is stored for this map yet. It gets the map ID and a
       // generated table name such as "Cyclone_12_" plus the adjusted map name, while an existing
       // creator keeps its name.
       if (creator.CycloneOutputTableCreatorID == 0)
       {
         creator.MapID = mapID;
         creator.TableName = "Cyclone_" + mapID + "_" + RepSpaceCharParameter(map.Name);
       }
       // The creator is saved with the run time before the table is built, so the save stays even
       // if a later step fails.
       creator.TimeRun = DateTime.Now;
       creator.Save();
       CreateOutputTable(creator);

       // Read and process the rows, table by table.
       List<IVelvimexMapTableWhereClause> whereClauses = new VelvimexMapTableWhereClause().GetAllWhereClausesByMapID(mapID);
       // Rows from different source tables are not joined: each source row becomes its own output
       // row, and the parameters of other tables stay unset.
       List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
       List<int> tableIDs = new List<int>();
       foreach (IVelvimexSessionColumn first in columns)
       {
         // Each table is queried once, through the first of its columns in ColumnID order.
         if (tableIDs.Contains(first.TableID))
           continue;
         tableIDs.Add(first.TableID);
         List<IVelvimexSessionColumn> tableColumns = columns.FindAll(delegate(IVelvimexSessionColumn c) { return c.TableID == first.TableID; });

         // Builds, for example, SELECT [A], [B] FROM [dbo].[T] WHERE (x) AND (y). Column and table
         // names are bracketed, and the where clauses are appended as stored.
         StringBuilder sql = new StringBuilder("SELECT ");
         for (int i = 0; i < tableColumns.Count; i++)
           sql.Append(i == 0 ? string.Empty : ", ").Append(Bracket(tableColumns[i].Name));
         sql.Append(" FROM ");
         if (first.SchemaName.Length > 0)
           sql.Append(Bracket(first.SchemaName)).Append(".");
         sql.Append(Bracket(first.TableName));
         string where = " WHERE (";
         foreach (IVelvimexMapTableWhereClause whereClause in whereClauses)
         {
           // Clauses that are empty or only whitespace are skipped, so a table without clauses
           // gets no WHERE.
           if (whereClause.TableID == first.TableID && whereClause.WhereClause.Trim().Length > 0)
           {
             sql.Append(where).Append(whereClause.WhereClause).Append(")");
             where = " AND (";
           }
         }

         // The connection comes from the source of the table's first column and is destroyed in
         // the finally block.
         DbConnection source = VelvimexConnectionPool.GetDbConnection(sourceIDs[first.ColumnID]);
         try
         {
           DbCommand command = source.CreateCommand();
           command.CommandType = CommandType.Text;
           command.CommandText = sql.ToString();
           // A timeout of zero lets the query run with no time limit.
           command.CommandTimeout = 0;
           OnActionInfo(new VelvimexActionInfoEventArgs(command.CommandText));
           using (DbDataReader reader = command.ExecuteReader())
           {
             while (reader.Read())
             {
               Dictionary<string, object> row = new Dictionary<string, object>();
               bool keep = true;
               StringBuilder concatValue = new StringBuilder();
               // Reader index i lines up with tableColumns[i] because the SELECT list was built
               // from the same list in the same order.
               for (int i = 0; i < tableColumns.Count; i++)
               {
                 string parameter = "@" + RepSpaceCharParameter(tableColumns[i].Name);
                 // A database NULL is passed on as null, so ProcessValue can keep NULL apart from
                 // an empty string.
                 string value = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i));
                 // Each column is still processed after a failed validation, because its clean
                 // value is still needed for the concat value.
                 keep &= ProcessValue(parameter, value, operations[tableColumns[i].ColumnID], row);
                 // Joined with no separator, as the output drill-down (VELVIMEXCycloneOutputResult) joins them.
                 concatValue.Append(row[parameter + IVelvimexCycloneOperationPersistence.CLEAN_SFX]);
               }
               // The joined value and its key are added only for a concatenated de-dup map.
               if (repository.DupingConcatenatedColCheck)
               {
                 string parameter = "@" + RepSpaceCharParameter(concatName);
                 row[parameter] = concatValue.ToString();
                 // Each concat operation writes the same key entry, so the last one in the list
                 // decides the row's key.
                 foreach (VelvimexCycloneOperation operation in concatOperations)
                 {
                   if (operation.OperationType == VelvimexCycloneOperationType.ConcatenatedMatch)
                     row[parameter + IVelvimexCycloneOperationPersistence.SINGLE_COLUMN_MATCH] = Key(concatValue.ToString(), operation.IgnoreCase);
                   else if (operation.OperationType == VelvimexCycloneOperationType.ConcatenatedFuzzy)
                     Fuzzy(parameter, concatValue.ToString(), operation, new VELVIMEXConcatenatedFuzzy().GetScore, row);
                 }
               }
               // A row that fails a validation set to redirect is left out of the output table.
               if (keep)
                 rows.Add(row);
             }
           }
         }
         finally
         {
           VelvimexConnectionPool.DestroyConnection(source);
         }
       }

       // The duplicate keys held so far become the number of rows that share them.
       Dictionary<string, int> counts = new Dictionary<string, int>();
       foreach (Dictionary<string, object> row in rows)
       {
         foreach (KeyValuePair<string, object> cell in row)
         {
           if (cell.Key.EndsWith(IVelvimexCycloneOperationPersistence.SINGLE_COLUMN_MATCH))
           {
             string key = cell.Key + "\n" + cell.Value;
             counts[key] = counts.ContainsKey(key) ? counts[key] + 1 : 1;
           }
         }
       }

       DbCommand insert = creator.CreateInsertCommandSql();
       try
       {
         foreach (Dictionary<string, object> row in rows)
         {
           // Iterates over a copy of the keys because setting values while enumerating the
           // dictionary itself would invalidate the enumerator.
           foreach (string name in new List<string>(row.Keys))
           {
             // Every key is present in counts, since the counts were built from these same rows.
             if (name.EndsWith(IVelvimexCycloneOperationPersistence.SINGLE_COLUMN_MATCH))
               row[name] = counts[name + "\n" + row[name]];
           }
           // Parameters missing from the row, such as columns of another source table, are sent as
           // DBNull.
           foreach (DbParameter parameter in insert.Parameters)
           {
             object value;
             parameter.Value = row.TryGetValue(parameter.ParameterName, out value) ? value : DBNull.Value;
           }
           // Rows are inserted one by one on the insert command's connection, which is destroyed
           // once after the last row.
           insert.ExecuteNonQuery();
         }
       }
       finally
       {
         VelvimexConnectionPool.DestroyConnection(insert.Connection);
       }
       // The count reported covers only the kept rows, after rows that failed a redirecting
       // validation were left out.
       OnActionInfo(new VelvimexActionInfoEventArgs("Rows written to " + creator.TableName + ":" + rows.Count));
     }
     catch (Exception ex)
     {
       OnError(new VelvimexErrorEventArgs(ex.ToString()));
       throw;
     }
     OnActionEnd(new VelvimexActionEndEventArgs("ProcessMap"));
   }

   /// <summary>
   /// Drops the creator's table when the creator says so, and creates it unless it is kept from an
   /// earlier run.
   /// </summary>
   private void CreateOutputTable(IVelvimexCycloneOutputTableCreator creator)
   {
     // When DropExistingTable is set, the table is dropped and then always created again.
     if (creator.DropExistingTable)
       creator.DropTable();
     string statement = creator.GenerateTableCreationStatement();
     IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
     try
     {
       IDbCommand command = connection.CreateCommand();
       command.CommandType = CommandType.Text;
       command.CommandTimeout = 0;
       // Otherwise the table is looked up as a user table ('U'), and an existing one is kept with
       // its rows by clearing the create statement.
       if (!creator.DropExistingTable)
       {
         command.CommandText = "SELECT COUNT(*) FROM dbo.sysobjects WHERE id = OBJECT_ID(@TableName) AND type in (N'U')";
         IDbDataParameter parameter = command.CreateParameter();
         parameter.ParameterName = "@TableName";
         parameter.DbType = DbType.String;
         // The name is trimmed before it is given to OBJECT_ID.
         parameter.Value = creator.TableName.Trim();
         command.Parameters.Add(parameter);
         if (Convert.ToInt32(command.ExecuteScalar()) > 0)
           statement = string.Empty;
         // Parameters are cleared so the same command can run the create statement.
         command.Parameters.Clear();
       }
       if (statement.Length > 0)
       {
         OnActionInfo(new VelvimexActionInfoEventArgs(statement));
         command.CommandText = statement;
         command.ExecuteNonQuery();
       }
     }
     finally
     {
       VelvimexConnectionPool.DestroyConnection(connection);
     }
   }

   /// <summary>
   /// Runs one column's operations on one value and puts the results in the row under the insert
   /// parameter names. Each operation works on the value the one before it left; an operation that
   /// overwrites the original value also sets the column's own value. Returns false when a
   /// validation set to redirect fails.
   /// </summary>
   private bool ProcessValue(string parameter, string value, List<IVelvimexCycloneOperationPersistence> operations, Dictionary<string, object> row)
   {
     // A null value is processed as an empty string. The null is kept in value, so it can be
     // turned back into DBNull at the end.
     bool keep = true;
     string clean = value ?? string.Empty;
     string original = clean;
     string status = string.Empty;
     VelvimexCycloneProcessor processor = new VelvimexCycloneProcessor();
     foreach (IVelvimexCycloneOperationPersistence persistence in operations)
     {
       VelvimexCycloneOperation operation = persistence.CycloneOperation;
       if (operation == null)
         continue;
       // Each operation starts from the current clean value, and only operations that change
       // result pass a new value on.
       string result = clean;
       double score;
       FromTo match;
       processor.OperationType = operation.OperationType;
       processor.IgnoreCase = operation.IgnoreCase;
       switch (operation.OperationType)
       {
         case VelvimexCycloneOperationType.FindReplace:
           VelvimexCycloneFindReplaceOperation findReplace = (VelvimexCycloneFindReplaceOperation)operation;
           // Patterns come from the per-run cache; an unknown ID yields an empty pattern.
           processor.FindPattern = Pattern(findReplace.FindPatternID);
           processor.ReplacePattern = Pattern(findReplace.ReplacePatternID);
           // An empty find pattern leaves the value unchanged, but the modified-value entry is
           // still written.
           if (processor.FindPattern.Length > 0)
             result = (string)processor.Process(clean);
           row[parameter + IVelvimexCycloneOperationPersistence.MODIFIED_VALUE] = result;
           break;
         case VelvimexCycloneOperationType.Validate:
           VelvimexCycloneValidateOperation validate = (VelvimexCycloneValidateOperation)operation;
           processor.FindPattern = Pattern(validate.ValidatePatternID);
           bool valid = (bool)processor.Process(clean);
           status = valid ? VelvimexTempResult.ST_VALID : VelvimexTempResult.ST_INVALID;
           // A failed validation drops the row unless its outcome action is WriteToStatus. The
           // status then reads invalid, and a later changing operation can overwrite it with
           // modified.
           keep &= valid || validate.InvalidOutcomeAction == VelvimexCycloneValidationInvalidOutcomeAction.WriteToStatus;
           break;
         case VelvimexCycloneOperationType.TrimWhiteSpace:
         case VelvimexCycloneOperationType.NoAction:
         case VelvimexCycloneOperationType.Address1:
         case VelvimexCycloneOperationType.Address2:
         case VelvimexCycloneOperationType.City:
         case VelvimexCycloneOperationType.State:
         case VelvimexCycloneOperationType.ZipCode:
           // These types are handled by the processor itself, according to the OperationType set
           // above.
           result = (string)processor.Process(clean);
           break;
         case VelvimexCycloneOperationType.Standardize:
           VelvimexCycloneStandardizeOperation standardize = (VelvimexCycloneStandardizeOperation)operation;
           bool fromStandardize = standardize.ComparisonSource == VelvimexCycloneStandardizeComparisonSource.FromValue;
           // Standardize replaces the value with the best replacement pair's To and records that
           // pair's group.
           match = BestMatch(clean, FromToPairs("R", standardize.ReplacementTypeID), fromStandardize, operation.IgnoreCase, new VelvimexStandardizeAction().GetScore, standardize.MatchThreshold, out score);
           if (match != null)
           {
             result = match.To;
             row[parameter + IVelvimexCycloneOperationPersistence.STANDARDIZE_GROUP_INDEX] = match.GroupID;
             row[parameter + IVelvimexCycloneOperationPersistence.STANDARDIZE_GROUP_NAME] = match.To;
           }
           break;
         // Jaro-Winkler never changes the value; it only adds match, group and score entries.
         case VelvimexCycloneOperationType.JaroWinkler:
           VelvimexCycloneJaroWinklerOperation jaroWinkler = (VelvimexCycloneJaroWinklerOperation)operation;
           bool fromJaroWinkler = jaroWinkler.ComparisonSource == VelvimexCycloneJaroWinklerComparisonSource.FromValue;
           match = BestMatch(clean, FromToPairs("R", jaroWinkler.ReplacementTypeID), fromJaroWinkler, operation.IgnoreCase, new VelvimexJaroWinkler().GetScore, jaroWinkler.MatchThreshold, out score);
           if (match != null)
           {
             string matchValue = fromJaroWinkler ? match.From : match.To;
             // The group name is To when StandardizeValue is chosen; otherwise it is the side that
             // was compared.
             row[parameter + IVelvimexCycloneOperationPersistence.FUZZY_GROUP_NAME] = jaroWinkler.StandardizeGroupName == VelvimexCycloneJaroWinklerGroupName.StandardizeValue ? match.To : matchValue;
             row[parameter + IVelvimexCycloneOperationPersistence.STANDARDIZE_GROUP_INDEX] = match.GroupID;
             row[parameter + IVelvimexCycloneOperationPersistence.MATCH_VALUE] = matchValue;
             row[parameter + IVelvimexCycloneOperationPersistence.SCORE] = score;
           }
           break;
         case VelvimexCycloneOperationType.DoubleMetaphone:
           VelvimexDoubleMetaphoneResult codes = new VelvimexDoubleMetaphone().Encode(clean);
           row[parameter + IVelvimexCycloneOperationPersistence.PRIMARY_METAPHONE] = codes.PrimaryMetaphone;
           row[parameter + IVelvimexCycloneOperationPersistence.SECONDARY_METAPHONE] = codes.SecondaryMetaphone;
           break;
         case VelvimexCycloneOperationType.SingleColumnMatch:
           row[parameter + IVelvimexCycloneOperationPersistence.SINGLE_COLUMN_MATCH] = Key(clean, operation.IgnoreCase);
           break;
         case VelvimexCycloneOperationType.SingleColumnFuzzy:
           Fuzzy(parameter, clean, operation, new VELVIMEXSingleColumnFuzzy().GetScore, row);
           break;
       }
       // String inequality here compares values, so an operation that returns equal text does not
       // set the modified status.
       if (result != clean)
       {
         status = VelvimexTempResult.ST_MODIFIED;
         clean = result;
       }
       // Original catches up with clean only at operations flagged to overwrite. For example, trim
       // (flagged) followed by replace (not flagged) leaves original trimmed and clean replaced.
       if (persistence.OverwriteOriginalValue)
         original = clean;
     }
     // A NULL source value stays NULL unless an operation made it non-empty.
     row[parameter] = value == null && original.Length == 0 ? DBNull.Value : (object)original;
     // The clean value and status are written for every column, and the status becomes DBNull when
     // no operation set one.
     row[parameter + IVelvimexCycloneOperationPersistence.CLEAN_SFX] = value == null && clean.Length == 0 ? DBNull.Value : (object)clean;
     row[parameter + IVelvimexCycloneOperationPersistence.STATUS_SFX] = status.Length == 0 ? DBNull.Value : (object)status;
     return keep;
   }

   /// <summary>
   /// Fuzzy de-duping: the value joins the group of its best de-dup standardize pair at or above the
   /// operation's threshold; its duplicate key is that pair's To value (pairs saved one by one keep
   /// group 0), or the value itself when none matches.
   /// </summary>
   private void Fuzzy(string parameter, string value, VelvimexCycloneOperation operation, Func<string, string, bool, double> scorer, Dictionary<string, object> row)
   {
     int typeID = 0;
     double threshold = 0;
     bool fromValue = false;
     // An operation of neither fuzzy type keeps type 0, threshold 0 and the To side for the
     // lookup.
     VelvimexDupingSingleColFuzzyOperation single = operation as VelvimexDupingSingleColFuzzyOperation;
     VelvimexDupingConcatenatedFuzzyOperation concatenated = operation as VelvimexDupingConcatenatedFuzzyOperation;
     if (single != null)
     {
       typeID = single.DupingStandTypeID;
       threshold = single.MatchThreshold;
       fromValue = single.ComparisonSource == VelvimexDupingSingleColFuzzyComparisonSource.FromValue;
     }
     else if (concatenated != null)
     {
       typeID = concatenated.DupingStandTypeID;
       threshold = concatenated.MatchThreshold;
       fromValue = concatenated.ComparisonSource == VelvimexDupingConcatenatedFuzzyComparisonSource.FromValue;
     }
     double score;
     FromTo match = BestMatch(value, FromToPairs("D", typeID), fromValue, operation.IgnoreCase, scorer, threshold, out score);
     row[parameter + IVelvimexCycloneOperationPersistence.SINGLE_COLUMN_MATCH] = Key(match == null ? value : "\u0001" + match.To, operation.IgnoreCase);
     if (match != null)
     {
       row[parameter + IVelvimexCycloneOperationPersistence.STANDARDIZE_GROUP_INDEX] = match.GroupID;
       row[parameter + IVelvimexCycloneOperationPersistence.MATCH_VALUE] = match.To;
       row[parameter + IVelvimexCycloneOperationPersistence.SCORE] = score;
     }
   }

   /// <summary>
   /// The pair whose From (or To) value scores highest against the value, if that score reaches the
   /// threshold; null otherwise.
   /// </summary>
   private FromTo BestMatch(string value, List<FromTo> pairs, bool fromValue, bool ignoreCase, Func<string, string, bool, double> scorer, double threshold, out double bestScore)
   {
     FromTo best = null;
     bestScore = 0;
     foreach (FromTo pair in pairs)
     {
       // A null From or To is scored as an empty string.
       double score = scorer(value, (fromValue ? pair.From : pair.To) ?? string.Empty, ignoreCase);
       // Because bestScore starts at 0 and must be exceeded, a score of 0 never wins and ties keep
       // the earlier pair. With threshold 0.8 and scores 0.85, 0.9, 0.9, the second pair wins with
       // 0.9.
       if (score >= threshold && score > bestScore)
       {
         best = pair;
         bestScore = score;
       }
     }
     return best;
   }

   /// <summary>
   /// The active pairs of a replacement type ("R") or of a de-dup standardize type ("D").
   /// </summary>
   private List<FromTo> FromToPairs(string kind, int typeID)
   {
     List<FromTo> pairs;
     // The list is cached even when empty, so each kind and type is read from the repository at
     // most once per run.
     if (!_fromTo.TryGetValue(kind + typeID, out pairs))
     {
       pairs = new List<FromTo>();
       IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
       if (kind == "R")
       {
         foreach (IVelvimexReplacementTypeFromTo pair in factory.CreateReplacementTypeFromTo().GetAllReplacementFromToByTypeID(typeID))
         {
           // Inactive pairs are left out and never take part in scoring.
           if (pair.Active)
             pairs.Add(new FromTo { From = pair.FromValue, To = pair.ToValue, GroupID = pair.ReplacementGroupID });
         }
       }
       else
       {
         foreach (IVelvimexDeDupingStandardizeTypeFromTo pair in factory.CreateDeDupingStandTypeFromTo().GetAllDupingStandFromToByTypeID(typeID))
         {
           if (pair.Active)
             pairs.Add(new FromTo { From = pair.FromValue, To = pair.ToValue, GroupID = pair.DupingStandGroupID });
         }
       }
       _fromTo[kind + typeID] = pairs;
     }
     return pairs;
   }

   /// <summary>
   /// Returns the cached pattern text for a regex ID, reading it from the repository on first use;
   /// a null result is stored as an empty string.
   /// </summary>
   private string Pattern(int regexID)
   {
     string pattern;
     if (!_patterns.TryGetValue(regexID, out pattern))
     {
       pattern = VelvimexRepository.Instance.Factory.CreateRegex().GetRegularExpressionByID(regexID) ?? string.Empty;
       _patterns[regexID] = pattern;
     }
     return pattern;
   }

   /// <summary>
   /// With ignoreCase, "smith" and "Smith" both become "SMITH" and share one duplicate key.
   /// </summary>
   private static string Key(string value, bool ignoreCase)
   {
     return ignoreCase ? value.ToUpperInvariant() : value;
   }

   /// <summary>
   /// Closing brackets inside the name are doubled, so a]b becomes [a]]b].
   /// </summary>
   private static string Bracket(string name)
   {
     return "[" + name.Replace("]", "]]") + "]";
   }
 }
}
