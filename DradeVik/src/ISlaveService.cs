/*
 * Defines the WCF service contract whose five operations clients call remotely; each returns void,
 * so no result data comes back.
 */
using System.ServiceModel;

namespace DradeVik
{
    [ServiceContract]
    public interface ISlaveService
    {
        [OperationContract]
        void TestFunction();

        [OperationContract]
        void PresentTest(string TestFilePathAndName);

        [OperationContract]
        void RunTest();

        [OperationContract]
        void ExecuteNextTestStep();

        [OperationContract]
        void PresentMonitor();
    }
}
