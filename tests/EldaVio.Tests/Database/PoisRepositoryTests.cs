using System;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using Xunit;

namespace EldaVio.Tests.Database
{
    public class PoisRepositoryTests
    {
        private readonly IPoisRepository _pois = DatabaseFixture.Resolve<IPoisRepository>();
        private readonly IPoiLayersRepository _layers = DatabaseFixture.Resolve<IPoiLayersRepository>();
        private readonly PoiLayer _layer = new PoiLayer(Guid.NewGuid(), "North", "C-100");

        public PoisRepositoryTests()
        {
            _pois.DeleteAll();
            _layers.DeleteAll();
            _layers.InsertOrReplace(_layer);
            _layers.InsertOrReplace(new PoiLayer(Guid.NewGuid(), "Empty", ""));
            Config.BuildPoiColumnsToDisplayInTasksList();

            Add("Depot", PoiType.POI, 34.8, 32.1, isPrivate: false, city: "Haifa");
            Add("Client A", PoiType.Customer, 0, 0, isPrivate: true, city: "Eilat");
            Add("Client B", PoiType.Customer, 35.2, 31.7, isPrivate: false, city: "Acre", layerGuid: Guid.NewGuid());
        }

        private void Add(string name, PoiType type, double x, double y, bool isPrivate, string city, Guid? layerGuid = null)
        {
            _pois.InsertOrReplace(new Poi { Guid = Guid.NewGuid(), Name = name, Type = type, X = x, Y = y, IsPrivate = isPrivate,
                CityName = city, LayerGuid = layerGuid ?? _layer.Guid });
        }

        [Fact]
        public void ListFiltersByTypeMaskLocationPrivacyAndLayer()
        {
            Assert.Equal(new[] { "Client A", "Client B" }, Names(_pois.FindAllForList(false, false, PoiType.Customer)));
            Assert.Equal(new[] { "Client B", "Depot" }, Names(_pois.FindAllForList(false, true, PoiType.PoiClient)));
            Assert.Equal(new[] { "Client A" }, Names(_pois.FindAllForList(true, false, PoiType.PoiClient)));
            Assert.Equal(new[] { "Client A", "Depot" }, Names(_pois.FindAllForList(false, false, PoiType.PoiClient, poiLayer: _layer)));
            // A zero mask matches no type.
            Assert.Empty(_pois.FindAllForList(false, false, PoiType.None));
        }

        [Fact]
        public void SearchMatchesTheSearchableColumnsAndExactSearchTheWholeValue()
        {
            Assert.Equal(new[] { "Client A" }, Names(_pois.FindAllForList(false, false, PoiType.PoiClient, "ilat")));
            Assert.Equal(new[] { "Depot" }, Names(_pois.FindAllForList(false, false, PoiType.PoiClient, "depot", isExactSearch: true)));
            Assert.Empty(_pois.FindAllForList(false, false, PoiType.PoiClient, "dep", isExactSearch: true));
        }

        [Fact]
        public void LayersAreListedOnlyWhenOneOfTheirPoisMeetsEachFilter()
        {
            Assert.Equal(2, _layers.FindAllWithoutChildren(false, false, 0, null).Count);
            Assert.Equal("North", Assert.Single(_layers.FindAllWithoutChildren(true, false, 0, null)).Name);
            Assert.Equal("North", Assert.Single(_layers.FindAllWithoutChildren(false, true, PoiType.POI, "C-100")).Name);
            Assert.Empty(_layers.FindAllWithoutChildren(false, false, PoiType.Polygon, null));
        }

        [Fact]
        public void PoiFoundForTheListCarriesOnlyItsListColumnsAndFindReadsItsLayer()
        {
            var depot = _pois.FindAllWithoutChildren(poi => poi.Name == "Depot").Single();

            var forList = _pois.FindForList(depot.Guid);
            var full = _pois.Find(poi => poi.Guid == depot.Guid);

            Assert.Equal(("Depot", null), (forList.Name, forList.CityName));
            Assert.Equal("Haifa", full.CityName);
            Assert.Equal("C-100", full.Layer.CustomerNumber);
        }

        private static string[] Names(System.Collections.Generic.IEnumerable<Poi> pois)
        {
            return pois.Select(poi => poi.Name).OrderBy(name => name).ToArray();
        }
    }
}
