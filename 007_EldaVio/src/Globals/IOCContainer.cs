/*
 * Holds the app's Autofac container; TaskTypesPageModelX1 resolves services from it, so it must be
 * assigned before that page model is created.
 */
using Autofac;

namespace EldaVio.Globals
{
    public static class IOCContainer
    {
        public static IContainer Container { get; set; }
    }
}
