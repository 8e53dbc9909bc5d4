using System;
using System.Reflection;

namespace HID
{
    public static class HelperFunctions
    {
        /// <summary>
        /// Dynamically builds a Javascript Friendly Object String based on the passed object.
        /// Object's properties must be public.
        /// </summary>
        /// <param name="obj">Object instance to serialize into a Json object</param>
        /// <returns>Javascript ready JSON object</returns>
        public static string SerializeToJson(object obj)
        {
            string json = "{";
            // *** straight dynamic implementation big code saver

            PropertyInfo[] props = obj.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                string name = prop.Name;
                object value = prop.GetValue(obj);

                if (value is String)
                    value = String.Format("'{0}'", value);
                else if (value is Boolean)
                    value = value.ToString().ToLower();
                else if (value == null)
                    value = "null";

                json += String.Format("'{0}':{1},", name, value);
            }

            json = json.TrimEnd(',') + "}";
            return json;
        }
    }
}
