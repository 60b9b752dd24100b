/*
 * Holds the list of cyclone operations for one column, plus the identifier given to the
 * constructor.
 */
namespace TelraVia.Cyclone
{
   using System;
   using System.Collections.Generic;

   [Serializable]
   public class VelvimexColumnSetting
   {
      #region Private Fields
      private List<VelvimexCycloneOperation> _operations = new System.Collections.Generic.List<VelvimexCycloneOperation>();
      private string _columnIdentifier = string.Empty;
      #endregion Private Fields

      #region Public Constructors
      public VelvimexColumnSetting()
      {
      }

      public VelvimexColumnSetting(string columnIdentifier)
      {
         _columnIdentifier = columnIdentifier;
      }
      #endregion Public Constructors

      #region Public Properties

      public List<VelvimexCycloneOperation> Operations
      {
         get
         {
            // Sorts on every read so the list comes back in SequenceNumber order via CompareTo;
            // the stored list itself is reordered in place, and equal numbers may swap because
            // List.Sort is not stable.
            _operations.Sort();
            return _operations;
         }
         set { _operations = value; }
      }
      #endregion Public Properties
   }
}
