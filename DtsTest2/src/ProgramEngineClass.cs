using System;
using System.Collections.Generic;
using System.Threading;


namespace DtsTest2
{
    //==========================================================================
    // This class represents the functionality that can execute a test procedure.
    public class ProgramEngineClass : IDisposable
    {
        // Declare private fields that hold the state of the program engine at any point in time.
        private StepExecutionControllerClass stepExecutionController = null;
        /// <summary>
        /// The worker thread that runs steps and applies the control requests.
        /// </summary>
        private Thread programExecutionThread = null;
        /// <summary>
        /// This flag is read by the worker loop. Clearing it ends the loop after its current cycle.
        /// </summary>
        private bool programExecutionThreadRequired = false;
        private Dictionary<UInt32, TestInstrumentClass> testInstrumentDictionary = null;
        private ProgramExecutionStates programExecutionState = ProgramExecutionStates.ReadyToStart;
        private ProgramExecutionStates previousProgramExecutionState = ProgramExecutionStates.ReadyToStart;
        /// <summary>
        /// Holds only the latest request. A second request made before the worker reads the first
        /// one replaces it.
        /// </summary>
        private PendingExecutionControlActions pendingExecutionControlAction = PendingExecutionControlActions.None;
        /// <summary>
        /// Guards pendingExecutionControlAction between callers and the worker thread.
        /// </summary>
        private Mutex executionControlActionChangeMutex = null;


        // Declare events and their associated delegate types.
        public delegate void ProgramExecutionStateChangeDelegate(ProgramExecutionStates newProgramExecutionState);
        public event ProgramExecutionStateChangeDelegate ProgramExecutionStateChangeEvent;
        public event StepExecutionControllerClass.StepExecutionReportDelegate StepExecutionEvent;
        public event StepExecutionControllerClass.FunctionResultReportDelegate FunctionResultEvent;
        public delegate void ProgramCompleteDelegate(List<FunctionResultClass> functionResultList);
        public event ProgramCompleteDelegate ProgramCompleteEvent;

        // Declare enumerations used with this class.
        public enum ProgramExecutionStates {ReadyToStart, Running, Paused}
        private enum PendingExecutionControlActions {None, Run, Pause, SingleStep, BackOneStep, Stop}


        //==========================================================================
        // This constructor initialises the Program engine ready for running a test.
        public ProgramEngineClass(DutClass dut, TestProcedureClass testProcedure, string testFrameName, TestBenchClass testBench)
        {
            // Check that the specified test frame exists.
            if (!testBench.TestFrameDictionary.ContainsKey(testFrameName))
            {
                // Checked first, so an unknown frame fails before any instruments are activated.
                throw new DtsTest2Exception(
                    "The Test Bench does not contain a Test Frame with the name \"" +
                    testFrameName + "\"");
            }

            // Get the collection of test instruments that are in the specified test frame.
            testInstrumentDictionary = testBench.GetActivatedTestFrameInstrumentDictionary(testFrameName);


            // Instantiate the step execution controller class.
            stepExecutionController = new StepExecutionControllerClass(dut, testProcedure.ProgramStepList, testInstrumentDictionary);


            // Create the mutex that will synchronise program execution control actions.
            executionControlActionChangeMutex = new Mutex();


            // Subscribe to events raised by the step execution controller.
            stepExecutionController.StepExecutionEvent += stepExecutionController_StepExecutionEvent;
            // These events are raised on the worker thread, so any UI subscriber has to marshal
            // them itself.
            stepExecutionController.FunctionResultEvent += stepExecutionController_FunctionResultEvent;
        }


        //==========================================================================
        // This method starts the program engine.
        public void Activate()
        {
            // Start failures are only written to the console. The caller gets no exception.
            try
            {
                // Create and start the program execution thread.
                programExecutionThreadRequired = true;
                programExecutionThread = new Thread(ProgramExecutionThreadFunction);
                // Named so that the console messages from the thread can be traced.
                programExecutionThread.Name = ToString() + " ProgramExecutionThread";
                programExecutionThread.Start();
            }
            catch (Exception ex)
            {
                // A problem occurred while preparing to execute the procedure.
                Console.WriteLine("ProgramEngineClass::LoadProcedure - EXCEPTION = " + ex.Message);
            }
        }


        //==========================================================================
        // This method is used to request that the program engine start, or continue with,
        // the execution of the currently loaded program.
        public void Run()
        {
            // Request the program engine to start or continue execution of the program.
            executionControlActionChangeMutex.WaitOne();

            // This only records a request. The worker thread acts on it within its next cycle,
            // which takes about 100 ms when idle.
            pendingExecutionControlAction = PendingExecutionControlActions.Run;

            executionControlActionChangeMutex.ReleaseMutex();
        }


        //==========================================================================
        // This method is used to request the program engine to pause execution
        // of the currently loaded program.
        public void Pause()
        {
            // Request the program engine to pause execution of the program.
            executionControlActionChangeMutex.WaitOne();

            pendingExecutionControlAction = PendingExecutionControlActions.Pause;

            executionControlActionChangeMutex.ReleaseMutex();
        }


        //==========================================================================
        // This method is used to request the program engine execute the next program
        // step and then pause execution at the following program step.
        public void SingleStep()
        {
            // Request the program engine to execute the next program step and then pause.
            executionControlActionChangeMutex.WaitOne();

            pendingExecutionControlAction = PendingExecutionControlActions.SingleStep;

            executionControlActionChangeMutex.ReleaseMutex();
        }


        //==========================================================================
        // This method is used to request the program engine execute a program step and then
        // pause execution at the previous program step.
        public void BackOneStep()
        {
            // Request the program engine to go back one program step and then pause.
            executionControlActionChangeMutex.WaitOne();

            // No case in the worker's switch handles BackOneStep, so the request is cleared there
            // without any effect.
            pendingExecutionControlAction = PendingExecutionControlActions.BackOneStep;

            executionControlActionChangeMutex.ReleaseMutex();
        }


        //==========================================================================
        // This method is used to request the program engine to stop execution of the
        // currently loaded test procedure.
        public void Stop()
        {
            // Request the program engine to stop execution of the program.
            executionControlActionChangeMutex.WaitOne();

            pendingExecutionControlAction = PendingExecutionControlActions.Stop;

            executionControlActionChangeMutex.ReleaseMutex();
        }


        //==========================================================================
        public void Dispose()
        {
            // Finalization is suppressed first. No finalizer in this class calls Dispose(false).
            GC.SuppressFinalize(this);
            Dispose(true);
        }


        //==========================================================================
        protected void Dispose(bool ExplicitDisposing)
        {
            // Stop the program execution thread.
            programExecutionThreadRequired = false;

            // Wait for the program execution thread to terminate.
            while (programExecutionThread != null)
            {
                // Polls every 500 ms until the worker sees the cleared flag and exits. If a step
                // blocks, for example on an operator dialog, Dispose waits for it.
                if (programExecutionThread.IsAlive)
                {
                    Thread.Sleep(500);
                }
                else
                {
                    break;
                }
            }

            // Deactivate the test instruments.
            foreach (TestInstrumentClass testInstrument in testInstrumentDictionary.Values)
            {
                // Deactivate this test instrument.
                testInstrument.Deactivate(); 
            }
        }


        //==========================================================================
        // The Program execution thread perfoms the following sequence of tasks:
        //  1. When the program engine starts up, loads and starts a program,
        //     the program will be paused at program step 0.
        //  2. If the program engine is commanded to pause or single step while
        //     running, it will be paused at the next program step.
        //  3. If the program engine is commanded stop, it will be reset so that it
        //     is paused at the program start.
        //  4. When commanded to start while paused the program engine executes,
        //     and pauses at, successive steps until the end of the program is reached.
        private void ProgramExecutionThreadFunction()
        {
            // Initialise the program engine state.
            previousProgramExecutionState = ProgramExecutionStates.Running;
            SetProgramExecutionState(ProgramExecutionStates.ReadyToStart);
            // Written without the mutex. A request made before this line is dropped.
            pendingExecutionControlAction = PendingExecutionControlActions.None;
            Console.WriteLine("ProgramEngineClass:ProgramExecutionThreadFunction - Thread started");

            try
            {
                while (programExecutionThreadRequired)
                {
                    // Check if any program execution control actions are pending.
                    executionControlActionChangeMutex.WaitOne();

                    switch (pendingExecutionControlAction)
                    {
                        case PendingExecutionControlActions.Run:
                            {
                                SetProgramExecutionState(ProgramExecutionStates.Running);
                                break;
                            }
                        case PendingExecutionControlActions.Pause:
                            {
                                SetProgramExecutionState(ProgramExecutionStates.Paused);
                                break;
                            }
                        case PendingExecutionControlActions.SingleStep:
                            {
                                // SingleStep is ignored while running. The request is then cleared
                                // and the run continues.
                                if (programExecutionState != ProgramExecutionStates.Running)
                                {
                                    // Execute the program step.
                                    bool isStepCompleted;
                                    bool isSequenceCompleted;
                                    stepExecutionController.ExecuteNextProgramStep(out isStepCompleted, out isSequenceCompleted);

                                    if (isSequenceCompleted)
                                    {
                                        FireProgramCompleteEvent();
                                        SetProgramExecutionState(ProgramExecutionStates.ReadyToStart);
                                    }
                                    else
                                    {
                                        SetProgramExecutionState(ProgramExecutionStates.Paused);
                                    }
                                }
                                break;
                            }
                        case PendingExecutionControlActions.Stop:
                            {
                                SetProgramExecutionState(ProgramExecutionStates.ReadyToStart);
                                break;
                            }
                        case PendingExecutionControlActions.None:
                            {
                                // Do nothing - treat this the same as if no program execution control actions
                                //               were requested by the mutex protected shared variable pendingExecutionControlAction.
                                break;
                            }
                    }

                    // Reset the pending action variable to indicate no actions are pending.
                    pendingExecutionControlAction = PendingExecutionControlActions.None;
                    
                    // Release the mutex
                    executionControlActionChangeMutex.ReleaseMutex();


                    // Process program engine actions that must be executed every loop cycle.
                    switch (programExecutionState)
                    {
                        // The program is reset to the start on every idle cycle while
                        // ReadyToStart, and polled every 100 ms.
                        case ProgramExecutionStates.ReadyToStart:
                            {
                                stepExecutionController.GoToStart();
                                Thread.Sleep(100);
                                break;
                            }
                        case ProgramExecutionStates.Running:
                            {
                                // Execute the program step.
                                bool isStepCompleted;
                                bool isSequenceCompleted;
                                // A step may take several cycles. The engine pauses only once
                                // isStepCompleted is reported.
                                stepExecutionController.ExecuteNextProgramStep(out isStepCompleted, out isSequenceCompleted);

                                if (isSequenceCompleted)
                                {
                                    FireProgramCompleteEvent();
                                    SetProgramExecutionState(ProgramExecutionStates.ReadyToStart);
                                }
                                else if (isStepCompleted)
                                {
                                    SetProgramExecutionState(ProgramExecutionStates.Paused);
                                }

                                break;
                            }
                        case ProgramExecutionStates.Paused:
                            {
                                Thread.Sleep(100);
                                break;
                            }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Console.WriteLine(programExecutionThread.Name + " - Thread aborted.");
            }
            finally
            {
                // Thread wrap-up actions go here.
                Console.WriteLine(programExecutionThread.Name + " - Thread Terminating.");
            }
        }


        //==========================================================================
        private void FireProgramCompleteEvent()
        {
            var handler = ProgramCompleteEvent;

            if (handler != null)
            {
                // Passes the controller's result list itself to subscribers.
                handler(stepExecutionController.ProgramFunctionResultList);
            }
        }
        

        //==========================================================================
        private void SetProgramExecutionState(ProgramExecutionStates newExecutionState)
        {
            // The event is raised when the state changes. A repeated Paused state still raises it,
            // so each single step is reported even though the state stays Paused.
            programExecutionState = newExecutionState;

            if (previousProgramExecutionState != programExecutionState)
            {
                ProgramExecutionStateChangeDelegate changeHandler = ProgramExecutionStateChangeEvent;
                if (changeHandler != null)
                {
                    changeHandler(programExecutionState);
                }
            }
            else if (newExecutionState == ProgramExecutionStates.Paused)
            {
                ProgramExecutionStateChangeDelegate changeHandler = ProgramExecutionStateChangeEvent;
                if (changeHandler != null)
                {
                    changeHandler(programExecutionState);
                }
            }

            previousProgramExecutionState = programExecutionState;
        }


        //==========================================================================
        private void stepExecutionController_StepExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes stepExecutionEventType, ProgramStepClass programStep, UInt32 executionSequenceNumber, string message)
        {
            // Forward this event to the owner of this program engine object.
            var handler = StepExecutionEvent;

            if (handler != null)
            {
                handler(stepExecutionEventType, programStep, executionSequenceNumber, message);
            }
        }


        //==========================================================================
        private void stepExecutionController_FunctionResultEvent(FunctionResultClass functionResult)
        {
            // Forward this event to the owner of this program engine object.
            var handler = FunctionResultEvent;

            if (handler != null)
            {
                handler(functionResult);
            }
        }
    }
}
