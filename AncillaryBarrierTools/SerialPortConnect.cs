/*
 * Exchanges text commands with a device over a serial port at 115200 baud, 8 data bits, no parity
 * and one stop bit, with carriage return as the line ending. OpenSerialPort has to succeed first,
 * because the exchange methods use the port it creates without a null check. Each exchange writes
 * a command and reads reply lines inside a lock on syncObject, so callers on different threads
 * take turns. Settings replies go to the AnswerWrite parent, while SetCommand returns its reply.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using System.Diagnostics;

namespace AncillaryBarrierTools
{
    public interface AnswerWrite
    {
        /// <summary>
        /// Receives the full reply text collected by SetChangedSettings, and is called while the
        /// port lock is still held.
        /// </summary>
        void ReadAnswer(String incom);

        void SerialPortInError();
    }

    public class SerialPortConnect
    {
        private AnswerWrite parent;
        private SerialPort _Serial;

        public Boolean opened;
        public Boolean isContinue;

        private bool isParentCalibrator = false;                           // если true - то объект порта создан на основе калиброввщика, намного упрощается работа с обработчиком ответов и тд

        private Object syncObject = new Object();
        private int readTimeout = 3000;

        public SerialPortConnect(AnswerWrite inParent, Boolean inType)
        {
            parent = inParent;
            isParentCalibrator = inType;
        }

        public string incomAnswer(String incomS)
        {
            return incomS;
        }

        ///<summary>
        /// Произвести попытку подключиться к порту.
        ///</summary>
        /// <param name="name">Имя Порта</param>
        public Boolean OpenSerialPort(String name)
        {
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                _Serial = new SerialPort(name, 115200, Parity.None, 8, StopBits.One);
                _Serial.ErrorReceived += ErrorReceivedHandler;
                _Serial.ReadTimeout = 5000;
                _Serial.WriteTimeout = 5000;
                // Both WriteLine and ReadLine use this terminator. ReadLine throws a
                // TimeoutException if no terminated line arrives within the 5000 ms read timeout.
                _Serial.NewLine = "\r";
                _Serial.Open();

                stopWatch.Stop();

                // Get the elapsed time as a TimeSpan value.
                TimeSpan ts = stopWatch.Elapsed;

                // Format the TimeSpan value.
                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);

                return true;
            }
            catch (Exception e)
            {
                // Any failure to create or open the port, such as a name that does not exist, ends
                // here as false.
                return false;
            }
        }

        public Boolean IsAnalogBarier()
        {
            try
            {
                lock (syncObject)
                {
                    // WriteLine appends NewLine, so the bytes sent are get followed by two
                    // carriage returns.
                    _Serial.WriteLine("get\r");
                    // ReadExisting does not wait, so a device that has not yet answered shows as
                    // empty here. The probe then resends, sleeps readTimeout milliseconds and
                    // checks once more, and any text received at either check counts as true.
                    if (_Serial.ReadExisting() == "")
                    {
                        _Serial.WriteLine("get\r");
                        Thread.Sleep(readTimeout);

                        if (_Serial.ReadExisting() == "")
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public Boolean IsPortOpened()
        {
            try
            {
                lock (syncObject)
                {
                    if (_Serial == null)
                        return false;

                    if (_Serial.IsOpen)
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("IsPortOpened() ERROR: " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Метод вызывается по завершении записи в порт. Остановить выполнение потока,
        /// пока не будет получено сообщение.
        /// </summary>
        public void PauseBackgroundThread(Boolean stopRun)
        {
            // Sets opened to the opposite of stopRun: true clears it and false sets it.
            if (stopRun == true)
            {
                opened = false;
            }
            else if (stopRun == false)
            {
                opened = true;
            }
        }

        /// <summary>
        /// Push error message to UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorReceivedHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("Error");
        }

        private string GetAnswer()
        {
            string inputLine = string.Empty;

            while (true)
            {
                string tmpstr = _Serial.ReadLine();
                // Empty lines are skipped and lines starting with Unknown are dropped. The first
                // line starting with [ is kept and ends the reply. Example: the lines 'Unknown x',
                // 'a=1' and '[ok]' give 'a=1\r[ok]\r'. If no such line arrives, ReadLine's timeout
                // exception leaves this method.
                if (tmpstr.Length != 0)
                {
                    if (!tmpstr.StartsWith("Unknown"))
                    {
                        inputLine = inputLine + tmpstr + "\r";
                    }

                    if (tmpstr.StartsWith("["))
                    {
                        break;
                    }
                }
            }

            return inputLine;
        }

       public void SetChangedSettings(String incom)
        {
            lock (syncObject)
            {
                // Write adds no terminator, so incom must carry its own. The reply is collected up
                // to and including the first line starting with Done, and Unknown lines are not
                // filtered out.
                _Serial.Write(incom);

                string inputLine = string.Empty;

                while (true)
                {
                    string tmpstr = _Serial.ReadLine();
                    if (tmpstr.Length != 0)
                    {
                        inputLine = inputLine + tmpstr + "\r";
                        if (tmpstr.StartsWith("Done"))
                        {
                            break;
                        }
                    }
                }

                Console.WriteLine("GetAllSettings() indata = \"" + inputLine + "\"");

                parent.ReadAnswer(inputLine);
            }
        }

        public string SetCommand(string incom)
        {
            lock (syncObject)
            {
                _Serial.Write(incom);
                return GetAnswer();
            }
        }

        public void ClosePort()
        {
            try
            {
                // Cleared before the lock is taken, so it changes even while another exchange
                // still holds the port. Any exception, including one from a port that was never
                // opened, is discarded.
                opened = false;

                lock (syncObject)
                {
                    _Serial.Dispose();
                    _Serial.Close();
                    
                    Console.WriteLine("ClosePort Ok");
                }
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
