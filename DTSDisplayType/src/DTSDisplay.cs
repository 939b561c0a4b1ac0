/*
 * Keeps a table of 24 display lines and a 4-by-10 map of result registers with use counts, and
 * moves the lines to and from three forms: a 388-byte checksummed parameter block, the same block
 * packed as 16-bit words, and an XML file. When a non-blank line is stored through setDisplayLine
 * or loaded by OpenConfigAsXml, finddts places it in a map slot. It keeps the line's own slot if
 * that slot is free or already holds its register; otherwise it searches the other rows and, for
 * columns 2-4 and 7-9, the sibling columns too. setResultMap replaces the map and rebuilds the use
 * counts from the lines already held, so the lines must be loaded before it is called.
 */
using System;
using System.Text;                  // need this for stringbuilder class
using System.Collections.Generic;    // need this for List class
using System.Xml;                   // need this for configuration settings in xmldocument format
using System.Diagnostics;          // used for logging

using Microsoft.Practices.EnterpriseLibrary.Logging;    // logging section

namespace DTSDisplayType
{
    public class DTSDisplay
    {

        /// <summary>
        /// Filled with 24 lines by the constructor; the fixed offsets in getTalkParmBuffer and
        /// setTalkParmBuf assume exactly 24 entries.
        /// </summary>
        private List<DisplayLine> displaylines = new List<DisplayLine>(24);
        /// <summary>
        /// Rows are DTS numbers 0-3 and columns are the normalized value numbers 0-9; each cell
        /// holds a register number and how many non-blank lines point at it.
        /// </summary>
        private mapitem[,] allocresmap = new mapitem[4,10];

        private XmlDocument configFile;
        /// <summary>
        /// Stored and returned by the Locked property; nothing else in this class reads it.
        /// </summary>
        private bool locked = false;

        
        public XmlDocument ConfigFile
        {
            get { return configFile; }
            set { configFile = value; }
        }

        public bool Locked
        {
            get
            {
                return locked;
            }
            set
            {
                locked = value;
            }
        }


        /// <summary>
        /// New lines start with DTSDec 0, so each is non-blank with DTS 0, ValNum 0 and null Units.
        /// </summary>
        public DTSDisplay()
        {
            for ( int i = 0 ; i < 24 ; i++ )
            {
                displaylines.Add( new DisplayLine() );
            }
            clearallocresmap();
        }

		private void clearallocresmap()
		{
            // retchan
            allocresmap[0, 0].reg32 = 5500;
            // Within the value-relay columns the values step by row: row r gets 7000 + r, 7004 + r
            // and 7008 + r in columns 7, 8 and 9.
            allocresmap[0, 1].reg32 = 5512;
            allocresmap[0, 2].reg32 = 5524;
            allocresmap[0, 3].reg32 = 5528;
            allocresmap[0, 4].reg32 = 5532;
            allocresmap[0, 5].reg32 = 5550;
            allocresmap[0, 6].reg32 = 5520;

            //valrelay
            allocresmap[0, 7].reg32 = 7000;
            allocresmap[0, 8].reg32 = 7004;
            allocresmap[0, 9].reg32 = 7008;

            // retchan
            allocresmap[1, 0].reg32 = 5501;
            allocresmap[1, 1].reg32 = 5513;
            allocresmap[1, 2].reg32 = 5525;
            allocresmap[1, 3].reg32 = 5529;
            allocresmap[1, 4].reg32 = 5533;
            allocresmap[1, 5].reg32 = 5551;
            allocresmap[1, 6].reg32 = 5521;

            //valrelay
            allocresmap[1, 7].reg32 = 7001;
            allocresmap[1, 8].reg32 = 7005;
            allocresmap[1, 9].reg32 = 7009;

            // retchan
            allocresmap[2, 0].reg32 = 5502;
            allocresmap[2, 1].reg32 = 5514;
            allocresmap[2, 2].reg32 = 5526;
            allocresmap[2, 3].reg32 = 5530;
            allocresmap[2, 4].reg32 = 5534;
            allocresmap[2, 5].reg32 = 5552;
            allocresmap[2, 6].reg32 = 5522;

            //valrelay
            allocresmap[2, 7].reg32 = 7002;
            allocresmap[2, 8].reg32 = 7006;
            allocresmap[2, 9].reg32 = 7010;

            // retchan
            allocresmap[3, 0].reg32 = 5503;
            allocresmap[3, 1].reg32 = 5516;
            allocresmap[3, 2].reg32 = 5527;
            allocresmap[3, 3].reg32 = 5531;
            allocresmap[3, 4].reg32 = 5535;
            allocresmap[3, 5].reg32 = 5553;
            allocresmap[3, 6].reg32 = 5523;

            //valrelay
            allocresmap[3, 7].reg32 = 7003;
            allocresmap[3, 8].reg32 = 7007;
            allocresmap[3, 9].reg32 = 7011;

            // Resetting every count to zero means callers must recount from the lines after this
            // runs, as setResultMap and OpenConfigAsXml do.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    allocresmap[i, j].usecount = 0;
                }
            }
		}



        public int DisplayLineCount()
        {
            return displaylines.Count;
        }

        /// <summary>
        /// DisplayLine is a class, so the caller receives the stored object itself and any change
        /// to it alters the table directly.
        /// </summary>
        public DisplayLine getDisplayLine( int index )
        {
            return displaylines[index];
        }

        /// <summary>
        /// Returns false only when a non-blank line finds no free DTS row; a blank line always
        /// returns true. The stored object is displine itself, so later writes through
        /// displaylines[index] also change the caller's object.
        /// </summary>
        public bool setDisplayLine( int index, DisplayLine displine )
        {
            int dtsnum;
            int valnum;
            bool retvalue = false;
            
            displaylines[index] = displine;

            if( displine.Blank == false )
            {
                dtsnum = displine.DTS;
                valnum = displine.ValNum;

                if (valnum >= 16)
                {
                    valnum = valnum - 16;
                }

                // decrement old position usecount if there was one
                if ((allocresmap[dtsnum, valnum].reg32 == displine.Reg32) && (allocresmap[dtsnum, valnum].usecount > 0))
                {
                    // Releases the line's current slot before searching, so storing an unchanged
                    // line again does not count it twice.
                    allocresmap[dtsnum, valnum].usecount--;
                }

                // find whichever dts is available by reg32 ending digit
                dtsnum = finddts(dtsnum, ref valnum, displine.Reg32);

                // if a dts wasn't found, generate an alert
                if (dtsnum < 4)
                {
                    // Claims the chosen slot. For example, ValNum 18 on DTS 1 normalizes to column
                    // 2; if [1,2] holds another register and rows 0-3 of column 2 are all busy,
                    // columns 3 and then 4 are tried, and a hit at [2,3] gives DTS 2 with ValNum
                    // 19.
                    allocresmap[dtsnum, valnum].reg32 = displine.Reg32;
                    allocresmap[dtsnum, valnum].usecount++;
                    displaylines[index].DTS = (byte)dtsnum;

                    // Still reads the caller's original ValNum, because only the local copy was
                    // normalized, so the 16 offset is restored only for lines that had it.
                    if (displaylines[index].ValNum >= 16)
                    {
                        valnum = valnum + 16;
                    }

                    displaylines[index].ValNum = (byte)valnum;
                    retvalue = true;
                }
                else
                {
                    // The line stays stored with its original DTS and ValNum, and no use count is
                    // taken.
                    Logger.Write("An error has occurred allocating the results map", "General", 1, 20, TraceEventType.Information);
                }

            }
            else
            {
                // 255 in ValNum marks a blank line whose slot has already been released.
                dtsnum = displine.DTS;
                valnum = displine.ValNum;

                if (valnum >= 16 && valnum != 255)
                {
                    valnum = valnum - 16;
                }

                // verify parm's are reasonable
                if ((dtsnum <= 3) && (valnum != 255))
                {
                    // decrement usecount if not already 0
                    if (allocresmap[dtsnum, valnum].usecount > 0)
                    {
                        // After a release, ValNum is set to 255, so storing the same blank line
                        // again skips this decrement.
                        allocresmap[dtsnum, valnum].usecount--;
                    }
                    // set register to 255 to prevent deletion when dts line is deleted
                    displine.ValNum = 255;
                }
                // Blank lines report success whether or not a slot was released.
                retvalue = true;
            }

            return retvalue;
        }



        /// <summary>
        /// Layout: bytes 0-2 are a fixed header, 3-26 hold DTSDec, 27-50 hold ValNum, 51-122 hold
        /// Nominal, 123-242 hold Units, 243-314 hold LoSetPoint, 315-386 hold HiSetPoint, and 387
        /// holds the checksum.
        /// </summary>
        public byte[] getTalkParmBuffer()
        {
            byte[] parms = new byte[388];
            byte checksum = 0;
            byte[] bytes;
            int i;

            parms[0] = 0xA5;
            parms[1] = 0x55;
            parms[2] = 0xAA;

            for (i = 0; i < this.displaylines.Count; i++)
            {
                parms[3 + i] = this.displaylines[i].DTSDec;
                parms[27 + i] = this.displaylines[i].ValNum;

                // Each 24-bit value is stored low byte first, three bytes per line, and bits above
                // 23 are dropped.
                parms[51 + i * 3] = (byte)(this.displaylines[i].Nominal & 0xFF);
                parms[52 + i * 3] = (byte)((this.displaylines[i].Nominal & 0xFF00) >> 8);
                parms[53 + i * 3] = (byte)((this.displaylines[i].Nominal & 0xFF0000) >> 16);

                // Null Units encode as nothing and are padded; Encoding.ASCII replaces characters
                // outside ASCII with '?'.
                bytes = Encoding.ASCII.GetBytes(this.displaylines[i].Units ?? "");
                for(int j = 0 ; j < 5 ; j++ )
                {
                    if( j < bytes.Length )
                    {
                        parms[123 + (j * 24) + i] = bytes[j];
                    }
                    else
                    {
                        parms[123 + (j * 24) + i] = (byte)' ';
                    }
                }

                parms[243 + i * 3] = (byte)(this.displaylines[i].LoSetPoint & 0xFF);
                parms[244 + i * 3] = (byte)((this.displaylines[i].LoSetPoint & 0xFF00) >> 8);
                parms[245 + i * 3] = (byte)((this.displaylines[i].LoSetPoint & 0xFF0000) >> 16);

                parms[315 + i * 3] = (byte)(this.displaylines[i].HiSetPoint & 0xFF);
                parms[316 + i * 3] = (byte)((this.displaylines[i].HiSetPoint & 0xFF00) >> 8);
                parms[317 + i * 3] = (byte)((this.displaylines[i].HiSetPoint & 0xFF0000) >> 16);


            }

            for ( i = 0 ; i < 387 ; i++ )
            {
                checksum += parms[i];
            }
            // Makes all 388 bytes sum to zero modulo 256; if bytes 0-386 sum to 0x1234, the low
            // byte is 0x34 and the checksum is 0xCC.
            parms[387] = (byte)(0x00 - checksum);

            return parms;
        }

        /// <summary>
        /// Returns the byte sum of the whole buffer, which is 0 for a valid block; any other result
        /// leaves every line unchanged. The map and its use counts are not updated here.
        /// </summary>
        public byte setTalkParmBuf( byte[] parms )
        {
            byte checksum = 0;
            int i;

            for ( i = 0 ; i < parms.Length ; i++ )
            {
                checksum += parms[i];
            }

            if( checksum == 0 )
            {
                // Reused for every line; all five bytes are overwritten on each pass.
                byte[] namebytes = new byte[5];

                // update the display lines configuration info
                for( int j = 0 ; j < displaylines.Count ; j++ )
                {
                    // Overwrites both nibbles, so DTS, Decimal and the Blank state all come from
                    // the block.
                    displaylines[j].DTSDec = parms[3+j];
                    displaylines[j].ValNum = parms[27+j];

                    displaylines[j].Nominal = parms[51 + (j * 3)] | (parms[52 + (j * 3)] << 8) | (parms[53 + (j * 3)] << 16);
                    // get rid of the top byte
                    displaylines[j].Nominal = displaylines[j].Nominal << 8;
                    // The left shift followed by an arithmetic right shift copies bit 23 into the
                    // top byte, so 0x7FFFFF stays positive while 0x800000 becomes -8388608.
                    displaylines[j].Nominal = displaylines[j].Nominal >> 8;

                    StringBuilder namesb = new StringBuilder(5);

                    for (i = 0; i < 5; i++)
                    {
                        // Reads the same column-wise positions that getTalkParmBuffer writes.
                        namebytes[i] = parms[123 + (i * 24) + j];
                    }
                    namesb.Append(Encoding.ASCII.GetChars(namebytes));
                    // Keeps all five characters, including any space padding.
                    displaylines[j].Units = namesb.ToString();

                    displaylines[j].LoSetPoint = parms[243 + (j * 3)] | (parms[244 + (j * 3)] << 8) | (parms[245 + (j * 3)] << 16);
                    // get rid of the top byte
                    displaylines[j].LoSetPoint = displaylines[j].LoSetPoint << 8;
                    // Sign-extends from bit 23 in the same way as Nominal.
                    displaylines[j].LoSetPoint = displaylines[j].LoSetPoint >> 8;

                    displaylines[j].HiSetPoint = parms[315 + (j * 3)] | (parms[316 + (j * 3)] << 8) | (parms[317 + (j * 3)] << 16);
                    // get rid of the top byte
                    displaylines[j].HiSetPoint = displaylines[j].HiSetPoint << 8;
                    // Sign-extends from bit 23 in the same way as Nominal.
                    displaylines[j].HiSetPoint = displaylines[j].HiSetPoint >> 8;

                }
            }
            // A non-zero result tells the caller that nothing was applied.
            return checksum;
        }

        public ushort[] getTalkParmMBReg()
        {
            // Each pair of bytes becomes one word, so 388 bytes become 194 words.
            return arrbyteToarrushort(getTalkParmBuffer());
        }

        private ushort[] arrbyteToarrushort(byte[] bufin)
        {
            ushort[] bufout = new ushort[(bufin.Length + 1) / 2];
            for (int i = 0; i < bufout.Length; i++)
            {
                // Low byte first: the header bytes 0xA5 and 0x55 form the word 0x55A5.
                bufout[i] = (ushort)(bufin[i * 2] + (bufin[i * 2 + 1] << 8));
            }
            return bufout;
        }


        public byte setTalkParmMBReg( ushort[] buf )
        {
            // Unpacks the words and applies the block, returning 0 on a valid checksum.
            return setTalkParmBuf(arrushortToarrbyte(buf));
        }

        private byte[] arrushortToarrbyte( ushort[] bufin )
        {
            byte[] bufout = new byte[bufin.Length * 2];
            for (int i = 0; i < bufin.Length; i++)
            {
                // Reverses arrbyteToarrushort: the low byte goes first, then the high byte; 194
                // words give 388 bytes.
                bufout[i * 2] = (byte)bufin[i];
                bufout[i * 2 + 1] = (byte)(bufin[i] >> 8);
            }

            return bufout;
        }



        /// <summary>
        /// Only register numbers are exported, not use counts.
        /// </summary>
        public int[] getResultMap()
        {
            int[] resultregarr = new int[40];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Flattened row-major: slot [2,7] goes to index 27.
                    resultregarr[(i * 10) + j] = allocresmap[i, j].reg32;
                }
            }

            return resultregarr;
        }

        /// <summary>
        /// The map must have at least 40 entries. Each non-blank line takes its register from the
        /// new map, and lines whose value number falls outside both ranges are turned blank.
        /// </summary>
        public void setResultMap(int[] map)
        {
            // start from a 'clean slate'
            clearallocresmap();

            // copy the results map
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Overwrites the defaults that were just restored, so only the use counts keep
                    // anything from the reset.
                    allocresmap[i, j].reg32 = map[(i * 10) + j];
                }
            }

            // redo the usecount field
            foreach (DisplayLine dl in displaylines)
            {
                if (dl.Blank == false)
                {
                    int dtsnum = dl.DTS;
                    int valnum = dl.ValNum;

                    // normalize retchan to 0 - 9 range
                    if ((valnum >= 16) && (valnum < 26))
                    {
                        // ValNum 16-25 maps to columns 0-9; 255 and any other value fall through
                        // to the blank branch.
                        valnum = valnum - 16;
                    }
                    if ((valnum >= 0) && (valnum <= 9))
                    {
                        // The line's register is rewritten from the map, so the map wins over any
                        // Reg32 the line held before.
                        dl.Reg32 = allocresmap[dtsnum, valnum].reg32;
                        allocresmap[dtsnum, valnum].usecount++;
                    }
                    else
                    {
                        // no registers allocated to this display line - cause it not to be displayed
                        dl.Blank = true;
                    }
                }
            }



        }

        // This small function retrieves an elements contents
        private String getchildelement(XmlDocument xd, String elementname)
        {
            // Searches the whole document and returns the text of the first match, or an empty
            // string if there is none.
            XmlNodeList nl = xd.GetElementsByTagName(elementname);
            if (nl.Count > 0)
            {
                XmlNode n = nl.Item(0);
                return n.InnerText;
            }
            return "";
        }

        /// <summary>
        /// Appends an element holding a single text node under parent and returns it.
        /// </summary>
        private XmlElement addchildelement(XmlDocument xd, XmlElement parent, string elementname, string elementvalue)
        {
            XmlElement newelement = xd.CreateElement(elementname);
            parent.AppendChild(newelement);
            XmlText newtext = xd.CreateTextNode(elementvalue);
            newelement.AppendChild(newtext);
            return newelement;
        }

        public void OpenConfigAsXml(string fqconfigfilename)
        {
            XmlDocument nxd = new XmlDocument();
            nxd.PreserveWhitespace = false;
            // Throws on a missing or malformed file before anything is changed.
            nxd.Load(fqconfigfilename);

            int entry, page, line;

            XmlNodeList nl = nxd.GetElementsByTagName("LineEntry");
            // Counts are rebuilt only for the entries in the file; lines it does not list keep
            // their fields but take no count.
            clearallocresmap();

            foreach (XmlNode n in nl)
            {
                // A missing child element makes the indexer return null, which throws, and
                // non-numeric text makes Convert throw; either leaves earlier entries already
                // applied.
                entry = Convert.ToInt32(n["Entry"].InnerText);
                page = Convert.ToInt32(n["Page"].InnerText);
                line = Convert.ToInt32(n["Line"].InnerText);
                displaylines[entry].DTS = Convert.ToByte(n["DTS"].InnerText);
                // Blank is read from the high nibble just written, so a Decimal of 15 marks the
                // entry blank.
                displaylines[entry].Decimal = Convert.ToByte(n["Decimal"].InnerText);
                if (displaylines[entry].Blank == false)
                {
                    // WARNING ValNum could be retchan (16..25) or not (0..9)
                    displaylines[entry].ValNum = Convert.ToByte(n["ValNum"].InnerText);
                    // ValNum may hold either range, as the warning above says.
                    displaylines[entry].Nominal = Convert.ToInt32(n["Nominal"].InnerText);
                    displaylines[entry].LoSetPoint = Convert.ToInt32(n["LoSetPoint"].InnerText);
                    displaylines[entry].HiSetPoint = Convert.ToInt32(n["HiSetPoint"].InnerText);
                    // Units are padded to five characters to fill the block's fixed width.
                    displaylines[entry].Units = (n["Units"].InnerText).PadRight(5, ' ');
                    displaylines[entry].Reg32 = Convert.ToInt32(n["Reg32"].InnerText);

                    int dtsnum;
                    int valnum;

                    dtsnum = displaylines[entry].DTS;
                    // The same placement steps as setDisplayLine follow, but without releasing any
                    // previous slot, since the map was just cleared.
                    valnum = displaylines[entry].ValNum;
                    //maintain valnum backwards compatibility - redefine RETCHAN
                    if (valnum >= 16)
                    {
                        valnum -= 16;
                    }

                    // find whichever dts is available by reg32 ending digit
                    dtsnum = finddts(dtsnum, ref valnum, displaylines[entry].Reg32);
                    if (dtsnum < 4)
                    {
                        allocresmap[dtsnum, valnum].reg32 = displaylines[entry].Reg32;
                        allocresmap[dtsnum, valnum].usecount++;
                        displaylines[entry].DTS = (byte)dtsnum;
                        if (displaylines[entry].ValNum >= 16)
                        {
                            valnum += 16;
                        }
                        // The 16 offset is restored only when the file's value had it.
                        displaylines[entry].ValNum = (byte)valnum;
                    }
                    else
                    {
                       // alert user there was a problem allocating the resultsmap
                       Logger.Write("OpenConfigAsXml ERROR allocating the results map", "General", 1, 20, TraceEventType.Information);
                    }
                }
                else
                {
                    // clear out the display line
                    displaylines[entry].ValNum = 0;
                    // The stored fields are reset for a blank entry.
                    displaylines[entry].Nominal = 0;
                    displaylines[entry].LoSetPoint = 0;
                    displaylines[entry].HiSetPoint = 0;
                    displaylines[entry].Units = "     ";
                    displaylines[entry].Reg32 = 20000;
                }
            }
            // Assigned only after every entry has been processed, so a load that throws leaves the
            // previous ConfigFile in place.
            configFile = nxd;
        }

        public void SaveConfigAsXml(string fqconfigfilename)
        {
            XmlDocument newxd = new XmlDocument();
            XmlProcessingInstruction newpi;
            XmlComment newcomment;
            XmlElement newelement;
            int i = 0;

            newxd.PreserveWhitespace = false;

            // Writes the declaration as a processing instruction, followed by a stylesheet
            // instruction and a comment.
            newpi = newxd.CreateProcessingInstruction("xml", "version='1.0' encoding='UTF-8' standalone='yes'");
            newxd.AppendChild(newpi);

            newpi = newxd.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='ConfigDisplayXform.xslt' ");
            newxd.AppendChild(newpi);

            newcomment = newxd.CreateComment("DTSDisplay Configuration Information");
            newxd.AppendChild(newcomment);

            newelement = newxd.CreateElement("DTSDisplay");
            newxd.AppendChild(newelement);

            foreach ( DisplayLine dl in displaylines )
            {
                XmlElement nxmlelement = newxd.CreateElement("LineEntry");
                newelement.AppendChild(nxmlelement);

                // Element names match those OpenConfigAsXml reads, so a saved file loads back.
                addchildelement(newxd, nxmlelement, "Entry", i.ToString());
                addchildelement(newxd, nxmlelement, "Page", ((i / 3) + 1).ToString());
                addchildelement(newxd, nxmlelement, "Line", ((i % 3) + 1).ToString());

                addchildelement(newxd, nxmlelement, "DTS", dl.DTS.ToString());
                addchildelement(newxd, nxmlelement, "Decimal", dl.Decimal.ToString());
                addchildelement(newxd, nxmlelement, "ValNum", dl.ValNum.ToString());
                addchildelement(newxd, nxmlelement, "Nominal", dl.Nominal.ToString());
                addchildelement(newxd, nxmlelement, "LoSetPoint", dl.LoSetPoint.ToString());
                addchildelement(newxd, nxmlelement, "HiSetPoint", dl.HiSetPoint.ToString());
                addchildelement(newxd, nxmlelement, "Units", dl.Units);
                addchildelement(newxd, nxmlelement, "Reg32", dl.Reg32.ToString());

                i++;

            }

            // Overwrites any existing file at the path.
            newxd.Save(fqconfigfilename);
 
        }

        /// <summary>
        /// Lists the register of every slot with a use count above zero, comma-separated in
        /// row-major order, such as "5500,7001"; it returns an empty string when none are in use.
        /// </summary>
        public string getreginuselist()
        {
            String reglist = "";

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (allocresmap[i, j].usecount > 0)
                    {
                        if (reglist != "") reglist += ",";
                        reglist += allocresmap[i, j].reg32.ToString();
                    }
                }
            }
            return reglist;
        }

        /// <summary>
        /// Counts the rows, 0 to 4 of them, whose slot in the given column is in use; valnum must
        /// already be normalized to 0-9.
        /// </summary>
        public int getinuseslots(int valnum)
        {
            int retvalue = 0;
            for(int i = 0; i < 4 ; i++ )
            {
                if (allocresmap[i, valnum].usecount > 0)
                {
                    retvalue++;
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Returns a row 0-3 to use, or 4 when none fits. Because valnum is passed by ref, the
        /// caller also receives any change of column.
        /// </summary>
        private int finddts(int dtsnum, ref int valnum, int reg32)
        {
            // A slot that already holds this register is shared rather than treated as taken.
            if ((allocresmap[dtsnum, valnum].usecount == 0) || (allocresmap[dtsnum, valnum].reg32 == reg32))
            {
                // its ok, nobody there
            }
            else
            {
                //
                // find another valnum that fits our reg32 (look before dts is reprogrammed)
                // 
                switch (valnum)
                {
                    case 0:
                    case 1:
                    case 5:
                    case 6:
                        // These columns have no siblings, so only the other rows of the same
                        // column are tried.
                        dtsnum = tryfinddts(valnum, reg32);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        dtsnum = tryfindpowerdts(ref valnum, reg32);
                        break;
                    case 7:
                    case 8:
                    case 9:
                        dtsnum = tryfindenergydts(ref valnum, reg32);
                        break;
                    default:
                        // dtsnum is returned unchanged in this case.
                        Logger.Write("ERROR: DTSDisplay finddts - wrong valnum");
                        break;
                }
            }
            return dtsnum;
        }

        // dtsnum, valnum
        private int tryfinddts(int valnum, int reg32)
        {
            // Scans rows in order and stops at the first free slot or the first that already holds
            // reg32; if column 5 has counts 1,1,0,1 with other registers, it returns 2.
            int dtsnum = 0;

            bool retvalue = false;
            while ((!retvalue) && (dtsnum < 4))
            {
                if ((allocresmap[dtsnum, valnum].usecount == 0) || (allocresmap[dtsnum, valnum].reg32 == reg32))
                {
                    retvalue = true;
                }
                else
                {
                    dtsnum++;
                }
            }
            // A result of 4 means every row was busy.
            return dtsnum;
        }

        private int tryfindpowerdts(ref int valnum, int reg32)
        {
            int dtsnum = tryfinddts(valnum, reg32);
            //look for a different power var - read and set all 4 in 1 xmit
            if (dtsnum >= 4)
            {
                // Rotates 2 to 3, 3 to 4 and 4 to 2, so starting at 4 the columns tried are 4, 2
                // and 3.
                switch (valnum)
                {
                    case 2:
                        valnum = 3;
                        break;
                    case 3:
                        valnum = 4;
                        break;
                    case 4:
                        valnum = 2;
                        break;
                }

                dtsnum = tryfinddts(valnum, reg32);

                if (dtsnum >= 4)
                {
                    switch (valnum)
                    {
                        case 2:
                            valnum = 3;
                            break;
                        case 3:
                            valnum = 4;
                            break;
                        case 4:
                            valnum = 2;
                            break;
                    }

                    // After a third failure valnum is left at the last column tried, and 4 is
                    // returned.
                    dtsnum = tryfinddts(valnum, reg32);
                }

            }
            return dtsnum;
        }

        private int tryfindenergydts(ref int valnum, int reg32)
        {
            int dtsnum = tryfinddts(valnum, reg32);
            //look for a different energy var
            if (dtsnum >= 4)
            {
                // Rotates 7 to 8, 8 to 9 and 9 to 7, trying up to three columns, just as the power
                // search does.
                switch (valnum)
                {
                    case 7:
                        valnum = 8;
                        break;
                    case 8:
                        valnum = 9;
                        break;
                    case 9:
                        valnum = 7;
                        break;
                }

                dtsnum = tryfinddts(valnum, reg32);

                if (dtsnum >= 4) 
                {
                    switch (valnum)
                    {
                        case 7:
                            valnum = 8;
                            break;
                        case 8:
                            valnum = 9;
                            break;
                        case 9:
                            valnum = 7;
                            break;
                    }

                    // After a third failure valnum is left at the last column tried, and 4 is
                    // returned.
                    dtsnum = tryfinddts(valnum, reg32);
                }
            }
            return dtsnum;
        }



    }

    // WARNING  The ValNum entry below may either be a value 0..9 (no retchan) or RETCHAN 16..25     
    public class DisplayLine
    {
        /// <summary>
        /// Packs DTS in the low nibble and Decimal in the high nibble; 0x23, for example, means DTS
        /// 3 and Decimal 2.
        /// </summary>
        private byte dTSDec;

        public byte DTSDec
        {
            get { return dTSDec; }
            set { dTSDec = value; }
        }

        public byte DTS
        {
            get { return (byte)(dTSDec & 0x0F); }
            // Keeps Decimal and stores only the low four bits of value, so 0x13 stores 3.
            set { dTSDec = (byte)((dTSDec & 0xF0) | (value & 0x0F)); }
        }

        public byte Decimal
        {
            get { return (byte)((dTSDec & 0xF0) >> 4); }
            // The shifted value is cut to a byte, so only its low four bits survive; 17 stores as
            // 1.
            set { dTSDec = (byte)((dTSDec & 0x0F) | (byte)(value << 4)); }
        }

        public bool Blank
        {
            get
            {
                // Blank is not a separate field: it means the Decimal nibble equals 15.
                return ((dTSDec & 0xF0) == 0xf0);
            }

            set
            {
                // Setting true overwrites Decimal with 15, while setting false changes nothing, so
                // a blank line becomes non-blank again only when a new Decimal value is written.
                dTSDec = (value == true) ? (byte)(dTSDec | 0xF0) : dTSDec;
            }
        }

        private byte valNum;

        /// <summary>
        /// Holds 0-9 or 16-25 for a slot column, and 255 once setDisplayLine has released a blank
        /// line.
        /// </summary>
        public byte ValNum
        {
            get { return valNum; }
            set { valNum = value; }
        }

        private Int32 nominal;

        /// <summary>
        /// Only the low 24 bits go into the parameter block.
        /// </summary>
        public Int32 Nominal
        {
            get { return nominal; }
            set { nominal = value; }
        }

        private Int32 loSetPoint;

        public Int32 LoSetPoint
        {
            get { return loSetPoint; }
            set { loSetPoint = value; }
        }

        private Int32 hiSetPoint;

        public Int32 HiSetPoint
        {
            get { return hiSetPoint; }
            set { hiSetPoint = value; }
        }


        private string units;

        /// <summary>
        /// Null until it is set; the block writer pads or cuts it to five characters.
        /// </summary>
        public string Units
        {
            get { return units; }
            set { units = value; }
        }

        private Int32 reg32;

        /// <summary>
        /// Register number matched against the map cells when finddts searches for a shared slot.
        /// </summary>
        public Int32 Reg32
        {
            get { return reg32; }
            set { reg32 = value; }
        }
    }



    /// <summary>
    /// Because this is a struct, code such as allocresmap[i, j].usecount++ changes the array
    /// element in place.
    /// </summary>
    public struct mapitem
    {
        public int reg32;
        public int usecount;
    }
}
