/*
 * Finds the zero-based position of the first ComboBox item whose string property named key equals
 * value, or -1 when none matches or the list is empty.
 */
using System.Windows.Forms;
using System.Reflection;

namespace UrlMgr
{
    public static class ExtensionClass
    {
        public static int IndexOfValue(this ComboBox.ObjectCollection list,string key, string value)
        {
            int index = -1;
            bool found = false;

            if (list != null && list.Count > 0)
            {
                foreach (object item in list)
                {
                    index++;

                    // The property is looked up by reflection on each item's own type, so items
                    // must expose a public string property with that name.
                    var property = item.GetType().GetProperty(key);
                    var val= (string)property.GetValue(item,null);

                    if (val == value)
                    {
                        found = true;
                        break;
                    }
                }
            }

            return found ? index : -1;
        }
    }
}
