namespace DradeVik.SlaveServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SlaveServiceClient : System.ServiceModel.ClientBase<ISlaveService>, ISlaveService {
        
        public SlaveServiceClient() {
        }
        
        public SlaveServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SlaveServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SlaveServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SlaveServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void TestFunction() {
            base.Channel.TestFunction();
        }
        
        public void PresentTest(string TestFilePathAndName) {
            base.Channel.PresentTest(TestFilePathAndName);
        }
        
        public void RunTest() {
            base.Channel.RunTest();
        }
        
        public void ExecuteNextTestStep() {
            base.Channel.ExecuteNextTestStep();
        }
        
        public void PresentMonitor() {
            base.Channel.PresentMonitor();
        }
    }
}
