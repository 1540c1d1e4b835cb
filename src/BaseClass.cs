/*
 * Base type for the model and helper classes; its Dispose does nothing, so disposing subclasses
 * frees nothing.
 */
using System;

namespace UrlMgr
{
    public class BaseClass : IDisposable
    {
        #region constructor function

        public BaseClass()
        {
        }

        #endregion

        #region interface method

        public void Dispose()
        {
        }

        #endregion
    }
}
