using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Threading;
using System.Diagnostics;

namespace DtsTest2
{
  /// <summary>
  /// A program sequence step in which a set of discrete energy readings in a device under test are read and checked to confirm an expected energy accumulation has occurred in each between the start value and the end value,
  /// </summary>
  public class VerifyDutPointSetEnergyFunctionClass : ProgramStepClass
  {  
    #region Constructors

    public VerifyDutPointSetEnergyFunctionClass(XElement programStepXElement)
      : base(programStepXElement)
    {  
      // Ceck that this is a verifyDutPointSetEnergy function
      ConfirmFunctionNameIsValid("verifyDutPointSetEnergy");

      #region Extract data from parameters xml element
      XElement function = programStepXElement.FirstElement();
      TestDescriptor = (string)function.Element(XmlNamespacesClass.mns + "testDescriptor");

      MeasurementList = new List<MeasurementClass>();
      // Each child element of measurementSet becomes one measurement. Building them also adds to
      // totalPointCount, which sizes the countdown in Execute.
      foreach (XElement measurementElement in function.Element(XmlNamespacesClass.mns + "measurementSet").Elements())
      {
        MeasurementList.Add(new MeasurementClass(this, measurementElement));
      }

      accumulationTimeS = XmlConvert.ToUInt32(function.Element(XmlNamespacesClass.mns + "accumulationTimeS").Value);
      #endregion
    }
    #endregion

    #region Methods

    /// <summary>
    /// Executes the function, compares the results to the expected values and returns the results
    /// </summary>
    /// <param name="stepExecutionController">The current environment</param>
    public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
    {
      stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information, "Starting energy accumulation. This will take at least " + this.accumulationTimeS.ToString() + " seconds to complete.");
      // A fresh list for each run, so exceptions from a previous execution are not reported again.
      childThreadExceptionList = new List<Exception>();

      // Establish variables used to refresh the DUT Driver Value Set to register changes in energy accumualtion values
      dut = stepExecutionController.Dut;
      valueSetRefreshRequestList = new List<ValueSetRefreshRequestClass>();
      valueSetRefreshRequestPendingEvent = new AutoResetEvent(false);
      // The flag must be set before the thread starts, or its loop would exit at once.
      valueSetRefreshThreadrequired = true;
      valueSetRefreshThread = new Thread(ValueSetRefreshThreadFunction);
      valueSetRefreshThread.Name = this.ToString() + " ValueSetRefreshThread";
      valueSetRefreshThread.IsBackground = true;
      valueSetRefreshThread.Start();

      // Prepare to start all of the child threads that will make the measurements
      allMesurementsCompleteEvent = new CountdownEvent((int)this.totalPointCount);

      // Start all of the child threads that will make the measurements
      foreach (MeasurementClass measurement in MeasurementList)
      {
        measurement.StartMeasurement();
      }

      // Wait for all of the child threads that make the measurements to complete
      if (this.childThreadExceptionList.Count == 0)
      {
        // The wait is twice the accumulation time, because each point first waits for a value
        // change before its timed sleep. Example: 60 s gives a 120000 ms timeout.
        if (!allMesurementsCompleteEvent.Wait((int)this.accumulationTimeS * 1000 * 2)) // allow twice the required accumulation time before timing out
        {
          // If we get here then the child threads have not completed in time. The most likely explanation is that one or more accumulation values in the DUT is not accumulating as expected (ie the voltage may have been turned off)
          stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, "The energy test failed to complete on time. This is probably due to one of the values being measured not increasing as expected");
        }

        // Clearing the flag and then setting the event wakes the refresh thread so it can see the
        // flag and exit instead of blocking forever.
        valueSetRefreshThreadrequired = false;
        valueSetRefreshRequestPendingEvent.Set();
      }

      // Compile and return a list of the pass/fail results that have been generated, one for each measuremnet
      List<FunctionResultClass> functionResultList = new List<FunctionResultClass>();
      // Results are returned only if no child thread failed. Otherwise the step yields only the
      // reported errors.
      if (this.childThreadExceptionList.Count == 0)
      {
        foreach (MeasurementClass measurement in MeasurementList)
        {
          functionResultList.AddRange(measurement.GetResultList(stepExecutionController));
        }
      }

      // Integrate any exception errors from the child threads into the execution report
      List<Exception> childThreadExceptions;
      lock (this.childThreadExceptionList)
      {
        childThreadExceptions = this.childThreadExceptionList.ToList();
      }
      foreach (Exception ex in childThreadExceptions)
      {
        stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, ex.Message);
      }


      return functionResultList;
    }
    #endregion

    #region Properties
    private string TestDescriptor { get; set; }

    #endregion

    #region Internal commands and queries
    private void ValueSetRefreshThreadFunction()
    {
      try
      {
        while (this.valueSetRefreshThreadrequired)
        {
          // Blocks until a request is submitted or Execute signals shutdown.
          this.valueSetRefreshRequestPendingEvent.WaitOne();
          if (this.valueSetRefreshThreadrequired)
          {
            List<string> uniqueValueSetNames;
            lock (this.valueSetRefreshRequestList)
            {
              // The names are copied under the lock so the slow refresh below runs without holding
              // the request list.
              uniqueValueSetNames = valueSetRefreshRequestList.Select(entry => entry.DutDriverValueSetName).Distinct().ToList();
            }

            foreach (string refreshValueSetName in uniqueValueSetNames)
            {
              // The DUT is shared with the point threads that read values, so every access locks
              // on it.
              lock (this.dut)
              {
                dut.RefreshValueSet(refreshValueSetName);
              }

              lock (this.valueSetRefreshRequestList)
              {
                // Set off the events for all list entries pending refresh of the current ValueName
                foreach (ValueSetRefreshRequestClass entry in valueSetRefreshRequestList.Where(entry => entry.DutDriverValueSetName == refreshValueSetName))
                {
                  entry.ValueSetHasBeenRefreshedEvent.Set();
                }
                // Remove all list entries pending refresh of the current ValueName
                valueSetRefreshRequestList.RemoveAll(entry => entry.DutDriverValueSetName == refreshValueSetName);
              }

              // Put some space between sucessive strings to assist with debugging message streems and vcs issues
              Thread.Sleep(100);
            }
          }
        }
      }
      catch (Exception e)
      {
        LogChildThreadException(e);
      }
    }


    /// <summary>
    /// The pending event is set inside the lock so the refresh thread cannot miss a request added
    /// between its copy and its wait.
    /// </summary>
    private void SubmitValueSetRefreshRequest(string dutDriverValueSetName, AutoResetEvent valueSetHasBeenRefreshedEvent)
    {
      lock (this.valueSetRefreshRequestList)
      {
        this.valueSetRefreshRequestList.Add(new ValueSetRefreshRequestClass(dutDriverValueSetName, valueSetHasBeenRefreshedEvent));
        this.valueSetRefreshRequestPendingEvent.Set();
      }
    }


    private double GetPointValue(DutClass.PointDouble point)
    {
      double pointValue;
      // A read and the fetch of its value are done together under the DUT lock so another thread
      // cannot overwrite the point in between.
      lock (dut)
      {
        dut.ReadPoint(point);
        pointValue = point.Value;
      }
      return pointValue;
    }



    /// <summary>
    /// Adds the provided exception to the list of exceptions returned to the program sequence step by child threads started by this function 
    /// </summary>
    /// <param name="ex">The exception generated in the child thread</param>
    private void LogChildThreadException(Exception ex)
    {
      lock (childThreadExceptionList)
      {
        childThreadExceptionList.Add(ex);
      }
    }


    #region Inner classes

    /// <summary>
    /// Represents a measurement within the set of measurements which is triggered in what is effectively pass/fail test based upon the comparison of the accumulated accumulation value to a desired value of accumulation
    /// </summary>
    private class MeasurementClass
    {
      public MeasurementClass(VerifyDutPointSetEnergyFunctionClass parent, XElement containingXElement)
      {
        this.parent = parent;

        pointList = new List<PointClass>();
        foreach (XElement pointXElement in containingXElement.Element(XmlNamespacesClass.mns + "pointSet").Elements())
        {
          pointList.Add(new PointClass(this, pointXElement));
        }

        LoopOverridableExpectedValue = new LoopOverridableDouble(containingXElement, "expectedValue");
        // The transform is applied once here at load time, so Value already holds the transformed
        // expected energy.
        LoopOverridableExpectedValue.ApplyOptionalTransform(containingXElement);

        TolerancePercentage = XmlConvert.ToDouble(containingXElement.Element(XmlNamespacesClass.mns + "tolerancePercentage").Value);

        this.preferredValueDisplayFormat = new DecimalValueDisplayFormatClass(containingXElement.Element(XmlNamespacesClass.mns + "preferredValueDisplayFormat"));
      }

      private VerifyDutPointSetEnergyFunctionClass parent;
      private List<PointClass> pointList;
      DecimalValueDisplayFormatClass preferredValueDisplayFormat;

      /// <summary>
      /// Starts the DutPoint accumulation measurements in all child point objects
      /// </summary>
      public void StartMeasurement()
      {
        foreach (PointClass point in pointList)
        {
          point.StartMeasurement();
        }
      }


      /// <summary>
      /// Returns the value, expected value and pass/fail status of the test for each point
      /// </summary>
      /// <param name="stepExecutionController">The test sequence environment</param>
      public List<FunctionResultClass> GetResultList(StepExecutionControllerClass stepExecutionController)
      {
        List<FunctionResultClass> resultList = new List<FunctionResultClass>();

        foreach (PointClass point in this.pointList)
        {
          resultList.Add(point.GetResult(stepExecutionController));
        }
        return resultList;
      }


      /// <summary>
      /// Represents a measurement within a amount of energy which is accumulated in a DUT for a period of time and then compared evalutated in what is effectively pass/fail test based upon the comparison of the accumulated accumulation value to a desired value of accumulation
      /// </summary>
      private class PointClass
      {
        public DutClass.PointDouble DutPoint
        {
          get;
          private set;
        }


        public string DutDriverValueSetName
        {
          get;
          private set;
        }


        public PointClass(MeasurementClass parent, XElement containingXElement)
        {
          this.parent = parent;
          DutPoint = new DutClass.PointDouble(containingXElement);

          DutDriverValueSetName = (string)containingXElement.Element(XmlNamespacesClass.mns + "dutDriverValueSetName");

          // Each point adds itself to the function's total so the countdown event in Execute
          // matches the number of measurement threads.
          this.parent.parent.totalPointCount++;
        }


        /// <summary>
        /// Starts a thread to make the accumulation measurement
        /// </summary>
        public void StartMeasurement()
        {
          this.measurementThread = new Thread(MeasurementThreadFunction);
          this.measurementThread.Name = this.ToString() + " MeasurementThreadFunction";
          this.measurementThread.IsBackground = true;
          this.measurementThread.Start();
        }


        /// <summary>
        /// Returns the DUT result (pass/fail, expected and actual value) of the measurement
        ///  </summary>
        ///  <param name="stepExecutionController">The test sequence environment</param>
        public FunctionResultClass GetResult(StepExecutionControllerClass stepExecutionController)
        {
          double actualEnergyAccumulation = (double)0;
          double expectedEnergyAccumulation = (double)0;
          double absoluteError = (double)0;
          double relativeError = (double)0;
          bool resultHasPassedTest = false;
          if (measurementThreadCompletedWithoutError)
          {
            // A falling reading cannot be scored as accumulation, so it is raised as an error.
            if (endValue < startValue)
            {
              throw new DtsTest2Exception("The energy reading at the end of the accumulation time was found to be less than at the start, indicating that the reading has probably rolled over. Re-run the test. DUT Point ID = " + DutPoint.ID);
            }

            decimal valueChange = endValue - startValue;
            // Scales the change to the nominal time. Example: 60 s nominal, 61000 ms elapsed and a
            // change of 10 give about 9.836. The +1 avoids dividing by zero.
            double factorApplied = (double)parent.parent.accumulationTimeS * 1000 / (actualAccumulationTime.TotalMilliseconds + 1);
            actualEnergyAccumulation = (double)valueChange * factorApplied;
            expectedEnergyAccumulation = this.parent.LoopOverridableExpectedValue.Value;
            absoluteError = actualEnergyAccumulation - expectedEnergyAccumulation;
            // Unlike the analog steps, tolerance here is relative to the expected energy. An
            // expected value of zero makes this infinite or NaN, so the step fails.
            relativeError = (absoluteError / expectedEnergyAccumulation) * 100;

            resultHasPassedTest = Math.Abs(relativeError) <= this.parent.TolerancePercentage;
          }

          #region Return the result
          return
             new DutPointVerificationResultEnergyClass(this.parent.parent.TestDescriptor,
                                                DutPoint.Name,
                                                DutPoint.ID,
                                                parent.parent.StepNumber,
                                                stepExecutionController.CurrentSequenceNumber,
                                                resultHasPassedTest,
                                                expectedEnergyAccumulation,
                                                this.parent.TolerancePercentage,
                                                0,
                                                actualEnergyAccumulation,
                                                absoluteError,
                                                relativeError,
                                                this.parent.preferredValueDisplayFormat);
          #endregion
        }

        #region Internal commands and queries
        private void MeasurementThreadFunction()
        {
          startValue = 0;
          endValue = 0;
          // Cleared first so a thread that throws or never sees a change leaves the point marked
          // as failed.
          measurementThreadCompletedWithoutError = false;

          try
          {
            Console.WriteLine("Getting startValue");
            // Waiting for a fresh change aligns the start with a DUT update, so the timed period
            // begins on an update boundary.
            bool getRecentChangedValueComplete = GetRecentlyChangedValue(out startValue);
            if (getRecentChangedValueComplete)
            {
              #region Wait for the accumulation time allocated to the function to elapse before reading the end value
              Console.WriteLine("Obtained startValue=" + startValue.ToString());
              Stopwatch sw = Stopwatch.StartNew();

              // Wait for accumulation time to elapse
              Thread.Sleep(((int)this.parent.parent.accumulationTimeS * 1000));
              #endregion

              Console.WriteLine("Getting endValue");
              getRecentChangedValueComplete = GetRecentlyChangedValue(out endValue);
              if (getRecentChangedValueComplete)
              {
                Console.WriteLine("Obtained endValue=" + endValue.ToString());
                // Elapsed time is taken after the end value changes, so it covers the whole real
                // interval used to scale the result.
                actualAccumulationTime = sw.Elapsed;
                measurementThreadCompletedWithoutError = true;
              }
            }
          }
          catch (Exception e)
          {
            this.parent.parent.LogChildThreadException(e);
          }
          finally
          {
            // Signal back to parent thread all threads are complete and results are ready to be extracted
            parent.parent.allMesurementsCompleteEvent.Signal();
          }
        }

        /// <summary>
        /// This function in combination with the calling fucntion provides support for the timebase requirements of the VerfyDutPointSetEnergy function 
        /// </summary>
        /// <param name="value">The value retrieved. This will be different to the previously retrieved value.</param>
        /// <returns>true if an updated value was successfully retrieved, false otherwise (an exception will also be thrown)</returns>
        private bool GetRecentlyChangedValue(out decimal value)
        {
          bool valueChanged = false;
          bool firstLoopPass = true;
          decimal latestValue = (decimal)0;
          this.valueSetHasBeenRefreshedEvent = new AutoResetEvent(false);
          value = (decimal)0;

          // This can occur when the oldest necessary read (which may be the first point read by the calling procedure) gets a false result because if has been read too close to when a new value has been saved.
          // To resolve this, the first validated read should have had its value refreshed within 100ms
          while (!valueChanged)
          {
            // With a value set name, each read waits for the refresh thread. Without one, the
            // point is polled every 100 ms.
            if (this.DutDriverValueSetName != null)
            {
              this.parent.parent.SubmitValueSetRefreshRequest(this.DutDriverValueSetName, this.valueSetHasBeenRefreshedEvent);
              // Throws if the refresh thread has not answered within 5 s, which ends this
              // measurement through the caller's catch.
              if (!this.valueSetHasBeenRefreshedEvent.WaitOne(5000))
              {
                throw new DtsTest2Exception("Notification of refresh of DUT Driver Value Set \"" + this.DutDriverValueSetName + "\" not received");
              }
            }
            else
            {
              Thread.Sleep(100);
            }

            latestValue = (decimal)this.parent.parent.GetPointValue(this.DutPoint);
            Console.WriteLine("latestValue=" + latestValue.ToString());

            // Read the point value and compare it with the previously read value
            if (firstLoopPass)
            {
              value = latestValue;
              firstLoopPass = false;
            }
            else
            {
              if (latestValue != value)
              {
                value = latestValue;
                valueChanged = true;
              }
            }
          }
          return valueChanged;
        }


        private MeasurementClass parent;
        private Thread measurementThread;
        private AutoResetEvent valueSetHasBeenRefreshedEvent;
        decimal startValue;
        decimal endValue;
        bool measurementThreadCompletedWithoutError;
        TimeSpan actualAccumulationTime;
        #endregion
      }


      #region Properties
      private LoopOverridableDouble LoopOverridableExpectedValue { get; set; }
      private double TolerancePercentage { get; set; }

      #endregion
    }


    /// <summary>
    /// Represents a request to refresh the instance of a DUT Driver Value Set in which an energy value is being saved
    /// </summary>
    private class ValueSetRefreshRequestClass
    {
      public string DutDriverValueSetName
      {
        get;
        private set;
      }

      public AutoResetEvent ValueSetHasBeenRefreshedEvent
      {
        get;
        private set;
      }

      public ValueSetRefreshRequestClass(string dutDriverValueSetName, AutoResetEvent valueSetHasBeenRefreshedEvent)
      {
        this.DutDriverValueSetName = dutDriverValueSetName;
        this.ValueSetHasBeenRefreshedEvent = valueSetHasBeenRefreshedEvent;
      }
    }
    #endregion
    #endregion

    #region Internal commands and queries
    private uint accumulationTimeS; // Accumulationtime specified in the function definition
    private List<ValueSetRefreshRequestClass> valueSetRefreshRequestList; // Used as the means to communicate refresh request between the thread that starts the add.energy measurement threads  (Execute) and the independent that provides the clock source (ValueSetRefreshThreadFunction)
    private AutoResetEvent valueSetRefreshRequestPendingEvent;
    private uint totalPointCount; // The total number of points that will be involved in all measurements that are be started by the VerfiyDutPointSetEnergy function
    private CountdownEvent allMesurementsCompleteEvent; // Used the ensure the VerfiyDutPointSetEnergy function Executes only after all individual measurement threads have completed
    private Thread valueSetRefreshThread;
    private bool valueSetRefreshThreadrequired;
    private DutClass dut; // Since the DUT Driver can potentially be accessed by multiple threads, it is locked (and unlocked) for the duration of the refresh command.
    private List<Exception> childThreadExceptionList; // If an exception is generated in a child thread, it cannot be passed through the program sequence structures to the main thread for processing and logging. Instread, reference to the exception is added to this list.

    private List<MeasurementClass> MeasurementList { get; set; }
    #endregion
  }
}
