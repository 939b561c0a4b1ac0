/*
 * Marks the start of a loop in the test program. The constructor reads required start, end and
 * increment attributes as doubles. Execute passes them to the controller's EnterLoop and returns
 * no results.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class StartLoopFunctionClass : ProgramStepClass
	{
		#region Constructors
		public StartLoopFunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("startLoop");
		
			XElement parameterListXElement = programStepXElement.FirstElement();

			// All three attributes are required, since .Value on a missing attribute throws.
			StartValue = XmlConvert.ToDouble(parameterListXElement.Attribute("startValue").Value);
			EndValue = XmlConvert.ToDouble(parameterListXElement.Attribute("endValue").Value);
			Increment = XmlConvert.ToDouble(parameterListXElement.Attribute("increment").Value);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The getters are public, so other code can read the loop bounds.
		/// </summary>
		public double StartValue { get; private set; }
		public double EndValue { get; private set; }
		public double Increment { get; private set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			stepExecutionController.EnterLoop(StartValue, EndValue, Increment);
			return null;
		}
		#endregion
	}
}
