using EldaVio.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A point of interest (customer, site, distribution centre ...) kept in the local SQLite
    /// table. X is the longitude and Y the latitude; 0,0 stands for "no location".
    /// </summary>
    public class Poi
    {
        /// <summary>Initializes a new instance of the EldaVio.Shared.DataModels.DatabaseTables.Poi class.</summary>
        public Poi()
        {
        }

        public Poi(Guid guid, Guid layerGuid, PoiType type, string name, string address, string cityName,
            string street, string houseNum, string telephone1, string telephone2, string fax, string customerNumber,
            string state, string zip, string data1, string data2, string data3, string data4, string data5,
            string data6, string data7, string data8, string data9, string data10, string data11, string data12,
            string data13, string data14, string data15, string data16, string data17, string data18, string data19,
            string data20, string data21, string data22, string data23, string data24, string data25, string data26,
            string data27, string data28, string data29, string data30, string email, double x, double y)
        {
            Guid = guid;
            LayerGuid = layerGuid;
            Type = type;
            Name = name;
            Address = address;
            CityName = cityName;
            Street = street;
            HouseNum = houseNum;
            Telephone1 = telephone1;
            Telephone2 = telephone2;
            Fax = fax;
            CustomerNumber = customerNumber;
            State = state;
            Zip = zip;
            Data1 = data1; Data2 = data2; Data3 = data3; Data4 = data4; Data5 = data5;
            Data6 = data6; Data7 = data7; Data8 = data8; Data9 = data9; Data10 = data10;
            Data11 = data11; Data12 = data12; Data13 = data13; Data14 = data14; Data15 = data15;
            Data16 = data16; Data17 = data17; Data18 = data18; Data19 = data19; Data20 = data20;
            Data21 = data21; Data22 = data22; Data23 = data23; Data24 = data24; Data25 = data25;
            Data26 = data26; Data27 = data27; Data28 = data28; Data29 = data29; Data30 = data30;
            Email = email;
            X = x;
            Y = y;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// SQLiteNetExtensions fills Layer from this column.
        /// </summary>
        [ForeignKey(typeof(PoiLayer))]
        public Guid LayerGuid { get; set; }

        /// <summary>
        /// A flag mask; list filters match it against a PoiType mask.
        /// </summary>
        public PoiType Type { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// City, street and house number joined with commas, skipping empty parts.
        /// </summary>
        public string Address { get; set; }

        public string CityName { get; set; }

        public string Street { get; set; }

        public string HouseNum { get; set; }

        public string Telephone1 { get; set; }

        public string Telephone2 { get; set; }

        public string Fax { get; set; }

        public string CustomerNumber { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
        public string Data4 { get; set; }
        public string Data5 { get; set; }
        public string Data6 { get; set; }
        public string Data7 { get; set; }
        public string Data8 { get; set; }
        public string Data9 { get; set; }
        public string Data10 { get; set; }
        public string Data11 { get; set; }
        public string Data12 { get; set; }
        public string Data13 { get; set; }
        public string Data14 { get; set; }
        public string Data15 { get; set; }
        public string Data16 { get; set; }
        public string Data17 { get; set; }
        public string Data18 { get; set; }
        public string Data19 { get; set; }
        public string Data20 { get; set; }
        public string Data21 { get; set; }
        public string Data22 { get; set; }
        public string Data23 { get; set; }
        public string Data24 { get; set; }
        public string Data25 { get; set; }
        public string Data26 { get; set; }
        public string Data27 { get; set; }
        public string Data28 { get; set; }
        public string Data29 { get; set; }
        public string Data30 { get; set; }

        public string Email { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// Set on the device: a private POI of the employee. The server's copy does not carry it, so
        /// it is kept across updates.
        /// </summary>
        public bool IsPrivate { get; set; }

        public bool IsDeleted { get; set; }

        [ManyToOne]
        public PoiLayer Layer { get; set; }

        /// <summary>
        /// Kilometres from the last known location, set by the lists that sort by distance.
        /// </summary>
        [Ignore]
        public double Distance { get; set; }

        /// <summary>
        /// Distance as the lists show it, e.g. "3.14 km"; empty when it is 0.
        /// </summary>
        [Ignore]
        public string DistanceStr { get; set; }

        /// <summary>
        /// Replaces each [Token] the POI knows with its value; unknown tokens stay as they are and a
        /// null value removes the token.
        /// </summary>
        public string GetStringByToken(string token)
        {
            if (string.IsNullOrEmpty(token) || !token.Contains("["))
            {
                return token;
            }

            var values = new Dictionary<string, string>
            {
                { "Name", Name },
                { "CustomerName", Name },
                { "Code", CustomerNumber },
                { "CustomerNumber", CustomerNumber },
                { "Address", Address },
                { "City", CityName },
                { "Street", Street },
                { "HouseNum", HouseNum },
                { "Phone1", Telephone1 },
                { "Phone2", Telephone2 },
                { "Fax", Fax },
                { "Email", Email },
                { "State", State },
                { "Zip", Zip },
                { "X", X.ToString(CultureInfo.InvariantCulture) },
                { "Y", Y.ToString(CultureInfo.InvariantCulture) },
                { "ParentCode", Layer?.CustomerNumber },
                { "ParentName", Layer?.Name },
            };
            var data = new[]
            {
                Data1, Data2, Data3, Data4, Data5, Data6, Data7, Data8, Data9, Data10,
                Data11, Data12, Data13, Data14, Data15, Data16, Data17, Data18, Data19, Data20,
                Data21, Data22, Data23, Data24, Data25, Data26, Data27, Data28, Data29, Data30
            };
            for (int i = 0; i < data.Length; i++)
            {
                values.Add($"Data{i + 1}", data[i]);
            }

            foreach (var pair in values)
            {
                token = token.Replace($"[{pair.Key}]", pair.Value ?? string.Empty);
            }

            return token;
        }
    }
}
