namespace DradeVik
{
    ///
    /// SlaveServiceClass.cs
    /// 
    /// WCF Host for the DradeVikTestHarness
    /// 
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class SlaveServiceClass : ISlaveService
    {
        /// <summary>
        /// These delegates are raised from WCF request threads, because the service is declared
        /// with UseSynchronizationContext = false. A Windows Forms listener must marshal onto its
        /// UI thread before touching controls.
        /// </summary>
        public delegate void FunctionCallCountDelegate(uint Count);
        public delegate void PresentTestDelegate(string TestFilePathAndName);
        public delegate void RunTestDelegate();
        public delegate void NextTestStepDelegate();
        public delegate void PresentMonitorDelegate();

        /// <summary>
        /// The service runs as a single instance (InstanceContextMode.Single), so every subscriber
        /// here sees requests from all clients.
        /// </summary>
        public event FunctionCallCountDelegate FunctionCallCountEvent;
        public event PresentTestDelegate PresentTestEvent;
        public event NextTestStepDelegate ExecuteNextTestStepEvent;
        public event RunTestDelegate RunTestEvent;
        public event PresentMonitorDelegate PresentMonitorEvent;
        //
        // data members
        //
        private uint FunctionCallCount;

        /// =========================================================
        /// Method Name: Constructor
        /// =========================================================
        public SlaveServiceClass()
        {
            // The count starts at zero, so the first request reports 1.
            FunctionCallCount = 0;
        }

        /// =========================================================
        /// Method Name: TestFunction
        /// Description: Increments FunctionCallCount. Sets the event
        ///              FunctionCallCountEvent to whomever wants to 
        ///              listen.
        /// =========================================================
        public void TestFunction()
        {
            // This raises no request event and only advances and reports the count, so a harness
            // can check that the link works.
            FireFunctionCallCountEvent();
        }

        /// =========================================================
        /// Method Name: PresentTest
        /// Description: Sets the event PresentTestEvent() to listener.
        /// =========================================================
        public void PresentTest(string TestFilePathAndName)
        {
            if (PresentTestEvent != null)
            {
                PresentTestEvent(TestFilePathAndName);
            }

            // The count is advanced only after the listener returns. If the handler throws, this
            // request is not counted.
            FireFunctionCallCountEvent();
        }

        /// =========================================================
        /// Method Name: RunTest
        /// Description: Sets the event RunTestEvent() to any listener.
        /// =========================================================
        public void RunTest()
        {
            if (RunTestEvent != null)
            {
                RunTestEvent();
            }

            FireFunctionCallCountEvent();
        }

        /// =========================================================
        /// Method Name: ExecuteNextTestStep
        /// Description: Sets the event ExecuteNextTestStep to any listener.
        /// =========================================================
        public void ExecuteNextTestStep()
        {
            if (ExecuteNextTestStepEvent != null)
            {
                ExecuteNextTestStepEvent();
            }

            FireFunctionCallCountEvent();
        }

        /// =========================================================
        /// Method Name: PresentMonitor
        /// =========================================================
        public void PresentMonitor()
        {
            if (PresentMonitorEvent != null)
            {
                PresentMonitorEvent();
            }

            FireFunctionCallCountEvent();
        }

        /// ==============================================================
        /// Method Name:    FireFunctionCallCountEvent
        /// Description:    Increments FuntionCallCount and sets the event 
        ///                 to whom it may consent.
        /// ==============================================================
        private void FireFunctionCallCountEvent()
        {
            // The count is a uint and wraps to 0 after 4294967295 requests. Each of the five
            // service methods increments it once per call.
            FunctionCallCount++;
            if (FunctionCallCountEvent != null)
            {
                // The value passed is the count after the increment, so it includes the current
                // request.
                FunctionCallCountEvent(FunctionCallCount);
            }
        }
    }
}
