/*
 * Serializable operation subclass that adds nothing to the base fields.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneTrimWhiteSpaceOperation : VelvimexCycloneOperation
	{
   }
}
