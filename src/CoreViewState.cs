/*
 * Holds state as objects keyed by string in a dictionary, read and written through an indexer that
 * returns null for a missing key instead of throwing.
 */
using System.Collections.Generic;

namespace UrlMgr
{
    /// <summary>
    /// CoreViewState
    /// </summary>
    public class CoreViewState:BaseClass
    {
        Dictionary<string, object> viewstate = new Dictionary<string, object>();

        /// <summary>
        /// Indexer Read/Write Value
        /// </summary>
        public object this[string key]
        {
            get
            {
                // A missing key and a key stored with null both return null, so the two cannot be
                // told apart here; Containts can tell them apart.
                if (viewstate != null && viewstate.Keys.Count > 0 && viewstate.ContainsKey(key) && viewstate[key] != null)
                {
                    return viewstate[key];
                }
                else
                    return null;
            }
            set
            {
                if (viewstate == null)
                    viewstate = new Dictionary<string, object>();

                // Adds the key if new, then assigns, so setting an existing key overwrites its
                // value.
                if (!viewstate.ContainsKey(key))
                    viewstate.Add(key, null);
                viewstate[key] = value;
            }
        }
        /// <summary>
        /// Test if it contains key
        /// </summary>
        public bool Containts(string key)
        {
            if (viewstate != null && viewstate.Count > 0 && viewstate.ContainsKey(key))
            {
                return viewstate.ContainsKey(key);
            }
            return false;
        }
        /// <summary>
        /// Get count of viewstate
        /// </summary>
        public int Count
        {
            get
            {
                if (viewstate != null)
                {
                    return viewstate.Count;
                }
                else
                    return 0;
            }
        }
    }
}
