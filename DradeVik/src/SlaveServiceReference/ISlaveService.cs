namespace DradeVik.SlaveServiceReference {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SlaveServiceReference.ISlaveService")]
    public interface ISlaveService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISlaveService/TestFunction", ReplyAction="http://tempuri.org/ISlaveService/TestFunctionResponse")]
        void TestFunction();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISlaveService/PresentTest", ReplyAction="http://tempuri.org/ISlaveService/PresentTestResponse")]
        void PresentTest(string TestFilePathAndName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISlaveService/RunTest", ReplyAction="http://tempuri.org/ISlaveService/RunTestResponse")]
        void RunTest();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISlaveService/ExecuteNextTestStep", ReplyAction="http://tempuri.org/ISlaveService/ExecuteNextTestStepResponse")]
        void ExecuteNextTestStep();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISlaveService/PresentMonitor", ReplyAction="http://tempuri.org/ISlaveService/PresentMonitorResponse")]
        void PresentMonitor();
    }
}
