/*
 * Operation naming a process map user stat by integer ID and by name; the name starts empty.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneProcessMapUserStatOperation : VelvimexCycloneOperation
	{
      public Int32 ProcessMapUserStatID;
      public String ProcessMapUserStatName = String.Empty;
	}
}
