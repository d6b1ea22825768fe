// Stands in for the back end's form services: sequential numbers of form fields and the serial-number web service (ResponseV3).
using System;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    public partial class BackEnd
    {
        /// <summary>
        /// RequestNewSequentialNumber: the next number of the form field's counter (counters in
        /// the data's SequentialCounters by field guid, starting at 1).
        /// </summary>
        string NewSequentialNumber(string fieldGuid)
        {
            if (Data["SequentialCounters"] is not JsonObject counters)
            {
                counters = new JsonObject();
                Data["SequentialCounters"] = counters;
            }
            var next = (long.TryParse(Str(counters, fieldGuid), out var last) ? last : 0) + 1;
            counters[fieldGuid] = next;
            return Wire.Element("SequentialNumber", next.ToString());
        }

        /// <summary>
        /// The SerialLookup web service of a form field: the form's Serial field names a serial
        /// number; a known one fills the Item field with its catalog item, an unknown one gets a
        /// message, and none at all lists the serial numbers to choose from.
        /// </summary>
        string SerialLookup(string form)
        {
            var serial = Wire.Tags(Wire.Tag(form ?? "", "Fields"), "Field").Where(f => Wire.Tag(f, "Id") == "Serial").Select(f => Wire.Tag(f, "Value")).FirstOrDefault() ?? "";
            var sb = new StringBuilder("<ResponseV3>");
            if (serial == "")
            {
                sb.Append("<ReturnValueV3><Items>");
                foreach (var number in Col("SerialNumbers").OfType<JsonObject>())
                {
                    sb.Append("<Item>").Append(Wire.Element("Text", Str(number, "SerialNumber") + " " + Str(Find("CatalogItems", "Guid", Str(number, "ItemGuid")), "Name")))
                        .Append(Wire.Element("Value", Str(number, "SerialNumber"))).Append("</Item>");
                }
                sb.Append("</Items></ReturnValueV3>");
            }
            else if (Find("SerialNumbers", "SerialNumber", serial) is JsonObject found)
            {
                var item = Find("CatalogItems", "Guid", Str(found, "ItemGuid"));
                sb.Append("<ReturnValueV3>").Append(Wire.Element("ShortText", serial)).Append(Wire.Element("Value", serial))
                    .Append("<Fields><Field>").Append(Wire.Element("ID", "Item")).Append(Wire.Element("Value", Str(item, "Name"))).Append("</Field></Fields></ReturnValueV3>");
            }
            else
            {
                sb.Append(Wire.Element("MessageV3", $"Serial number {serial} is not known"));
            }
            return sb.Append("</ResponseV3>").ToString();
        }
    }
}
