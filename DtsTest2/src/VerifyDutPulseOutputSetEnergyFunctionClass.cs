using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
    public class VerifyDutPulseOutputSetEnergyFunctionClass : ProgramStepClass
    {
        List<MeasurementClass> measurementList;
        uint accumulationTimeS;
        uint totalNumberOfMeasurementsToBeCompleted;
        List<uint> pulseCounterChannelList;
        CountdownEvent allMesurementsCompleteEvent;
        IPulseCounter pulseCounter;
        List<Exception> childThreadExceptionList;
        StepExecutionControllerClass stepExecutionController;
        public VerifyDutPulseOutputSetEnergyFunctionClass(XElement programStepXElement) : base(programStepXElement)
        {
            //
            // Confirm that this element is what it says it is.
            //
            ConfirmFunctionNameIsValid("verifyDutPulseOutputSetEnergy");
            //
            // Get local variables.
            //
            // The first element stored in this Element is the main body of the function.
            var containingXElement = programStepXElement.FirstElement();
            //
            // Get the Test Frame Node ID. Pulse Counters cannot be part of the Multi Output Control System so need a special function.
            //
            this.TestFrameNodeID = XmlConvert.ToUInt32(containingXElement.Attribute("testFrameNodeID").Value);
            //
            // Get other global variables.
            //
            this.TestDescriptor = (string)containingXElement.Element(XmlNamespacesClass.mns + "testDescriptor");
            //
            // Create the measurement List.
            //
            this.measurementList = new List<MeasurementClass>();
            //
            // Create the list of pulse counter channels. I keep this in a separate list to allow it to be sorted differently when reporting progress.
            //
            this.pulseCounterChannelList = new List<uint>();
            //
            // Create the measurementList.
            //
            foreach (var xElement in containingXElement.Element(XmlNamespacesClass.mns + "measurementSet").Elements())
            {
                measurementList.Add(new MeasurementClass(this, xElement));
            }
            //
            // Get the accumulationTimeS.
            //
            this.accumulationTimeS = XmlConvert.ToUInt32(containingXElement.Element(XmlNamespacesClass.mns + "accumulationTimeS").Value);
        }
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            this.stepExecutionController = stepExecutionController;
            //
            // Generate the string detailing the pulse counter channels that we want to test.
            //
            StringBuilder sb = new StringBuilder(this.pulseCounterChannelList.Count > 1 ? "s " : " ");
            foreach (uint channel in this.pulseCounterChannelList)
            {
                // Compared by value, so a channel number that appears more than once gets the same
                // separator at every occurrence.
                if (channel != this.pulseCounterChannelList.First())
                {
                    sb.Append(channel == this.pulseCounterChannelList.Last() ? " and " : ", ");
                }
                sb.Append(channel);
            }
            stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information, $"Starting energy accumulation on Pulse Counter channel{sb}. This will take at least {this.accumulationTimeS} seconds to complete.");
            this.childThreadExceptionList = new List<Exception>();
            this.pulseCounter = (IPulseCounter)(stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value]);
            // Sized from the pulse outputs counted during construction; each measurement thread
            // signals once, so the count reaches zero only when every thread has finished.
            this.allMesurementsCompleteEvent = new CountdownEvent((int)this.totalNumberOfMeasurementsToBeCompleted);
            // Counters are cleared and disabled before the threads enable their own channels, so
            // only the configured channels count from zero.
            this.pulseCounter.ClearAndDisableAllCounters();
            foreach (var measurement in this.measurementList)
            {
                measurement.StartMeasurement();
            }
            // Counting starts only after every thread is running and polling, so none of them
            // misses the first change of its channel.
            this.pulseCounter.StartAllCounters();
            if (this.childThreadExceptionList.Count == 0)
            {
                // Each thread needs a 5 s boot delay, up to one accumulation time for the starting
                // pulse, one accumulation time of sleep and up to one more for the ending pulse, so
                // the wait allows all of that and a second for the reads.
                if (!allMesurementsCompleteEvent.Wait(((int)this.accumulationTimeS * 3 + 6) * 1000))
                {
                    stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, $"The energy test failed to complete on time. This is probably due to one of the values being measured not increasing as expected");
                }
            }
            var resultList = new List<FunctionResultClass>();
            // If any thread failed, no measurement results are returned at all, only the error
            // results below.
            if (this.childThreadExceptionList.Count == 0)
            {
                foreach (var measurement in this.measurementList)
                {
                    resultList.AddRange(measurement.GetResultList(stepExecutionController));
                }
            }
            List<Exception> childThreadExceptions;
            lock (this.childThreadExceptionList)
            {
                childThreadExceptions = this.childThreadExceptionList.ToList();
            }
            foreach (var exception in childThreadExceptions)
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, exception.Message);
                resultList.Add(new StepExecutionErrorResultClass("VerifyDutPulseOutputSetEnergy", this.StepNumber, stepExecutionController.CurrentSequenceNumber, exception.Message));
            }
            return resultList;
        }
        //
        // Reusable global variables.
        //
        string TestDescriptor { get; set; }
        /// <summary>
        /// Called from several measurement threads at once, so the list is locked while adding.
        /// </summary>
        void LogChildThreadException(Exception ex)
        {
            lock (this.childThreadExceptionList)
            {
                this.childThreadExceptionList.Add(ex);
            }
        }
        //=============================================================================================================
        // MeasurementClass. Holds the pulseOutputList.
        //=============================================================================================================
        class MeasurementClass
        {
            VerifyDutPulseOutputSetEnergyFunctionClass parent;
            List<PulseOutputClass> pulseOutputList;
            DecimalValueDisplayFormatClass preferredValueDisplayFormat;
            public MeasurementClass(VerifyDutPulseOutputSetEnergyFunctionClass parent, XElement containingXElement)
            {
                this.parent = parent;
                this.pulseOutputList = new List<PulseOutputClass>();
                //
                // Get the pulse output list.
                //
                foreach (var xElement in containingXElement.Element(XmlNamespacesClass.mns + "pulseOutputSet").Elements())
                {
                    pulseOutputList.Add(new PulseOutputClass(this, xElement));
                }
                //
                // Expected value.
                //
                this.LoopOverridableExpectedValue = new LoopOverridableDouble(containingXElement, "expectedValue");
                this.LoopOverridableExpectedValue.ApplyOptionalTransform(containingXElement);
                //
                // Energy per pulse.
                //
                this.EnergyPerPulseWattHours = XmlConvert.ToDouble(containingXElement.Element(XmlNamespacesClass.mns + "energyPerPulseWattHours").Value);
                //
                // TolerancePercentage
                //
                this.TolerancePercentage = XmlConvert.ToDouble(containingXElement.Element(XmlNamespacesClass.mns + "tolerancePercentage").Value);
                //
                // Create the Result DisplayFormat object.
                //
                this.preferredValueDisplayFormat = new DecimalValueDisplayFormatClass(containingXElement.Element(XmlNamespacesClass.mns + "preferredValueDisplayFormat"));
            }
            public void StartMeasurement()
            {
                foreach (var pulseOutput in pulseOutputList)
                {
                    pulseOutput.StartMeasurement();
                }
            }
            public List<FunctionResultClass> GetResultList(StepExecutionControllerClass stepExecutionController)
            {
                var resultList = new List<FunctionResultClass>();
                foreach (var pulseOutput in this.pulseOutputList)
                {
                    resultList.Add(pulseOutput.GetResult(stepExecutionController));
                }
                return resultList;
            }
            LoopOverridableDouble LoopOverridableExpectedValue { get; set; }
            double EnergyPerPulseWattHours { get; set; }
            double TolerancePercentage { get; set; }
            class PulseOutputClass
            {
                MeasurementClass parent;
                Thread measurementThread;
                bool measurementThreadCompletedWithoutError;
                public string PulseOutputName { get; private set; }
                public uint PulseCounterChannel { get; private set; }
                uint accumulationPulseCount;
                TimeSpan actualAccumulationTime;
                public PulseOutputClass(MeasurementClass parent, XElement containingXElement)
                {
                    this.parent = parent;
                    this.PulseOutputName = (string)containingXElement.Element(XmlNamespacesClass.mns + "pulseOutputName");
                    this.PulseCounterChannel = XmlConvert.ToUInt32(containingXElement.Element(XmlNamespacesClass.mns + "pulseCounterChannel").Value);
                    // Every pulse output adds one count to the parent's countdown total and one
                    // channel to the progress list, so the constructors must all run before
                    // Execute builds the CountdownEvent.
                    parent.parent.totalNumberOfMeasurementsToBeCompleted++;
                    parent.parent.pulseCounterChannelList.Add(this.PulseCounterChannel);
                }
                public void StartMeasurement()
                {
                    // Each output enables its own channel before its thread starts.
                    parent.parent.pulseCounter.EnableCounterChannel(this.PulseCounterChannel);
                    measurementThread = new Thread(MeasurementThreadFunction);
                    // ToString is not overridden here, so the name begins with the type name, not
                    // the channel.
                    measurementThread.Name = $"{ToString()} MeasurementThreadFunction";
                    // Background threads do not keep the process alive if the step is abandoned.
                    measurementThread.IsBackground = true;
                    measurementThread.Start();
                }
                public FunctionResultClass GetResult(StepExecutionControllerClass stepExecutionController)
                {
                    double result = 0;
                    double expectedValue = 0;
                    double delta = 0;
                    double deltaPercentage = 0;
                    bool passed = false;
                    // A failed thread leaves every value at zero and passed false.
                    if (this.measurementThreadCompletedWithoutError)
                    {
                        //
                        // Measurement was OK, calculate results. EnergyPerPulseWattHours * measured number of pulses 
                        // gives the amount of energy accumulated in this time period. This is then adjusted to calculate
                        // an equivalent consumption value over the nominal accumulation time.
                        //
                        double energyAccumulatedDuringMeasurementPeriodWh = accumulationPulseCount * parent.EnergyPerPulseWattHours;
                        // The extra 1 ms also appears in the reported time and lowers the result
                        // by a small amount.
                        double actualAccumulationTimeMs = this.actualAccumulationTime.TotalMilliseconds + 1;    // Add 1ms to guard against a potential divide by zero error.
                        // Scales the measured energy to the nominal period. Example: 50 pulses at
                        // 0.1 Wh over 60000 ms, with accumulationTimeS 60, gives 5 Wh * (60000 /
                        // 60001), about 5.0 Wh. The uint product accumulationTimeS * 1000 is taken
                        // before the division.
                        result = energyAccumulatedDuringMeasurementPeriodWh * ((parent.parent.accumulationTimeS * 1000) / actualAccumulationTimeMs);
                        //
                        // Calculate the delta.
                        //
                        expectedValue = parent.LoopOverridableExpectedValue.Value;
                        delta = result - expectedValue;
                        // An expected value of zero makes this percentage infinite or NaN, and the
                        // step then fails.
                        deltaPercentage = (delta / expectedValue) * 100;
                        //
                        // Set passed flag.
                        //
                        passed = Math.Abs(deltaPercentage) <= parent.TolerancePercentage;
                        //
                        // Report details.
                        //
                        stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Details, $"{accumulationPulseCount} pulses were accumulated over {actualAccumulationTimeMs.ToString("F2")}ms on Channel {this.PulseCounterChannel} of the Pulse Counter.");
                    }
                    return
                       new DutPointVerificationResultEnergyClass(
                            parent.parent.TestDescriptor,
                            this.PulseOutputName,
                            "Pulse",
                            parent.parent.StepNumber,
                            stepExecutionController.CurrentSequenceNumber,
                            passed,
                            expectedValue,
                            parent.TolerancePercentage,
                            0,
                            result,
                            delta,
                            deltaPercentage,
                            parent.preferredValueDisplayFormat);
                }
                void MeasurementThreadFunction()
                {
                    // Reset first so GetResult never reports a measurement whose thread threw
                    // before completing.
                    measurementThreadCompletedWithoutError = false;
                    try
                    {
                        //
                        // Pulse counter cards take time to boot. Allow max of 5 seconds before searching 
                        // for an empty channel.
                        //
                        Thread.Sleep(5 * 1000);
                        //
                        // We need to know when the pulse channels start pulsing. Before this they will be held in a reset condition.
                        // Wait up to 1 accumulationTime for each to start.
                        //
                        bool startingPulseDetectionTimeHasExpired = false;
                        uint startingCurrentValue = parent.parent.pulseCounter.GetCurrentValue(this.PulseCounterChannel);
                        uint newCurrentValue = startingCurrentValue;
                        // The timer callback sets the flag on a thread pool thread while this loop
                        // keeps polling. A channel that never changes fails after one accumulation
                        // time.
                        var startingPulseDetectionTimer = new Timer((state) => { startingPulseDetectionTimeHasExpired = true; }, null, (int)parent.parent.accumulationTimeS * 1000, Timeout.Infinite);
                        // Busy polling with no delay between reads, so the starting pulse is timed
                        // as closely as the read rate allows.
                        while (newCurrentValue == startingCurrentValue && !startingPulseDetectionTimeHasExpired)
                        {
                            newCurrentValue = parent.parent.pulseCounter.GetCurrentValue(this.PulseCounterChannel);
                        }
                        // Disposing the timer here also keeps it referenced, and so alive, while
                        // the loop polls.
                        startingPulseDetectionTimer.Dispose();
                        if (startingPulseDetectionTimeHasExpired)
                        {
                            throw new DtsTest2Exception($"No starting pulse was detected on Channel {this.PulseCounterChannel} of the Pulse Counter. Ensure the output pulse of the DUT is connected to this input of the Pulse Counter");
                        }
                        // Wall-clock time, used only for the debug report; the stopwatch below
                        // times the measurement.
                        DateTime startingPulseDetectionTime = DateTime.Now;
                        parent.parent.stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Details, $"DEBUG - Time={startingPulseDetectionTime.ToString("HH:mm:ss.fff")}. Starting pulse detected on Channel {this.PulseCounterChannel}. Pulse counter={newCurrentValue}.");
                        //
                        // We have detected the starting pulse. Now fetch current value and wait accumulationTimeS before detecting the ending pulse.
                        // Timer is reset, so we are guaranteed a minimum accumulation time.
                        //
                        Stopwatch actualAccumulationTimeStopwatch = Stopwatch.StartNew();
                        Thread.Sleep((int)parent.parent.accumulationTimeS * 1000);
                        //
                        // Again wait until we get a different result or the ending pulse accumulation time expires. This should be almost
                        // instant if everything is in working order (Assuming the throughput of the various GUI counter remote read operation 
                        // is adequately fast). I am timing out with the expected pulse interval just to make sure.
                        //
                        bool endingPulseDetectionTimeHasExpired = false;
                        // Sampled after the sleep; the next change in this value marks the ending
                        // pulse, which closes a whole number of pulse intervals.
                        uint endingCurrentValue = parent.parent.pulseCounter.GetCurrentValue(this.PulseCounterChannel);
                        uint newCurrentValue2 = endingCurrentValue;
                        var endingPulseDetectionTimer = new Timer((state) => { endingPulseDetectionTimeHasExpired = true; }, null, (int)parent.parent.accumulationTimeS * 1000, Timeout.Infinite);
                        // Polls until the first change after the sleep, giving at most one more
                        // accumulation time for the ending pulse.
                        while (newCurrentValue2 == endingCurrentValue && !endingPulseDetectionTimeHasExpired)
                        {
                            newCurrentValue2 = parent.parent.pulseCounter.GetCurrentValue(this.PulseCounterChannel);
                        }
                        endingPulseDetectionTimer.Dispose();
                        if (endingPulseDetectionTimeHasExpired)
                        {
                            throw new DtsTest2Exception($"A timeout occurred waiting for a closing pulse on Channel {this.PulseCounterChannel} of the Pulse Counter.");
                        }
                        DateTime endingPulseDetectionTime = DateTime.Now;
                        TimeSpan differenceBetweenPulseDetectionTimes = endingPulseDetectionTime - startingPulseDetectionTime;
                        parent.parent.stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Details, $"DEBUG - Time={endingPulseDetectionTime.ToString("HH:mm:ss.fff")}. Ending pulse detected on Channel {this.PulseCounterChannel}. Measurement time={differenceBetweenPulseDetectionTimes.TotalSeconds.ToString("F3")}s. Pulse counter={newCurrentValue2}.");
                        //
                        // The results we require are as follows :
                        //
                        // - The number of pulses measured during this time.
                        // - The actual accumulation time (Note this should be the same as the DUT pulse output timer.
                        // If this takes place immediately after a pulse acknowledge/discard) - I think !!!
                        //
                        accumulationPulseCount = (uint)(newCurrentValue2 - newCurrentValue);
                        // Read after the ending pulse was detected, so it covers the same span as
                        // the pulse count.
                        actualAccumulationTime = actualAccumulationTimeStopwatch.Elapsed;
                        //
                        // Inform caller that the thread completed OK.
                        //
                        measurementThreadCompletedWithoutError = true;
                    }
                    catch (Exception ex)
                    {
                        parent.parent.LogChildThreadException(ex);
                    }
                    finally
                    {
                        // Signalled in finally so the countdown reaches zero even when a thread
                        // fails, letting Execute stop waiting instead of running into its timeout.
                        parent.parent.allMesurementsCompleteEvent.Signal();
                    }
                }
            }
        }
    }
}
