/*
 * Creates one LocalizationResources instance per object and exposes it through the read-only Loc
 * property.
 */
namespace EldaVio.Core
{
    public class LocalizedStrings
    {
        public EldaVio.Core.AppResources.LocalizationResources Loc
        {
            get
            {
                return loc;
            }
        }
        /// <summary>
        /// Set once at construction, so Loc returns this same instance on every call.
        /// </summary>
        private readonly EldaVio.Core.AppResources.LocalizationResources loc = new EldaVio.Core.AppResources.LocalizationResources();
    }
}
