using System.Text;
using System.Reflection;

namespace TelraVia.Utility
{
    /// <summary>
    /// Reflection helpers working on public properties only. Public fields such as those on the
    /// base classes above are not seen.
    /// </summary>
    public class VelvimexUtility
    {
        //Dump the core properties of a poobject class.
        public static string ConvertToString(object item)
        {
            StringBuilder buff = new StringBuilder();

            // Throws if item is null.
            buff.Append("Instance of:" + item.GetType() + "\n");
            foreach (PropertyInfo pinfo in item.GetType().GetProperties())
            {
                try
                {
                    // A property whose getter throws is skipped rather than stopping the dump.
                    buff.Append(pinfo.Name + ":" + pinfo.GetValue(item, null) + "\n");
                }
                catch { ;} //Do not dump it.
            }

            return buff.ToString();
        }

        //clone a new object from an old one.
        // - note. this is shallow copy ... your propeties had better be simple non-complex types.
        public static object Clone(object oldItem, object newItem)
        {
            // Properties are read from oldItem's type. newItem must have the same properties, or
            // SetValue throws.
            foreach (PropertyInfo pinfo in oldItem.GetType().GetProperties())
            {
                //Get and Set.
                if (pinfo.CanWrite)
                {
                    // Reference values are shared between the two objects, not duplicated.
                    pinfo.SetValue(newItem, pinfo.GetValue(oldItem, null), null);
                }
            }
            return newItem;
        }
    }
}
