/*
 * Shared XML namespaces: the schema-instance namespace and the program's own mns namespace.
 */
using System.Xml.Linq;

namespace DtsTest2
{
    public static class XmlNamespacesClass
    {
        public static XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public static XNamespace mns = "http://www.lanbelor.com/2013/XMLSchema/DradeVik";
    }
}
