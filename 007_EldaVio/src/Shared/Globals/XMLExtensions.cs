/*
 * Helps with LINQ to XML: StripNamespace renames every element and attribute to its local name,
 * and ElementValueOrEmptyString reads a child's text without caller null checks.
 */
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace EldaVio.Shared.Globals
{
    public static class XmlExtensions
    {
        public static void StripNamespace(this XDocument document)
        {
            // A document without a root is left as is.
            if (document.Root == null)
            {
                return;
            }

            foreach (var e in document.Root.DescendantsAndSelf())
            {
                e.Name = e.Name.LocalName;
                // Keeps attribute values but drops xmlns declarations.
                e.ReplaceAttributes(GetAttributes(e));
            }
        }

        private static IEnumerable GetAttributes(XElement xElement)
        {
            return from x in xElement.Attributes()
                   where (!x.IsNamespaceDeclaration)
                   select new XAttribute(x.Name.LocalName, x.Value);
        }

        public static string ElementValueOrEmptyString(this XElement element, XName name)
        {
            // Matches the full XName, namespace included, so after StripNamespace pass a plain
            // local name.
            if (element.Element(name) == null)
            {
                return string.Empty;
            }
            else
            {
                return element.Element(name).Value;
            }
        }
    }
}
