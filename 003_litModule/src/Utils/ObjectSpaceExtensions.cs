using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Metadata;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Linq;

namespace lit.Module.Utils
{
    /// <summary>
    /// Extensions and helper methods for working with <see cref="IObjectSpace">IObjectSpaces</see>
    /// </summary>
    public static class ObjectSpaceExtensions
    {
        /// <summary>
        /// Takes a collection of objects from selectedObjects collection <paramref name="selectedObjects"/> that belongs to the source <paramref name="sourceOS">object space</paramref> 
        /// and returns their copies from the target <paramref name="targetOS">object space</paramref> 
        /// </summary>
        /// <typeparam name="T">Type of the objects we are about to get from target object space</typeparam>
        /// <param name="selectedObjects">Collection of selected objects</param>
        /// <param name="sourceOS">Source Object Space - the Object Space of the selected objects</param>
        /// <param name="targetOS">Target Object Space where we want to get copies of our selected objects</param>
        /// <returns>Type-sfe collection of objects copies from the target space</returns>
        public static IList<T> GetInObjectSpace<T>(this ICollection selectedObjects, IObjectSpace sourceOS, IObjectSpace targetOS)
            where T : class
        {
            // Objects that are null or have no match in targetOS are left out, so the result can
            // be shorter than the input.
            var result = new List<T>();
            foreach (var obj in selectedObjects)
            {
                if (obj != null)
                {
                    var key = sourceOS.GetKeyValue(obj);
                    var objFromTargetSpace = targetOS.GetObjectByKey<T>(key);
                    if (objFromTargetSpace != null)
                    {
                        result.Add(objFromTargetSpace);
                    }
                }
            }
            return result;
        }
    }
}
