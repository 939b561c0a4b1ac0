/*
 * Lets a numeric test parameter come either from a fixed value in XML or from the current loop
 * value of a shared step execution controller, optionally passed through a linear transform. The
 * base class holds the transform settings and a static controller reference set by its public
 * constructor. One instance must therefore be built with a controller before any loop-driven Value
 * is read. The grouping classes nest these values into AC and DC channel descriptions and build
 * new channel objects on every Value read, so each read reflects the loop value at that moment.
 */
using System;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    #region LoopOverridable
    public class LoopOverridableBase
    {
        #region Enumerations
        public enum ApplicableTransforms
        {
            None,
            Linear
        }
        #endregion

        #region Fields
        protected ApplicableTransforms AppliedTransform;
        protected double LoopVlaueTransformLinearOffset = 0;
        protected double LoopValueTransformLinearMultiplier = 1;
        #endregion

        #region Properties
        /// <summary>
        /// Because this is static, it is shared by every instance and derived class, and each
        /// construction through the public constructor replaces it for all of them.
        /// </summary>
        protected static StepExecutionControllerClass StepExecutionController { get; private set; }
        #endregion

        #region Constructors
        public LoopOverridableBase(StepExecutionControllerClass stepExecutionController)
        {
            StepExecutionController = stepExecutionController;
        }

        protected LoopOverridableBase()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Without a loopValueTransform element nothing changes, so a fresh instance keeps
        /// AppliedTransform at None, multiplier 1 and offset 0. When the element is present, it
        /// expects a loopValueTransformLinear child holding multiplier and offset elements, which
        /// XmlConvert parses in culture-invariant format such as "2.5".
        /// </summary>
        public void ApplyOptionalTransform(XElement containingXElement)
        {
            XElement loopValueTransformXElement = containingXElement.Element(XmlNamespacesClass.mns + "loopValueTransform");
            if (loopValueTransformXElement != null)
            {
                AppliedTransform = ApplicableTransforms.Linear;

                XElement loopValueTransformLinearXElement =
                    loopValueTransformXElement.Element(XmlNamespacesClass.mns + "loopValueTransformLinear");

                LoopValueTransformLinearMultiplier = XmlConvert.ToDouble(loopValueTransformLinearXElement.Element(XmlNamespacesClass.mns + "multiplier").Value);
                LoopVlaueTransformLinearOffset = XmlConvert.ToDouble(loopValueTransformLinearXElement.Element(XmlNamespacesClass.mns + "offset").Value);
            }
        }
        #endregion
    }
    #endregion

    #region LoopOverridableDouble
    public class LoopOverridableDouble : LoopOverridableBase
    {
        #region Fields
        private readonly double _value;
        #endregion
        
        #region Properties
        public bool UseLoopValue { get; private set; }

        /// <summary>
        /// When UseLoopValue is set, the result is the controller's current loop value, transformed
        /// if a linear transform was applied. For example, a loop value of 3 with multiplier 2 and
        /// offset 0.5 gives 6.5. Otherwise the fixed value read from XML is returned.
        /// </summary>
        public double Value
        {
            get
            {
                if (UseLoopValue)
                {
                    double value = StepExecutionController.CurrentLoopValue;
                    switch (AppliedTransform)
                    {
                        case ApplicableTransforms.Linear:
                            {
                                value = (value*LoopValueTransformLinearMultiplier) + LoopVlaueTransformLinearOffset;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    return value;
                }
                return _value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The named element must exist and hold a number even when the loop value will be used,
        /// because it is parsed first. A missing useLoopValue attribute means false; a present one
        /// must be an XML boolean such as "true" or "1", or the cast throws.
        /// </summary>
        public LoopOverridableDouble(XElement xElement, string valueName)
        {
            _value = XmlConvert.ToDouble(xElement.Element(XmlNamespacesClass.mns + valueName).Value);

            bool? temporaryUseLoopValue = (bool?)xElement.Element(XmlNamespacesClass.mns + valueName).Attribute("useLoopValue");
            if (temporaryUseLoopValue == null)
            {
                UseLoopValue = false;
            }
            else
            {
                UseLoopValue = (bool)temporaryUseLoopValue;
            }
        }

        #endregion
    }
    #endregion

    #region Object Grouping Classes
    
    public class LoopOverridableAcChannelQuantity
    {
        #region Constructors
        public LoopOverridableAcChannelQuantity(LoopOverridableDouble amplitude, LoopOverridableDouble angle)
        {
            Amplitude = amplitude;
            Angle = angle;
        }
        #endregion

        public LoopOverridableDouble Amplitude { get; private set; }
        public LoopOverridableDouble Angle { get; private set; }

        public AcChannelQuantity Value
        {
            get{return new AcChannelQuantity(Amplitude.Value, Angle.Value);}
        }
    }

    public class LoopOverridableAcChannel
    {
        #region Constructors
        public LoopOverridableAcChannel(LoopOverridableAcChannelQuantity voltage, LoopOverridableAcChannelQuantity current)
        {
            Voltage = voltage;
            Current = current;
        }
        #endregion

        #region Properties
        public LoopOverridableAcChannelQuantity Voltage { get; private set; }
        public LoopOverridableAcChannelQuantity Current { get; private set; }
        #endregion

        #region Methods
        public AcChannel Value
        {
            get{return new AcChannel(Voltage.Value, Current.Value);}
        }
        #endregion
    }

    public class LoopOverridableDcChannel
    {
        #region Constructors
        public LoopOverridableDcChannel(LoopOverridableDouble voltage, LoopOverridableDouble current)
        {
            Voltage = voltage;
            Current = current;
        }
        #endregion

        #region Properties
        public LoopOverridableDouble Voltage { get; private set; }
        public LoopOverridableDouble Current { get; private set; }
        #endregion

        #region Methods
        public DcChannel Value
        {
            get{ return new DcChannel(Voltage.Value, Current.Value);}
        }
        #endregion
    }
    #endregion
}
