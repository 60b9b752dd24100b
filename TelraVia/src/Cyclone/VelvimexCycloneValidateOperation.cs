/*
 * Operation holding a validate pattern ID and an InvalidOutcomeAction value, both at their type
 * defaults.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneValidateOperation : VelvimexCycloneOperation
	{
			public Int32 ValidatePatternID;
			public VelvimexCycloneValidationInvalidOutcomeAction InvalidOutcomeAction;
   }
}
