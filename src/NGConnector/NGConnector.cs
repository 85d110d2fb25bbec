/*
 * Adapts an NG access-control device to the DeviceConnection base, so the rest of the program can
 * drive it through the same overrides it uses for other devices. The only real device traffic is
 * opening a door: both UnlockDoor overloads call doGet, which sends one HTTP or HTTPS GET to the
 * device's ip and port with the door number and open time in the path. ConnectEthernet only pings
 * the host, and Disconnect only clears the connection flags. Most other overrides throw an
 * exception inside their own try and handle it at once: they set _lastError and _lastErrorString,
 * raise ErrorConnectingDevice with the device's id, name and ip, and return a fixed value. The
 * remaining overrides return a fixed value directly, with no event.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using DeviceConnections;
using AccessUtils;

namespace NGConnector
{
    /// <summary>
    /// Keeps no device session between calls. The only state its methods share is the inherited
    /// connection flags and error fields, plus HTTP_Req, which doGet rewrites on every call.
    /// </summary>
    public class NGConnector : DeviceConnection
    {
        /// <summary>
        /// Holds the URL of the latest door-open request. doGet overwrites it on each call before
        /// logging and sending it, so it only ever reflects the most recent door opened.
        /// </summary>
        string HTTP_Req;
        WebRequest myWebRequest;
        WebRequest myWebRequest1;
        string content;
        #region DeviceConnection Members

        /// <summary>
        /// Forwards every setting to DeviceConnection unchanged, except that it inserts a fixed
        /// false between useHttps and timeDevice. It then tags the instance as an NG device in both
        /// the access and the time-tracking type fields.
        /// </summary>
        public NGConnector(string idDevice, string name, string location, string ip, int port,
        bool enable, string communicationLogin, string communicationPassword, bool useHttps,
        bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated,
        bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs) :
                base(idDevice, name, location, ip, port, enable, communicationLogin, communicationPassword, useHttps,
                    false, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated,
                    needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            this._deviceType = DevicesType.NG;
            this._timeTrackDeviceType = TimeTrackDevicesType.NG;
        }

        /// <summary>
        /// Treats reachability as connection: a successful ping of _ip marks the device connected,
        /// and no socket or session is opened or kept.
        /// </summary>
        public override bool ConnectEthernet()
        {
            // Cleared first, so a failed ping, or an exception thrown by the ping, leaves
            // Connected false.
            this.Connected = false;
            try
            {
                LogMessage("Try ping to NG device ip : " + _ip);
                // A ping that returns false is not treated as an error here: no event is raised
                // and no error fields change, and the method returns _connected.
                if (AccessUtils.AccessUtils.PingHost(_ip))
                {
                    this.Connected = true;
                    this._connected = true;
                }
            }
            catch (Exception e)
            {
                // Only an exception from the logging or the ping reaches this block. The
                // exception's message and source are appended to the standard error text before
                // the event is raised.
                _lastError = LastError.eDEVICE_CONNECTION_ERROR;
                _lastErrorString = GetStringFromLastError() + "\n" + e.Message + "\nSource : " + e.Source;
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
            }
            return this._connected;
        }

        /// <summary>
        /// There is no connection to close, so disconnecting only resets both connection flags. The
        /// catch block can run only if the Connected setter throws.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                this.Connected = false;
                this._connected = false;
                return true;
            }
            catch (Exception e)
            {
                _lastError = LastError.eDEVICE_DISCONNECT_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without contacting the device and without reading idDevices.
        /// </summary>
        public override bool Restart(string idDevices)
        {
            try
            {
                return true;
            }
            catch (Exception e)
            {
                _lastError = LastError.eDEVICE_RESTART_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Opens a door by passing doorNumber and delay to doGet and returning its result
        /// unchanged; idDevices and manualClosing are not used. For example, doorNumber 2 with
        /// delay 5 produces a request whose path ends in /2/5.
        /// </summary>
        public override bool UnlockDoor(string idDevices, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                // doGet catches its own exceptions and returns false, so a failed request normally
                // comes back here as false rather than entering the catch block below.
                return doGet(doorNumber, delay);
            }
            catch (Exception e)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Always ends in the catch block. It reports eDEVICE_CONNECTION_ERROR through the error
        /// event and returns an empty string instead of fingerprint data.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eDEVICE_CONNECTION_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return string.Empty;
            }
        }

        /// <summary>
        /// Follows the same path as ReadFingerPrint, but returns a new DataTable with no columns or
        /// rows, so callers get an object rather than null.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eDEVICE_CONNECTION_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return new DataTable();
            }
        }

        /// <summary>
        /// Sends no relay command. Every call raises the error event with eDEVICE_CONNECTION_ERROR
        /// and returns false, whatever the door number or activate flag.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eDEVICE_CONNECTION_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Loads nothing. Every call reports eCUSTOM through the error event and returns false.
        /// </summary>
        public override bool InitSDK()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Uses eDEVICE_OPERATION_INCOMPATIBLE rather than eCUSTOM, so the text from
        /// GetStringFromLastError differs from that of most other overrides here. The method
        /// returns true after raising the event, and none of the six times is read.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eDEVICE_OPERATION_INCOMPATIBLE;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// No hashtable of ids is kept in this class, so every key produces the eCUSTOM error event
        /// and false.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Does not query the device. The result is always an empty string, returned after the
        /// eCUSTOM error event.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return string.Empty;
            }
        }

        /// <summary>
        /// Ignores timeZoneGMT and leaves the device clock alone. The call reports eCUSTOM and
        /// returns false.
        /// </summary>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true without raising any event or starting a listener. StopRealTimeReads below
        /// behaves the same way, so starting and stopping real-time reads are both silent for this
        /// device.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }

        public override bool StopRealTimeReads()
        {
            return true;
        }

        /// <summary>
        /// Offers no serial connection. Every call reports eCUSTOM and returns false, so within
        /// this class only ConnectEthernet's ping can set the connected flags.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                throw new Exception();                
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;            
            }
        }

        /// <summary>
        /// doGet runs synchronously and nothing else here runs in the background, so there is
        /// nothing to cancel. The call reports eCUSTOM and returns false.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Starts no identify mode. The call raises the eCUSTOM error event and returns false;
        /// StartEnroll below does the same for userId and fingerID.
        /// </summary>
        public override bool StartIdentifyMode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// No SetEnrollData overload sends anything, and all return false. This overload and the
        /// templateBytes overload report eCUSTOM, while the overload that also takes
        /// versionFingerPrint reports eDEVICE_CONNECTION_ERROR.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Stores no face data. The call returns false after the error event, regardless of
        /// strFaceData or length.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Both SetUserInfo overloads raise the eCUSTOM error event and then return true. No name,
        /// password, card number or validity period reaches the device.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege,
                bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege,
                bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns null after the error event, so callers must check for null before reading rows.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return null;
            }
        }

        /// <summary>
        /// Returns null. The three-flag overload below instead returns the table built by
        /// GenerateUserInformationTable.
        /// </summary>
        public override DataTable GetAllUserInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return null;
            }
        }

        /// <summary>
        /// Ignores getFingerPrints, getFaces and getPalm. The catch path returns the table built by
        /// AccessUtils.GenerateUserInformationTable, so callers receive a table object rather than
        /// null.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return AccessUtils.AccessUtils.GenerateUserInformationTable();
            }
        }

        /// <summary>
        /// Returns -1 for every dwInfo, after the eCUSTOM event has been raised.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return -1;
            }
        }        

        /// <summary>
        /// Sends no beep and ignores delayMS. The eCUSTOM event is raised and the result is false.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Unlike Beep, returns true directly without raising the error event. PlaySound, ClearLCD
        /// and WriteToLCD all send nothing to the device and ignore their arguments.
        /// </summary>
        public override bool PlaySound(int index)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        public override bool ClearLCD()
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Does not use row, col or text, and reports success.
        /// </summary>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Returns an empty string after the eCUSTOM error event; the device is never asked for a
        /// product code.
        /// </summary>
        public override string ProductCode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return string.Empty;
            }
        }

        /// <summary>
        /// Returns -1 for every dwInfo, after the error event, in the same way as GetDeviceInfo.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// Reads no log from the device: byPeriod and both dates are ignored, the eCUSTOM event is
        /// raised and null is returned. GetNewRecords calls this method from its own catch block.
        /// </summary>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return null;
            }
        }

        /// <summary>
        /// Reports success for any enroll and backup number, without contacting the device or
        /// raising any event.
        /// </summary>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            return true;
        }

        /// <summary>
        /// Returns null after the eCUSTOM error event, whatever enroll, machine and backup numbers
        /// are passed.
        /// </summary>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// None of the clear operations here touch the device. ClearAdministrators, ClearLog and
        /// ClearAllData each raise the eCUSTOM error event and return false.
        /// </summary>
        public override bool ClearAdministrators()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Ignores byPeriod, startDate and endDate, so a ranged clear and a full clear take the
        /// same path.
        /// </summary>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override bool ClearAllData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns true for either value of enable, without sending anything or changing any field
        /// of this class.
        /// </summary>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns void, so callers can learn of the failure only from _lastError, _lastErrorString
        /// or the error event.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
            }
        }

        /// <summary>
        /// Refreshes nothing. The call raises the eCUSTOM event and returns false.
        /// </summary>
        public override bool RefreshData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Clears no buffer on the device. The call raises the eCUSTOM event and returns false.
        /// </summary>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// SetUserTZ and the setters after it, through SetTZInfo, all raise the eCUSTOM event and
        /// then return true. None of them reads its arguments, so timeZoneIds, group ids and
        /// weekTimeZone are never inspected.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Both uint-card SetCompleteUserInfo overloads raise the eCUSTOM event and return true. No
        /// name, templates or face data are sent.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled,
                int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates,
                int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Differs from the two uint-card overloads above: it returns true directly, with no error
        /// event and no change to _lastError.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled,
        int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            return true;
        }

        /// <summary>
        /// Always lands in the catch block, which raises the eCUSTOM event and then calls
        /// GetGeneralLogData. That call raises a second eCUSTOM event and returns null, so each
        /// call here produces two error events and a null result.
        /// </summary>
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }

        /// <summary>
        /// Unlike Restart(string), which returns true silently, this overload raises the eCUSTOM
        /// error event before returning true.
        /// </summary>
        public override bool Restart()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// The parameters come in the order delay then doorNumber, but the call passes them to
        /// doGet as doorNumber then seconds. For example, delay 3 with doorNumber 1 builds a path
        /// ending in /1/3.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                return doGet(doorNumber, delay);
            }
            catch (Exception)
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Sends one GET to the device, encoding the door and the open time in the path; for
        /// example, _port 8080, doorNumber 2 and seconds 5 give a URL ending in :8080/2/5. Returns
        /// true once any response arrives and is disposed, without reading the body. Any exception
        /// is logged and turned into false, including the WebException that HttpWebRequest throws
        /// for error status codes, timeouts and refused connections.
        /// </summary>
        private bool doGet(int doorNumber, int seconds)
        {
            try
            {
                if (this.UseHttps)
                {
                    // These ServicePointManager settings are process-wide, so once set they also
                    // apply to every later request the process makes. They are assigned before the
                    // request is created.
                    ServicePointManager.Expect100Continue = true;
                    // Allows TLS 1.0 through 1.3, so the connection can use whichever of these
                    // versions the device's server accepts.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                    HTTP_Req = "https://" + _ip + ":" + _port + "/" + doorNumber + "/" + seconds;
                }
                else
                {
                    HTTP_Req = "http://" + _ip + ":" + _port + "/" + doorNumber + "/" + seconds;
                }
                // Logged before sending, so the URL appears in the log even when the request then
                // fails.
                LogMessage("URL: " + HTTP_Req);
                HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(HTTP_Req);
                // GetResponse blocks until the device answers or the request times out. The using
                // block disposes the response, which releases the connection; the stream taken
                // inside is never read.
                using (HttpWebResponse Httpwebresponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    System.IO.Stream responseStream = Httpwebresponse.GetResponseStream();
                }
                return true;
            }
            catch (Exception e)
            {
                // Only logs here: _lastError is not set and no error event is raised, so callers
                // see a failed door opening only as false.
                LogMessage("Error do post to device: " + _ip, e);
            }
            return false;
        }

        /// <summary>
        /// Reads no card. The call raises the eCUSTOM event and returns false.
        /// </summary>
        public override bool ReadCard()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Ignores idTimeZone and all thirty schedule slots (three per weekday and three for each
        /// of three holiday types). The method raises the event and returns true.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1,
           int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
           int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3,
           int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2,
           int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new Exception();

            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Ignores the employee, time zone and door arguments, and returns true after the eCUSTOM
        /// event.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Reports eDEVICE_CONNECTION_ERROR rather than eCUSTOM, as ReadFingerPrint and SwitchRelay
        /// do, and returns false.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eDEVICE_CONNECTION_ERROR;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Returns true without pinging or reading any flag, so it does not reflect the result of
        /// ConnectEthernet.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string after the eCUSTOM event, the same result ReadCardWithReturn,
        /// ReadSystemInfo and ReadConfig give below.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Writes no tag. The call raises the eCUSTOM event and returns false.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Returns null rather than an empty array after the error event, so callers must check for
        /// null before using the template bytes.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return null;
            }
        }

        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        public override string ReadSystemInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        public override string ReadConfig()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        /// <summary>
        /// Applies none of the network settings, so the device keeps its own address and server.
        /// The call returns true after the eCUSTOM event.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Both multi-card methods here raise the eCUSTOM event and return true, and ignore their
        /// index, door and group strings.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, _name, this._ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, _name, this._ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Stores no palm template. The call returns false after the error event.
        /// </summary>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Passes nothing to the device and reads none of its arguments. The call raises the
        /// eCUSTOM event and returns false.
        /// </summary>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            // Set before the try, because an out parameter must be assigned on every path out of
            // the method. Callers therefore always receive an empty string.
            strResult = "";
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.eCUSTOM;
                _lastErrorString = GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice,
                    _name, this._ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// This method and each override after it return a constant directly, without raising the
        /// error event or touching the error fields.
        /// </summary>
        public override bool SendInbioInformation()
        {
            return true;
        }
        /// <summary>
        /// Writes no file at path and returns an empty string.
        /// </summary>
        public override string ScreenShot(string path)
        {
            return "";
        }

        /// <summary>
        /// The three LED panel methods return true and send no text or picture to any panel.
        /// </summary>
        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }
        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }
        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }
        /// <summary>
        /// The Suprema door and authentication overrides return true and configure nothing.
        /// </summary>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType)
        {
            return true;
        }

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }
    }
}
