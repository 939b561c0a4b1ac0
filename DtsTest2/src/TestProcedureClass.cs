/*
 * Loads a test procedure from an XML file and validates the whole document against a schema file
 * kept beside the running assembly. Only after that does it read the header fields and program
 * steps. Each child of the program element is passed to the step factory, and the resulting steps
 * stay in document order in ProgramStepList. Load failures and schema violations both surface as
 * DtsTest2Exception, so no instance is built from a document that failed to load or validate.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;       // For Path
using System.Reflection;

namespace DtsTest2
{
    public class TestProcedureClass
    {
        /// <summary>
        /// Assigned by LoadXDocAndValidateWithSchema. The constructor calls that method before
        /// reading any element.
        /// </summary>
        private XDocument testProcedureXDocument;

        public string Title { get; private set; }
        public string Description { get; private set; }
        public string DutDriverName { get; private set; }
        public uint Version { get; private set; }
        public string Authors { get; private set; }
        public DateTime EditDate { get; private set; }
        public string EditHistory { get; private set; }

        private List<ProgramStepClass> _programStepList;
        /// <summary>
        /// Returns the stored list itself, so callers see and can change the same steps.
        /// </summary>
        public List<ProgramStepClass> ProgramStepList { get { return _programStepList; } }


        public TestProcedureClass(string filePathAndName)
        {
            // Must run first because it assigns testProcedureXDocument. If loading or validation
            // fails it throws, and none of the reads below run.
            LoadXDocAndValidateWithSchema(filePathAndName);
            XElement testProcedureXElement = testProcedureXDocument.Element(XmlNamespacesClass.mns + "testProcedure");
            Title = (string)testProcedureXElement.Element(XmlNamespacesClass.mns + "title");
            Description = (string)testProcedureXElement.Element(XmlNamespacesClass.mns + "description");
            DutDriverName = (string)testProcedureXElement.Element(XmlNamespacesClass.mns + "dutDriverName");
            Version = XmlConvert.ToUInt32(testProcedureXElement.Element(XmlNamespacesClass.mns + "version").Value);   // XmlConvert to work around the fact that the attribute "emptyIsAbsent" doesn't seem to be working.
            Authors = (string)testProcedureXElement.Element(XmlNamespacesClass.mns + "authors");
            // editDate is parsed as an XML date-time in local time. Like version, it is read
            // through .Value, so a missing element throws instead of becoming null.
            EditDate = XmlConvert.ToDateTime(testProcedureXElement.Element(XmlNamespacesClass.mns + "editDate").Value, XmlDateTimeSerializationMode.Local);
            EditHistory = (string)testProcedureXElement.Element(XmlNamespacesClass.mns + "editHistory");
            _programStepList = new List<ProgramStepClass>();
            // Every child of program is passed to the factory, whatever its element name, and the
            // results keep document order.
            foreach (XElement programStepXElement in testProcedureXElement.Element(XmlNamespacesClass.mns + "program").Elements())
            {
                _programStepList.Add(ProgramStepClass.CreateNewProgramStep(programStepXElement));
            }
        }

        private void LoadXDocAndValidateWithSchema(string filePathAndName)
        {
            // Reset before loading, so it stays null if the load throws.
            testProcedureXDocument = null;
            try
            {
                testProcedureXDocument = XDocument.Load(filePathAndName);
            }
            catch (Exception ex)
            {
                // Any load error, such as a missing file or malformed XML, is wrapped with the
                // original kept as the inner exception.
                throw new DtsTest2Exception("The Test Procedure file could not be loaded", ex);
            }
            XmlSchemaSet testProcedureSchemaSet = new XmlSchemaSet();
            string Path2Schema = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DTSTest2TestProcedure.xsd";  // targetNamespace attribute must be set in the .xsd file.
            // A null target namespace makes the schema set take the namespace declared inside the
            // .xsd file.
            testProcedureSchemaSet.Add(null, Path2Schema);
            // The handler throws on the first validation event, warnings included. Validation
            // therefore stops at the first problem, and its message is passed on.
            testProcedureXDocument.Validate(testProcedureSchemaSet, (o, e) =>
            {
                throw new DtsTest2Exception("The Test Procedure failed to validate against the schema. " + e.Message);
            });
        }
    }
}
