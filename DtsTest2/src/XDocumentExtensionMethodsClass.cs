using System.Collections.Generic;
using System.Xml.Linq;

namespace DtsTest2
{
    // A static class to contain my extension methods for the System.Xml.Linq.XDocument class
    public static class XDocumentExtensionMethodsClass
    {
        // This method returns the XElement for the first element inside the specified element.
        public static XElement FirstElement(this XElement rootXElement)
        {
            // Throws ArgumentOutOfRangeException when there are no child elements; text and
            // comment nodes are not counted.
            return new List<XElement>(rootXElement.Elements())[0];
        }
    }
}
