/*
 * Abstract serializable base for the cyclone operations. It holds the sequence number, operation
 * type and two flags shared by its subclasses, and orders operations by sequence number.
 */
namespace TelraVia.Cyclone
{
   using System;


   [Serializable]
   public abstract class VelvimexCycloneOperation : IComparable
	{
      #region Public Fields
      public int SequenceNumber = 0;
      public VelvimexCycloneOperationType OperationType = VelvimexCycloneOperationType.None;
	  public bool IgnoreCase;
	  public bool ColByCol;
      #endregion Public Fields

      #region Public Methods
      /// <summary>
      /// Compares only SequenceNumber: an operation numbered 1 sorts before one numbered 3, and
      /// equal numbers compare as 0; a null or non-operation argument throws ArgumentException.
      /// </summary>
      public int CompareTo(object obj)
      {
         if (obj is VelvimexCycloneOperation)
         {
            VelvimexCycloneOperation operation = (VelvimexCycloneOperation) obj;
            return this.SequenceNumber.CompareTo(operation.SequenceNumber);
         }
         throw new ArgumentException("Object is not an VelvimexCycloneOperation");
      }
      #endregion Public Methods
   }
}
