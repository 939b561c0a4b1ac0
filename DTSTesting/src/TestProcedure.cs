using System.Data;
using System.IO;

namespace DTSTesting
{
    /// <summary>
    /// A test procedure: its steps, each step's test set settings and the quantities measured
    /// in it. The tables and relations are those of TestProcedure.xsd, which is built into the
    /// assembly and also shipped beside it.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class TestProcedure : DataSet
    {
        public TestProcedure()
        {
            using (Stream schema = typeof(TestProcedure).Assembly.GetManifestResourceStream("DTSTesting.TestProcedure.xsd"))
            {
                ReadXmlSchema(schema);
            }
        }
    }
}
