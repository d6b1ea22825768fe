/*
 * File, 3, has the same bits as Url | UrlProxiedThroughServer, so test these kinds with == rather
 * than HasFlag.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum PoiFileType
    {
        None = 0,
        Url = 1,
        UrlProxiedThroughServer = 2,
        File = 3,
        UrlOpenInBrowser = 4,
        Unknown = None,
    }
}
