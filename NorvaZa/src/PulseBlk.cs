namespace NorvaZa
{
   //************************************nocode**************************************
   // Name:          PulseBlk Class
   //
   // Description:   Manages information about pulse input blocks. 
   //
   // Note:          Includes formatting and scaling about the units in both multipliers.
   //                The units values are taken from the "Factory Units" section in the 
   //                AppTagFile.xml.
   //
   // Inputs:        xMultiplier - X1 multiplier, ultimate output units per input unit.
   // Inputs:        yMultiplier - Y1 multiplier, ultimate output units per input unit.
   // Inputs:        xFormatStr - X1 output format string (optional).
   // Inputs:        yFormatStr - Y1 output format string (optional).
   // Inputs:        xUnits - X1 actual input units string.
   // Inputs:        xUnitsMultiplier - string descripbing the X1 ultimate units per input units.
   // Inputs:        yUnits - Y1 actual input units string.
   // Inputs:        yUnitsMultiplier - string descripbing the Y1 ultimate units per input units.
   // Inputs:        pulseWeight - Raw pulse weight measured.
   // Inputs:        pulsesPerWeight - Raw pulses per weight measued.
   // Inputs:        space - Raw seconds of space time measured.
   // Inputs:        mark - Raw seconds of mark time measured.

   // Outputs:       None
   //
   // Returns:       None
   //
   // Note:          None
   //
   //********************************************************************************
   public class PulseBlk : IOFuncBlk
   {
      /// <summary>
      /// Weight settings use the X-side fields and interval settings use the Y-side fields.
      /// Changing one family never touches the other.
      /// </summary>
      public double WeightMultiplier
      {
         get
         {
            return (xMultiplier);
         }
         set
         {
            xMultiplier = value;
         }
      }
      /// <summary>
      /// Shares yMultiplier with both Space and Mark, so the two interval readings are always on
      /// the same scale.
      /// </summary>
      public double IntervalMultiplier
      {
         get
         {
            return (yMultiplier);
         }
         set
         {
            yMultiplier = value;
         }
      }
      public string WeightFormatStr
      {
         get
         {
            return (xFormatStr);
         }
         set
         {
            xFormatStr = value;
         }
      }
      public string IntervalUnits
      {
         get
         {
            return (yUnits);
         }
         set
         {
            yUnits = value;
         }
      }
      public string IntervalUnitsMultiplier
      {
         get
         {
            return (yUnitsMultiplier);
         }
         set
         {
            yUnitsMultiplier = value;
         }
      }
      public string IntervalFormatStr
      {
         get
         {
            return (yFormatStr);
         }
         set
         {
            yFormatStr = value;
         }
      }
      /// <summary>
      /// The raw pulse weight is stored in X1. PulsesPerWeight is X2, Space is Y1 and Mark is Y2,
      /// so the Y slots hold the interval times.
      /// </summary>
      public int PulseWeight
      {
         get
         {
            return (X1);
         }
         set
         {
            X1 = value;
         }
      }
      /// <summary>
      /// This is only a stored value. Setting PulseWeight does not recompute it, so whoever sets
      /// the raw value must also set the scaled and formatted forms to keep all three in step.
      /// </summary>
      public double PulseWeightScaled
      {
         get
         {
            return (X1Scaled);
         }
         set
         {
            X1Scaled = value;
         }
      }
      /// <summary>
      /// Stored text. It is not rebuilt from WeightFormatStr or WeightUnits when those change.
      /// </summary>
      public string PulseWeightFormatted
      {
         get
         {
            return (X1Formatted);
         }
         set
         {
            X1Formatted = value;
         }
      }
      public int PulsesPerWeight
      {
         get
         {
            return (X2);
         }
         set
         {
            X2 = value;
         }
      }
      public double PulsesPerWeightScaled
      {
         get
         {
            return (X2Scaled);
         }
         set
         {
            X2Scaled = value;
         }
      }
      public string PulsesPerWeightFormatted
      {
         get
         {
            return (X2Formatted);
         }
         set
         {
            X2Formatted = value;
         }
      }
      public string WeightUnits
      {
         get
         {
            return (xUnits);
         }
         set
         {
            xUnits = value;
         }
      }
      public string WeightUnitsMultiplier
      {
         get
         {
            return (xUnitsMultiplier);
         }
         set
         {
            xUnitsMultiplier = value;
         }
      }
      /// <summary>
      /// Space is Y1 and Mark is Y2, the reverse of the order the two are listed in the class
      /// header.
      /// </summary>
      public int Space
      {
         get
         {
            return (Y1);
         }
         set
         {
            Y1 = value;
         }
      }
      public double SpaceScaled
      {
         get
         {
            return (Y1Scaled);
         }
         set
         {
            Y1Scaled = value;
         }
      }
      public string SpaceFormatted
      {
         get
         {
            return (Y1Formatted);
         }
         set
         {
            Y1Formatted = value;
         }
      }
      public int Mark
      {
         get
         {
            return (Y2);
         }
         set
         {
            Y2 = value;
         }
      }
      public double MarkScaled
      {
         get
         {
            return (Y2Scaled);
         }
         set
         {
            Y2Scaled = value;
         }

      }
      public string MarkFormatted
      {
         get
         {
            return (Y2Formatted);
         }
         set
         {
            Y2Formatted = value;
         }

      }
      /// <summary>
      /// Leaves every reading, multiplier and units string at its inherited default until set.
      /// </summary>
      public PulseBlk()
      {
      }

      /// <summary>
      /// Builds a block from a configuration word and its tag. The config word and register address
      /// are stored before SetAttributes runs, so that call sees them already set.
      /// </summary>
      public PulseBlk(int config, DTS305Tag tag, DTS305Data dts305)
      {
         // The config word goes into the first slot of the inherited Value array.
         Value[0] = config;
         // The tag's address becomes this block's 32-bit register address.
         Reg32    = tag.address;
         SetAttributes(tag, dts305);
      }
   }
}
