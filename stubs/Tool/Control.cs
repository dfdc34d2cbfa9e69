/*
 * Replacement for the missing Tool library: gathers numbered controls of a window into an array.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Tool
{
    public static class Control
    {
        /// <summary>
        /// The elements named prefix + "1", prefix + "2", ... in that order, up to the first
        /// number that FindName does not find, as an array of the first element's own type.
        /// </summary>
        public static Array GetControlArrayByName(FrameworkElement root, string prefix)
        {
            var list = new List<object>();
            for (int i = 1; ; i++)
            {
                object found = root.FindName(prefix + i);
                if (found == null)
                {
                    break;
                }
                list.Add(found);
            }
            Type type = list.Count == 0 ? typeof(FrameworkElement) : list[0].GetType();
            Array result = Array.CreateInstance(type, list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                result.SetValue(list[i], i);
            }
            return result;
        }
    }
}
