/*
 * Displays a scale block's input and output low and high values and their units in fixed labels,
 * refreshing them from the block whenever the block or its input units are set.
 */
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class ScaleBlockDisplay : UserControl
    {
        ScaleBlk scaleBlock;
        string outputUnits;

        /// <summary>
        /// A null block is stored without refreshing, so the labels keep their previous text.
        /// </summary>
        public ScaleBlk ScaleBlock
        {
            get { return scaleBlock; }
            set
            {
                scaleBlock = value;
                if (value != null)
                    updateView();
            }
        }

        /// <summary>
        /// Reads and writes through to the block; with no block the getter returns an empty string
        /// and the setter does nothing.
        /// </summary>
        public string InputUnits
        {
            get 
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.InputUnits;
                }
                else
                {
                    return "";
                }
            }
          
            set
            {
                if (scaleBlock != null)
                {
                    scaleBlock.InputUnits = value;
                    updateView();
                }
            }
        }

        public string InputFormatStr
        {
            get
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.InputFormatStr;
                }
                else
                {
                    return "";
                }
            }

            // Only stored on the block; the labels change at the next refresh.
            set
            {
                if (scaleBlock != null)
                {
                    scaleBlock.InputFormatStr = value;
                }
            }

        }

        /// <summary>
        /// Kept in this control and shown directly, since updateView does not touch the output
        /// units label.
        /// </summary>
        public string OutputUnits { 
            get { return outputUnits; } 
            set 
            {
                outputUnits = value;
                lbl_OutputUnits.Text = outputUnits;
            } 
        }

        public ScaleBlockDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires a non-null scaleBlock; the input units label shows the multiplier followed by
        /// the units.
        /// </summary>
        private void updateView()
        {
            lbl_InputLow.Text = scaleBlock.InputLowFormatted;
            lbl_InputHigh.Text = scaleBlock.InputHighFormatted;
            lbl_OutputLow.Text = scaleBlock.OutputLowFormatted;
            lbl_OutputHigh.Text = scaleBlock.OutputHighFormatted;
            lbl_InputUnits.Text = scaleBlock.InputUnitsMultiplier + scaleBlock.InputUnits;
        }

    }
}
