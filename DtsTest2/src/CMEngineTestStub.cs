/*
 * Simulates a CMEngine device for tests. It answers device-list requests and a fixed set of Exec
 * queries with canned reply strings, and writes each handled call to the console. DevLock and
 * DevUnlock set a process-wide flag that DevGetList checks, so the order of lock, list and unlock
 * calls decides whether the single simulated device is visible. Exec chooses a reply by comparing
 * the whole command string first and then by regular-expression prefix checks, in a fixed order in
 * which earlier branches win. Most other interface members throw NotImplementedException, so code
 * under test can only use DevGetList, Exec, DevScanForNew, DevLock, DevUnlock and the two
 * properties.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using VELTETO.CMEngAL;

namespace DtsTest2
{
    /// <summary>
    /// Implements ICMEngine without any hardware. Its only state is the static lock flag and
    /// LanguageForMessages, and Exec replies never depend on earlier commands, so a value set
    /// through a command is never read back by a later query.
    /// </summary>
    class CMEngineTestStub : ICMEngine
    {
        /// <summary>
        /// Static, so the lock state is shared by every stub instance for the life of the process.
        /// </summary>
        private static bool isLocked = false;

        /// <summary>
        /// Prefixes every log line with the stub name and the calling member, so
        /// PostMessage("DevLock", "DevID=3") prints "CMEngineTestStub - [DevLock] - DevID=3".
        /// </summary>
        private void PostMessage(string functionName, string message)
        {
            Console.WriteLine("CMEngineTestStub - [" + functionName + "] - " + message);
        }

        #region Unimplemented ICMEngine methods

        /// <summary>
        /// Calling any member in this region throws NotImplementedException, so a test that reaches
        /// one of them fails at once instead of getting an invented reply.
        /// </summary>
        public int Version(out string Version)
        {
            throw new System.NotImplementedException();
        }
        public int GetExtError()
        {
            throw new System.NotImplementedException();
        }
        public string GetStatusText(short Register, int Mask)
        {
            throw new System.NotImplementedException();
        }
        /// <summary>
        /// Returns null while locked, so callers see no available device after DevLock until
        /// DevUnlock is called.
        /// </summary>
        public string DevGetList(ListSelectType ListSelect)
        {
            // The log text is built before the lock check, so both branches report the requested
            // ListSelect as its enum member name followed by either "null." or the device list.
            StringBuilder stringBuilder = new StringBuilder(string.Format("ListSelect={0}. Response=",ListSelect));
            
            if (isLocked)
            {
                stringBuilder.Append("null.");
                PostMessage("DevGetList", stringBuilder.ToString());
                // The reply is null rather than an empty list, so callers have to test for null
                // before they split the reply on semicolons.
                return null;
            }
            
            // Reports a single device with ID 1, in the same comma- and semicolon-separated form
            // as the engine's device list.
            string resp = "1,CMEngineTestStub,0,0;";
            stringBuilder.Append(resp);
            PostMessage("DevGetList", stringBuilder.ToString());
            // The same string is logged and returned, so the console shows exactly the text that
            // the caller parses.
            return resp;
        }
        public void SetLicInfo(int DevID, object LockInfo)
        {
            throw new System.NotImplementedException();
        }
        public void ResLock(int DevID, ResGroupType ResGroup, int ResIndex)
        {
            throw new System.NotImplementedException();
        }
        public void ResUnlock(int DevID, ResGroupType ResGroup, int ResIndex)
        {
            throw new System.NotImplementedException();
        }
        public string ResGetList(ListSelectType ListSelect, int DevID, ResGroupType ResGroup)
        {
            throw new System.NotImplementedException();
        }
        public void OutUserApp(int DevID, int UserSigNo, ref string Samples)
        {
            throw new System.NotImplementedException();
        }
        public string GetOfflineCfg(string CmcType, string AmpList)
        {
            throw new System.NotImplementedException();
        }
        public void LogNew(string Filename)
        {
            throw new System.NotImplementedException();
        }
        public void LogAppend(string Filename)
        {
            throw new System.NotImplementedException();
        }
        public void LogSetLevel(short Level)
        {
            throw new System.NotImplementedException();
        }
        public void LogGetInfo(out short Level, out string Filename)
        {
            throw new System.NotImplementedException();
        }
        public void LogWrite(string Text)
        {
            throw new System.NotImplementedException();
        }
        public ushort RealtimeBegin(int DevID, double Freq, int UseVs, int UseIs, out int Blocks)
        {
            throw new System.NotImplementedException();
        }
        public void RealtimeEnd()
        {
            throw new System.NotImplementedException();
        }
        public void RealtimeWrite(int ChanNo, int BlockNo, ref string Block, ushort Channel, ushort NumChls, bool CheckChl)
        {
            throw new System.NotImplementedException();
        }
        public void RealtimeStatus(ushort Channel, out int Status)
        {
            throw new System.NotImplementedException();
        }
        public void RealtimeSetCheckChl(ushort Channel)
        {
            throw new System.NotImplementedException();
        }
        public void DevAssociationRequest(int DevID)
        {
            throw new System.NotImplementedException();
        }
        public void DevAssociationRequestCancel(int DevID)
        {
            throw new System.NotImplementedException();
        }
        public void DevAssociateAppend(int DevID)
        {
            throw new System.NotImplementedException();
        }
        public void DevAssociateAppendSpecific(int DevID, string MACAddress)
        {
            throw new System.NotImplementedException();
        }
        public void DevDisassociate(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public void DevDisassociateSpecific(int DevID, string MACAddress)
        {
            throw new System.NotImplementedException();
        }

        public void RegDevItemInfo(int Index, out string DeviceType, out string SerialNumber, out string FriendlyName)
        {
            throw new System.NotImplementedException();
        }

        public void AddRegDev(string IPAddress)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveRegDev(string strIPAddress)
        {
            throw new System.NotImplementedException();
        }

        public int GetDevIDbyIPAddress(string IPAddress)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveDevice(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public void TransientBlock(int DevID, ref string Block)
        {
            throw new System.NotImplementedException();
        }

        public string GetOfflineCfg2(string CmcType, string AmpList, out string Return)
        {
            throw new System.NotImplementedException();
        }

        public int GetLicInfo(int DevID, object LockInfo)
        {
            throw new System.NotImplementedException();
        }

        public void SetClientData(int DevID, object Data)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Plain auto-property that starts at 0 and keeps whatever is assigned. No code in the stub
        /// reads it, so the chosen message language never changes any reply.
        /// </summary>
        public ushort LanguageForMessages
        {
            get;
            set;
        }

        #region Unimplemented get properties

        /// <summary>
        /// These get_ and set_ accessor methods throw in the same way as the methods above.
        /// RegDevCount is the only property in this region that does not throw.
        /// </summary>
        public short get_ParallelPort(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public short get_DeviceAddress(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public string get_IPAddress(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public string get_DeviceType(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public string get_SerialNumber(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public bool get_Associated(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public string get_FriendlyName(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public void set_FriendlyName(int DevID, string FriendlyName)
        {
            throw new System.NotImplementedException();
        }

        public AssociationModeType get_AssociationMode(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public void set_AssociationMode(int DevID, AssociationModeType AssociationMode)
        {
            throw new System.NotImplementedException();
        }

        public int get_MaxAssociationTime(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public void set_MaxAssociationTime(int DevID, int AssociationTime)
        {
            throw new System.NotImplementedException();
        }

        public int get_DevAssociationCount(int DevID)
        {
            throw new System.NotImplementedException();
        }

        public string get_DevAssociationInfo(int DevID, int Index)
        {
            throw new System.NotImplementedException();
        }

        public DateTime get_DevAssociationTime(int DevID, int Index)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Get-only auto-property with no setter anywhere, so it always reads 0.
        /// </summary>
        public int RegDevCount
        {
            get;
        }

        public string get_RegDevItemIPAddress(int Index)
        {
            throw new System.NotImplementedException();
        }

        public int get_MinReqImgVersion(string CmcType)
        {
            throw new System.NotImplementedException();
        }

        public string get_ImgDevTypePrefix(string CmcType)
        {
            throw new System.NotImplementedException();
        }

        public bool get_IsValidImage(string CmcType, string imageFilePath)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Only exact command strings (or the exact command patterns below) match; any difference in
        /// case or spacing falls through to "Unspecified".
        /// </summary>
        public string Exec(int DevID, string Command)
        {
            // Logging comes before matching, so unrecognised commands are also recorded with their
            // DevID, which makes a command that fell through to "Unspecified" easy to find in the
            // output.
            PostMessage("Exec",string.Format("DevID={0}, Command={1}",DevID, Command));
            // Every fixed reply starts with 1 whatever DevID was passed. Only the settings branch
            // below echoes the caller's DevID back.
            if (Command == "sys:cfg?(type)")
            {
                // Reply carries the device ID first and a trailing status field, matching the
                // engine's response layout.
                return "1,CMC156,0;";
            }
            else if(Command == "inp:v(1):get?(all)")
            {
                // Fixed simulated readings: 2.5 on voltage input 1 and 12.0e-3 on current input 1,
                // returned whatever the device state.
                return "1,2.5e+000,0;";
            }
            else if (Command == "inp:i(1):get?(all)")
            {
                // Uses the same device-ID, value and status layout as the voltage reply, so both
                // readings can be split the same way.
                return "1,12.0e-003,0;";
            }
            else if (Command == "inp:bin:cfg?" || Command == "inp:bin(1):cfg?")
            {
                // One module of binary inputs, holding one group.
                return "1,1;";
            }
            else if (Command == "inp:bin(1:1):cfg?")
            {
                // The group holds 10 binary inputs, so pulse counter channels 1 to 10 exist.
                return "1,10;";
            }
            else if (Regex.IsMatch(Command, @"^inp:count:get\?\(bcount\([0-9]+\)\)$"))
            {
                // No pulse source is wired to the stub's binary inputs, so every counter reads 0.
                return "1,0;";
            }
            else if (Regex.IsMatch(Command, @"^(amp:|out:ana:|out:aux\([0-9]+\):|inp:count:|inp:bin\([0-9]+:[0-9]+\):def\(pf\)$)"))
            {
                // Amplifier routing, analog and auxiliary output settings and counter control are
                // accepted; the reply carries the device ID only.
                return DevID.ToString() + ";";
            }
            else
            {
                // The prefix alternatives in the settings pattern are not anchored at the end, so
                // "out:ana:v(1:1):on" is accepted. A malformed counter query such as
                // "inp:count:get?(bcount(x))" fails the counter pattern but still matches the
                // "inp:count:" prefix and gets the DevID reply. Only the "def(pf)" alternative
                // must end the string. This fallback reply has no trailing semicolon, unlike every
                // other reply.
                return "Unspecified";
            }
        }

        /// <summary>
        /// No scanning takes place; the call is only logged, and no error is raised whatever the
        /// argument is.
        /// </summary>
        public void DevScanForNew(bool ErrorWhenNoDeviceFound = true)
        {
            // The reported device list still comes only from DevGetList's fixed reply, so a scan
            // never adds or removes a device.
            PostMessage("DevScanForNew", string.Format("ErrorWhenNoDeviceFound={0}", ErrorWhenNoDeviceFound));
        }

        /// <summary>
        /// The DevID is only logged; any ID locks the single shared state.
        /// </summary>
        public void DevLock(int DevID)
        {
            // The flag is a bool and not a counter, so a second DevLock changes nothing, and one
            // DevUnlock clears the lock however many locks came before it.
            isLocked = true;
            PostMessage("DevLock", string.Format("DevID={0}", DevID));
        }

        public void DevUnlock(int DevID)
        {
            // Unlocking with any DevID, including one that was never locked, clears the flag.
            // Because the flag is static, a stub instance created later starts locked if an
            // earlier instance was left locked.
            isLocked = false;
            PostMessage("DevUnlock", string.Format("DevID={0}", DevID));
        }
    }
}
