using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DTSCommon
{
    /// <summary>
    /// Encrypts one element of an XML document in place with TripleDES (XML Encryption: the
    /// element is replaced by an EncryptedData element), and decrypts it back. The key is whatever
    /// the caller puts on Alg; this class holds none.
    /// </summary>
    public class TripleDESDocumentEncryption
    {
        public XmlDocument Doc { get; set; }
        public TripleDES Alg { get; set; }

        public TripleDESDocumentEncryption(XmlDocument doc, TripleDES alg)
        {
            Doc = doc;
            Alg = alg;
        }

        /// <summary>
        /// Replaces the first element named elementName with its encrypted form.
        /// </summary>
        public void Encrypt(string elementName)
        {
            XmlElement element = Doc.GetElementsByTagName(elementName)[0] as XmlElement;
            if (element == null)
                throw new XmlException("The element " + elementName + " was not found.");
            EncryptedXml exml = new EncryptedXml();
            byte[] cipher = exml.EncryptData(element, Alg, false);
            EncryptedData data = new EncryptedData();
            data.Type = EncryptedXml.XmlEncElementUrl;
            data.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncTripleDESUrl);
            data.CipherData.CipherValue = cipher;
            EncryptedXml.ReplaceElement(element, data, false);
        }

        /// <summary>
        /// Replaces the document's EncryptedData element with the element it holds. A document
        /// without one (a clear-text file) throws XmlException; a wrong key throws
        /// CryptographicException. Either way the document is left as it was.
        /// </summary>
        public void Decrypt()
        {
            XmlElement element = Doc.GetElementsByTagName("EncryptedData")[0] as XmlElement;
            if (element == null)
                throw new XmlException("The EncryptedData element was not found.");
            EncryptedData data = new EncryptedData();
            data.LoadXml(element);
            EncryptedXml exml = new EncryptedXml();
            byte[] plain = exml.DecryptData(data, Alg);
            exml.ReplaceData(element, plain);
        }
    }
}
