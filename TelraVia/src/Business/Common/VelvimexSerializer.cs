/*
 * Turns objects into Base64 text and back through BinaryFormatter, with a binder limiting which
 * types deserialization may build. It also holds a string comparer class whose helpers swap spaces
 * for the φ marker and list the φ-separated tokens that one string has and the other lacks.
 * blankspace produces the φ-joined strings that SplitStrings splits.
 */
using System;
using System.Collections.Generic;

namespace TelraVia.Business.Common
{
    public static class VelvimexSerializer
    {

        /// <summary>
        /// Writes the binary form into a memory stream and Base64-encodes the bytes, so the result
        /// is plain text. The value's type is not checked here, so Deserialize's binder may still
        /// refuse text written here.
        /// </summary>
        public static string Serialize(Object value)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ser
                = new
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            ser.Serialize(ms, value);
            byte[] data = ms.ToArray();
            string dataStr = System.Convert.ToBase64String(data);
            return dataStr;
        }

        /// <summary>
        /// Reverses Serialize. Base64 decoding throws FormatException on text that is not Base64,
        /// and the binder set before Deserialize decides which types may be rebuilt.
        /// </summary>
        public static Object Deserialize(string value)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Convert.FromBase64String(value));
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Binder = new VelvimexSerializationBinder();
            return formatter.Deserialize(ms);
        }

    }

    /// <summary>
    /// Lets stored text bring back only this assembly's own types (the Cyclone operations and their
    /// enums), so that the formatter builds no other type from it.
    /// </summary>
    internal sealed class VelvimexSerializationBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The formatter calls this for each type named in the stream; a name not found in the
        /// binder's own assembly gives null and so throws.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = typeof(VelvimexSerializationBinder).Assembly.GetType(typeName);
            // AssemblyName parses the full display name, so only the simple name is compared and
            // version, culture and key token do not matter.
            if (type == null || new System.Reflection.AssemblyName(assemblyName).Name != type.Assembly.GetName().Name)
            {
                throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
            }
            return type;
        }
    }

    public class ReverseStringComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReverseStringComparer"/> class.
        /// </summary>
        public ReverseStringComparer() { }

        /// <summary>
        /// Compares the inputted string.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>
        /// return string by comparing;
        /// </returns>
        public int Compare(object x, object y)
        {
            // Arguments that are not strings become null through as, and string.Compare orders
            // null before any string.
            string first = x as string;
            string second = y as string;
            string.Compare(first, second);
            return string.Compare(first, second);
        }


        /// <summary>
        /// Blankspaces the specified inputstring.
        /// </summary>
        /// <param name="inputstring">The inputstring.</param>
        /// <returns>return blank space <see cref="System.String"/>;</returns>
        public string blankspace(string inputstring)
        {
            // An empty string comes back unchanged; a null argument throws NullReferenceException
            // here.
            if (inputstring.Length > 0)
            {
                inputstring = inputstring.Replace(" ", "φ");
                return inputstring;
            }
            else
            {
                return inputstring;
            }
        }
        /// <summary>
        /// Strings the split.
        /// </summary>
        /// <param name="firststring">The firststring.</param>
        /// <param name="secondstring">The secondstring.</param>
        /// <returns>return after spliting  <see cref="System.String"/>;</returns>
        public string SplitStrings(string firststring, string secondstring)
        {
            string inputstring1 = firststring;
            string inputstring2 = secondstring;


            string returnstring = null;
            char[] delimiterChars = { 'φ' };
            char[] delimiterChars1 = { ',' };
            // Splitting on φ keeps empty tokens, such as the one between two adjacent markers; the
            // outer loops skip those.
            string[] strings1 = inputstring1.Split(delimiterChars);
            string[] strings2 = inputstring2.Split(delimiterChars);

            int intCompare = 0;

            // Walks the array with more tokens, or strings2 when the counts are equal, and appends
            // after a space each non-empty token that has no exact match in the other array.
            // Example: first "aφbφc" and second "aφb" give [a,b,c] against [a,b]; c has no match,
            // so the result is " c".
            if (strings1.Length > strings2.Length)
            {

                for (int i = 0; i <= strings1.Length - 1; i++)
                {
                    if (strings1[i].Length > 0)
                    {
                        for (int j = 0; j <= strings2.Length - 1; j++)
                        {

                            intCompare = string.Compare(strings1[i], strings2[j]);
                            if (intCompare == 0)
                            {
                                break;
                            }
                            else
                            {
                                if ((j == strings2.Length - 1) && ((intCompare != 0) || (intCompare != -1)))
                                {
                                    returnstring = returnstring + " " + strings1[i];
                                }
                            }
                        }
                    }
                }

            }

            else
            {
                for (int i = 0; i <= strings2.Length - 1; i++)
                {
                    if (strings2[i].Length > 0)
                    {
                        for (int j = 0; j <= strings1.Length - 1; j++)
                        {

                            intCompare = string.Compare(strings2[i], strings1[j]);
                            if (intCompare == 0)
                            {
                                break;
                            }
                            else
                            {
                                if ((j == strings1.Length - 1) && ((intCompare != 0) || (intCompare != -1)))
                                {
                                    returnstring = returnstring + " " + strings2[i];
                                }
                            }
                        }
                    }
                }

            }

            // When the first string starts or ends with φ, or no missing token was found, the
            // result is the first string with φ turned back into spaces. For example, first "aφb"
            // and second "aφb" leave null from the loops and return "a b".
            if ((firststring.EndsWith("φ") || firststring.StartsWith("φ")) || (returnstring == null || returnstring == " "))
            {
                returnstring = firststring.Replace("φ", " ");
            }
            return returnstring;
        }



    }

    

}
