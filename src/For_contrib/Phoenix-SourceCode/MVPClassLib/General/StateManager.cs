/*
 * Stores and reads values in the current request's ASP.NET session by key. GetState casts the
 * stored object to the caller's type, so it must match the type saved.
 */
using System;
using System.Web;

namespace MVPClassLib.General
{
    public class StateManager
    {
        #region Session State
        public static void SaveState(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        public static T GetState<T>(string key)
        {
            return (T)HttpContext.Current.Session[key];
        }

        public static bool Exist(string key)
        {
            return HttpContext.Current.Session[key] != null;
        }
        #endregion
    }
}
