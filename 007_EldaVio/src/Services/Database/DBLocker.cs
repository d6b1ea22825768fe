/*
 * Holds one lazily created DBLocker, reachable only through Instance. The null check is repeated
 * inside the lock so two racing threads cannot both construct it, and the field is volatile for
 * the unlocked first read.
 */
using System;

namespace EldaVio.Services.Database
{
    public sealed class DBLocker
    {
        private DBLocker()
        {
        }

        public static DBLocker Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                            _instance = new DBLocker();
                    }
                }

                return _instance;
            }
        }

        private static volatile DBLocker _instance;
        private static readonly object _syncRoot = new Object();
    }
}
