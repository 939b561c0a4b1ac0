/*
 * Records the outcome of one test procedure run and writes it as a schema-checked XML result file.
 * The constructor takes the run context: the device under test, test time, tester, comment,
 * environment, customer data and instruments. It also takes the list of function results, and it
 * counts step execution errors and point verification results to get the summary totals and the
 * overall pass flag. GetDefaultFileName builds a name from the device serial number and, if asked,
 * the test time. Save asks every part for its XML element, builds one document, writes it to disk
 * and only then validates it. A schema problem is therefore reported after the file already
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;       // For Path
using System.Reflection;

namespace DtsTest2
{
    public class TestProcedureResultClass
    {
        public string TestProcedureTitle { get; private set; }
        public DutClass Dut { get; private set; }
        public DateTime TestDateTime { get; private set; }
        public string TesterName { get; private set; }
        public string Comment { get; private set; }
        /// <summary>
        /// These counters are computed once in the constructor. They do not follow later changes to
        /// FunctionResultList.
        /// </summary>
        public UInt32 StepExecutionErrorCount { get; private set; }
        public UInt32 DutPointVerificationCount { get; private set; }
        public UInt32 DutPointVerificationFailureCount { get; private set; }
        public bool AllTestsPassed { get; private set; }

        public class EnvironmentClass
        {
            public double TemperatureDegreesF { get; set; }
            public double RelativeHumidityPercentage { get; set; }
            
            /// <summary>
            /// Numbers go through XmlConvert, so they use the XML number format no matter what the
            /// current culture is.
            /// </summary>
            public XElement GetXmlElement()
            {
                return new XElement(XmlNamespacesClass.mns + "testEnvironment",
                    new XElement(XmlNamespacesClass.mns + "temperatureDegreesF", XmlConvert.ToString(TemperatureDegreesF)),
                    new XElement(XmlNamespacesClass.mns + "relativeHumidityPercentage", XmlConvert.ToString(RelativeHumidityPercentage))
                );
            }
        }
        public EnvironmentClass Environment { get; private set; }

        public class CustomerInformationClass
        {
            public string Identifier { get; set; }
            public string Name { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Zip { get; set; }
            public string Country { get; set; }
            public string PurchaseOrder { get; set; }
           
            /// <summary>
            /// The address fields are nested inside an address element. Null properties produce
            /// empty elements.
            /// </summary>
            public XElement GetXmlElement()
            {
                return new XElement(XmlNamespacesClass.mns + "customerInformation",
                    new XElement(XmlNamespacesClass.mns + "identifier", Identifier),
                    new XElement(XmlNamespacesClass.mns + "address",
                        new XElement(XmlNamespacesClass.mns + "name", Name),
                        new XElement(XmlNamespacesClass.mns + "addressLine1", AddressLine1),
                        new XElement(XmlNamespacesClass.mns + "addressLine2", AddressLine2),
                        new XElement(XmlNamespacesClass.mns + "city", City),
                        new XElement(XmlNamespacesClass.mns + "state", State),
                        new XElement(XmlNamespacesClass.mns + "zip", Zip),
                        new XElement(XmlNamespacesClass.mns + "country", Country)
                    ),
                    new XElement(XmlNamespacesClass.mns + "purchaseOrder", PurchaseOrder)
                );
            }
        }
        public CustomerInformationClass CustomerInformation { get; private set; }

        /// <summary>
        /// Both lists are stored as given, not copied.
        /// </summary>
        public List<TestInstrumentClass> TestInstrumentList { get; private set; }
        public List<FunctionResultClass> FunctionResultList { get; private set; }

        public TestProcedureResultClass(string testProcedureTitle, DutClass dut, DateTime testDateTime, string testerName, string comment, EnvironmentClass environment, CustomerInformationClass customerInformation, List<TestInstrumentClass> testInstrumentList, List<FunctionResultClass> functionResultList)
        {
            TestProcedureTitle = testProcedureTitle;
            Dut = dut;
            TestDateTime = testDateTime;
            TesterName = testerName;
            Comment = comment;
            Environment = environment;
            CustomerInformation = customerInformation;
            TestInstrumentList = testInstrumentList;
            FunctionResultList = functionResultList;
            // Counters start at zero before the loop. AllTestsPassed is set again after the loop
            // from the counts.
            StepExecutionErrorCount = 0;
            DutPointVerificationCount = 0;
            DutPointVerificationFailureCount = 0;
            AllTestsPassed = true;

            // A null result list throws here. Results of types other than the two checked below
            // are ignored by every counter.
            foreach (FunctionResultClass functionResult in FunctionResultList)
            {
                if (functionResult is StepExecutionErrorResultClass)
                {
                    StepExecutionErrorCount++;
                }
                if (functionResult is DutPointVerificationResultClass)
                {
                    DutPointVerificationCount++;
                    // Example: five verification results with one failed and no step errors give a
                    // count of 5, a failure count of 1, and AllTestsPassed false.
                    if (!((DutPointVerificationResultClass)functionResult).Passed)
                    {
                        DutPointVerificationFailureCount++;
                    }
                }
            }
            // The run passes only when there are no step execution errors and no failed
            // verifications. An empty result list therefore passes.
            AllTestsPassed = (StepExecutionErrorCount == 0) && (DutPointVerificationFailureCount == 0);
        }

        public string GetDefaultFileName(bool appendTestDateTime)
        {
            StringBuilder SB = new StringBuilder();
            // Only an exactly empty serial number is replaced by the placeholder text. Any other
            // value is used unchanged.
            if (Dut.SerialNumber == "")
            {
                SB.Append("Unknown Serial Number");
            }
            else
            {
                SB.Append(Dut.SerialNumber);
            }
            if (appendTestDateTime)
            {
                // The time uses a 24-hour clock after an underscore, so a run at 2:05:09 PM ends
                // in _140509.
                SB.Append(" " + TestDateTime.ToString("yyyyMMdd_HHmmss"));
            }
            return SB.ToString();
        }

        public void Save(string filePathAndName)
        {
            // Prepare contents
            XElement functionResultsXElement = new XElement(XmlNamespacesClass.mns + "functionResults");
            // Each function result supplies its own element, in list order.
            foreach (FunctionResultClass functionResult in FunctionResultList)
            {
                functionResultsXElement.Add(functionResult.GetXmlElement());
            }
            XElement dutXElement = Dut.GetXmlElement();
            // Environment and CustomerInformation are asked for their elements unconditionally, so
            // both must be set.
            XElement EnvironmentXElement = Environment.GetXmlElement();
            XElement CustomerInformationXElement = CustomerInformation.GetXmlElement();
            XElement testInstrumentsXElement = new XElement(XmlNamespacesClass.mns + "testInstruments");
            foreach (TestInstrumentClass testInstrument in TestInstrumentList)
            {
                testInstrumentsXElement.Add(testInstrument.GetXElement());
            }

            // Prepare document
            XDocument document = new XDocument(
                new XDeclaration("1.0", "utf-8", "no"),
                new XComment("Lanbelor DTS Test Procedure Result"),
                new XElement(
                    XmlNamespacesClass.mns + "testProcedureResult", 
                    new XAttribute("schemaVersion", "4"),
                    new XAttribute(XmlNamespacesClass.xsi + "schemaLocation", XmlNamespacesClass.mns.NamespaceName + " DTSTest2TestProcedureResult.xsd"),
                    new XAttribute(XNamespace.Xmlns + "mns", XmlNamespacesClass.mns),
                    new XAttribute(XNamespace.Xmlns + "xsi", XmlNamespacesClass.xsi),
                    new XElement(XmlNamespacesClass.mns + "testProcedureUsed", TestProcedureTitle),
                    dutXElement,
                    new XElement(XmlNamespacesClass.mns + "testDateTime", XmlConvert.ToString(TestDateTime, "yyyy-MM-ddTHH:mm:ss")),
                    new XElement(XmlNamespacesClass.mns + "testerName", TesterName),
                    EnvironmentXElement,
                    new XElement(XmlNamespacesClass.mns + "comment", Comment),
                    new XElement(XmlNamespacesClass.mns + "resultSummary",
                        new XElement(XmlNamespacesClass.mns + "stepExecutionErrorCount", XmlConvert.ToString(StepExecutionErrorCount)),
                        new XElement(XmlNamespacesClass.mns + "dutPointVerificationCount", XmlConvert.ToString(DutPointVerificationCount)),
                        new XElement(XmlNamespacesClass.mns + "dutPointVerificationFailureCount", XmlConvert.ToString(DutPointVerificationFailureCount)),
                        new XElement(XmlNamespacesClass.mns + "allTestsPassed", XmlConvert.ToString(AllTestsPassed))
                    ),
                    testInstrumentsXElement,
                    functionResultsXElement,
                    CustomerInformationXElement
                )
            );
            // The file is written before validation, so a validation failure still leaves the
            // saved file on disk. testDateTime is written to the second, with no time zone.
            document.Save(filePathAndName);
            // Validade the document against the schema. We want to catch any development errors before releasing the software.
            XmlSchemaSet testProcedureResultSchemaSet = new XmlSchemaSet();
            // The result schema is taken from the executing assembly's directory, not the working
            // directory.
            string Path2Schema = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DTSTest2TestProcedureResult.xsd";  // targetNamespace attribute must be set in the .xsd file.
            testProcedureResultSchemaSet.Add(null, Path2Schema);
            // Any validation event, including a warning, throws out of Save after the file has
            // been written.
            document.Validate(testProcedureResultSchemaSet, (o, e) =>
            {
                throw new DtsTest2Exception("The Test Procedure XDOM failed to validate against the Test Procedure Result schema. The result was saved anyway. Report this error to the guy who wrote the software. Details=" + e.Message);
            });
        }
    }
}
