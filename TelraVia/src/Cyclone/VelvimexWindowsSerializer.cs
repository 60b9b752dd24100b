/*
 * Serializer for the Windows environment; it inherits the base Base64 binary format unchanged.
 */
namespace TelraVia.Cyclone
{
   public class VelvimexWindowsSerializer : IVelvimexSerializer
   {
   }
}
