using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A contact person of a POI.
    /// </summary>
    public class PoiContact
    {
        public PoiContact()
        {
        }

        public PoiContact(Guid guid, string name, string code, string email, string email2, string jobTitle, Guid poiGuid,
            string businessPhone, string mobilePhone, string fax, string street, string houseNumber, string city,
            string state, string zip, bool isPrimary, bool authorizedSignatory, string data1, string data2, string data3,
            string data4, string data5, string data6, string data7, string data8, string data9, string data10)
        {
            Guid = guid;
            Name = name;
            Code = code;
            Email = email;
            Email2 = email2;
            JobTitle = jobTitle;
            PoiGuid = poiGuid;
            BusinessPhone = businessPhone;
            MobilePhone = mobilePhone;
            Fax = fax;
            Street = street;
            HouseNumber = houseNumber;
            City = city;
            State = state;
            Zip = zip;
            IsPrimary = isPrimary;
            AuthorizedSignatory = authorizedSignatory;
            Data1 = data1;
            Data2 = data2;
            Data3 = data3;
            Data4 = data4;
            Data5 = data5;
            Data6 = data6;
            Data7 = data7;
            Data8 = data8;
            Data9 = data9;
            Data10 = data10;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string Email { get; set; }

        public string Email2 { get; set; }

        public string JobTitle { get; set; }

        [Indexed]
        public Guid PoiGuid { get; set; }

        public string BusinessPhone { get; set; }

        public string MobilePhone { get; set; }

        public string Fax { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public bool IsPrimary { get; set; }

        public bool AuthorizedSignatory { get; set; }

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
    }
}
