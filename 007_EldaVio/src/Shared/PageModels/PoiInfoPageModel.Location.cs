namespace EldaVio.Shared.PageModels
{
    public partial class PoiInfoPageModel
    {
        /// <summary>
        /// A site without coordinates cannot be shown on the map.
        /// </summary>
        private bool PoiHasLocation => _poi != null && _poi.X != 0 && _poi.Y != 0;
    }
}
