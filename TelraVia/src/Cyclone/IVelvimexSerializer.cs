/*
 * Turns any object into a Base64 string with the binary formatter and back again, and picks a
 * serializer for a given environment. The two serializers GetSerializer can return add nothing, so
 * both use this same format.
 */
namespace TelraVia.Cyclone
{
   using System;
   using System.IO;
   using System.Runtime.Serialization.Formatters.Binary;

   public abstract class IVelvimexSerializer
   {
      public virtual string Serialize(object value)
      {
         BinaryFormatter binaryFormatter = new BinaryFormatter();
         StringWriter stringWriter = new StringWriter();
         MemoryStream memoryStream = new MemoryStream();
         binaryFormatter.Serialize(memoryStream, value);
         // The whole stream becomes Base64 so the bytes can travel as text; a 3-byte payload
         // becomes 4 characters.
         byte[] bytes = memoryStream.ToArray();
         string s = Convert.ToBase64String(bytes);
         return s;
      }

      public virtual object Deserialize(string value)
      {
         MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(value));
         BinaryFormatter binaryFormatter = new BinaryFormatter();
         // The custom binder is set only when reading, so type lookup on deserialization goes
         // through it while Serialize uses the default.
         binaryFormatter.Binder = new TelraVia.Business.Common.VelvimexSerializationBinder();
         return binaryFormatter.Deserialize(memoryStream);
      }

      public static IVelvimexSerializer GetSerializer(VelvimexSerializationEnvironment environment)
      {
         IVelvimexSerializer serializer = null;

         switch (environment)
         {
            case VelvimexSerializationEnvironment.SSIS:
               serializer = new VelvimexSSISSerializer();
               break;

            case VelvimexSerializationEnvironment.Windows:
               serializer = new VelvimexWindowsSerializer();
               break;

            // Any other environment leaves serializer null, so callers must check the result.
            default:
               break;
         }

         return serializer;
      }
   }
}
