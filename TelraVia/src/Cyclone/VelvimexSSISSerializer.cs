/*
 * Serializer for the SSIS environment; it inherits the base Base64 binary format unchanged.
 */
namespace TelraVia.Cyclone
{
   public class VelvimexSSISSerializer : IVelvimexSerializer
   {
   }
}
