/*
 * Drives a configuration window for a two-channel measuring barrier, either over a serial port or
 * offline for preparing and saving settings only. Connecting opens the chosen port and checks the
 * device, then reads its settings once on a background task. That task then starts a second task
 * that polls readings until the port closes or the background thread is paused. Each reply is
 * parsed into a pair of strings, one per channel, and the results go into the StaticData object
 * bound as the window's DataContext. The sensor table ConfigurationBarrierSensors links display
 * names to device tokens, polling commands, wiring labels and temperature bounds, and every read,
 * edit, check and write goes through it. Writing pauses polling, sends six groups of set commands
 * and repeats the full read, which restarts polling; XML files hold the same edited values for
 * later loading.
 */
using AncillaryBarrierTools;
using Microsoft.Win32;
using StaticSensors;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;

namespace BarrierConfigurator
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, AnswerWrite
    {
        #region Строки для вывода

        /// <summary>
        /// Placeholder shown in readouts that the current sensor type does not produce.
        /// NotAvailableForTheSensorTypeUsed also takes its first word, through Split(' ').First(),
        /// as the current wire and mode text when a channel has no recognised sensor type.
        /// </summary>
        private string notAvailableForTheSensorTypeUsed = "Недоступно для используемого типа датчика";
        private readonly string init = "init";
        private readonly string update = "update";
        private readonly string info = "Конфигуратор MIB-252 Версия 1.0.7.8";
        private readonly string versionForLabel = "v 1.0.7.8";
        #endregion
        #region Временные переменные
        /// <summary>
        /// TypeSensor string of each channel's sensor (thermistor, thermocouple, custom rtd, custom
        /// eds or no sensor), set from the get sens reply and by NotAvailableForTheSensorTypeUsed.
        /// When no table entry matches the name being looked up, the old value stays, so the window
        /// keeps the layout of the last known sensor type.
        /// </summary>
        private string currSensorForAvailabel_Ch1;
        private string currSensorForAvailabel_Ch2;

        /// <summary>
        /// Device wire token (2wire, 3wire or 4wire) last sent for each channel by the circuit step
        /// of SendCommandToBarrierForSetValue, found by reverse lookup of the selected wire label.
        /// </summary>
        private string circuit_command_ch1;
        private string circuit_command_ch2;


        /// <summary>
        /// Lower and upper temperature bounds of the sensor last selected on each channel, copied
        /// from its table entry by SelectionSensorChangeChanel_1/2 and compared in
        /// CheckTemperature. Both start at 0, so before any selection only limits of exactly 0 pass
        /// the check.
        /// </summary>
        private float min_temp_ch1;
        private float min_temp_ch2;

        private float max_temp_ch1;
        private float max_temp_ch2;

        /// <summary>
        /// Set while the offline radio button is checked. CheckTemperature keeps the write button
        /// off in that state, however valid the limits are.
        /// </summary>
        private bool offlineMode;

        (string, string) resultForGetValue;

        /// <summary>
        /// Polling commands for each channel, taken from the UpdateCmd list of the entry whose name
        /// equals CurrentSensorCh1/2. If no entry matches, the list from the previous round stays
        /// in use. An empty list, as for the switched-off entry, makes that channel's part of a
        /// round send nothing.
        /// </summary>
        private List<string> listCommandCh1 = new List<string>();
        private List<string> listCommandCh2 = new List<string>();

        private bool doNotUseColdJunctioTemperature_Ch1;
        private bool doNotUseColdJunctioTemperature_Ch2;

        #endregion

        #region Переменные для данных
        bool isHaveUnsavedData;
        private CancellationTokenSource cancelTaskThread = new CancellationTokenSource();
        /// <summary>
        /// Serial link to the barrier, created with this window passed in. Its opened flag and
        /// IsPortOpened together gate the polling loop in UpdateMeasuresBarrier.
        /// </summary>
        SerialPortConnect barierPort;
        /// <summary>
        /// Tasks for the one-off startup read and for the polling loop. DoWrite waits on both so
        /// that its set commands do not mix with their requests on the port. Each is null until
        /// first started, so the waits in DoWrite use the null-conditional form.
        /// </summary>
        Task getParam;
        Task updateData;
        /// <summary>
        /// Count of InvalidOperationException failures in SendCommandToBarrierForGetValue, reset
        /// only when the connect button is pressed. The second such failure since the last reset,
        /// and every one after it, closes the session.
        /// </summary>
        int countError;
        /// <summary>
        /// Bound view model: every readout, editor value, enable flag, caption and progress value
        /// goes through it. This is how both the background tasks and the handlers change what the
        /// window shows.
        /// </summary>
        public StaticData data;
        #endregion 

        /// <summary>
        /// The order of steps matters here. The port object and data exist before
        /// InitializeComponent, and DataContext is set before any value is written. GetSerialPort
        /// and InitUiMainWindow need the named controls that InitializeComponent creates. The
        /// window then starts cleared, locked in the disconnected layout, with online mode chosen
        /// and the Disconnect status shown.
        /// </summary>
        public MainWindow()
        {
            barierPort = new SerialPortConnect(this, false);
            data = new StaticData();
            InitializeComponent();
            DataContext = data;

            GetSerialPort();
            InitUiMainWindow();

            ClearAllValue();

            MainWindowIsEnableFalse();

            radioOnline.IsChecked = true;

            headerInfo.Header = info;
            
            versionLabel.Text = versionForLabel;

            ConnectStatusChange("Disconnect");

        }

        #region Загружаем конфигурацию датчиков из StaticSensors//
        /// <summary>
        /// Sensor table keyed by display name, and the only place sensor facts are kept. Command is
        /// the token the device uses in get sens replies and sensor: writes; for example, PT100_385
        /// is written as pt100_385. UpdateCmd lists what polling asks for: t and r for resistance
        /// sensors, t, eds and cjt for thermocouples, one value for each custom type, and nothing
        /// for the switched-off entry. WireSettings maps device wire tokens to labels; as a
        /// SortedList it yields labels in key order, 2wire first. MinTemperature and MaxTemperature
        /// bound the limit editors.
        /// </summary>
        Dictionary<string, StaticSensorsData.ConfSettings> ConfigurationBarrierSensors = new Dictionary<string, StaticSensorsData.ConfSettings>
        {
            {
                "PT50_385", new StaticSensorsData.ConfSettings
                {
                    Name = "PT50_385",
                    TypeSensor = "thermistor",
                    Command = "pt50_385",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
           {
                "PT100_385", new StaticSensorsData.ConfSettings
                {
                    Name = "PT100_385",
                    TypeSensor = "thermistor",
                    Command = "pt100_385",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "PT1000_385", new StaticSensorsData.ConfSettings
                {
                    Name = "PT1000_385",
                    TypeSensor = "thermistor",
                    Command = "pt1000_385",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                       {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Cu100_427", new StaticSensorsData.ConfSettings
                {
                    Name = "Cu100_427",
                    TypeSensor = "thermistor",
                    Command = "cu100_427",
                    MinTemperature = -200,
                    MaxTemperature = 260,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Cu100_428", new StaticSensorsData.ConfSettings
                {
                    Name = "Cu100_428",
                    TypeSensor = "thermistor",
                    Command = "cu100_428",
                    MinTemperature = -180,
                    MaxTemperature = 200,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "П50_391", new StaticSensorsData.ConfSettings
                {
                    Name = "П50_391",
                    TypeSensor = "thermistor",
                    Command = "p50_391",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "П100_391", new StaticSensorsData.ConfSettings
                {
                    Name = "П100_391",
                    TypeSensor = "thermistor",
                    Command = "p100_391",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "П1000_391", new StaticSensorsData.ConfSettings
                {
                    Name = "П1000_391",
                    TypeSensor = "thermistor",
                    Command = "p1000_391",
                    MinTemperature = -200,
                    MaxTemperature = 850,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Cu100_426", new StaticSensorsData.ConfSettings
                {
                    Name = "Cu100_426",
                    TypeSensor = "thermistor",
                    Command = "cu100_426",
                    MinTemperature = -50,
                    MaxTemperature = 200,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Cu50_426", new StaticSensorsData.ConfSettings
                {
                    Name = "Cu50_426",
                    TypeSensor = "thermistor",
                    Command = "cu50_426",
                    MinTemperature = -50,
                    MaxTemperature = 200,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Cu50_428", new StaticSensorsData.ConfSettings
                {
                    Name = "Cu50_428",
                    TypeSensor = "thermistor",
                    Command = "cu50_428",
                    MinTemperature = -180,
                    MaxTemperature = 200,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get r\r"
                    }
                }
            },
            {
                "Термопара типа R", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа R",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleR",
                    MinTemperature = 0,
                    MaxTemperature = 1700,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа S", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа S",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleS",
                    MinTemperature = 0,
                    MaxTemperature = 1700,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа B", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа B",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleB",
                    MinTemperature = 600,
                    MaxTemperature = 1800,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа J", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа J",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleJ",
                    MinTemperature = -200,
                    MaxTemperature = 1200,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа T", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа T",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleT",
                    MinTemperature = -200,
                    MaxTemperature = 400,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа E", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа E",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleE",
                    MinTemperature = -200,
                    MaxTemperature = 1000,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа K", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа K",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleK",
                    MinTemperature = -200,
                    MaxTemperature = 1300,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа N", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа N",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleN",
                    MinTemperature = -200,
                    MaxTemperature = 1300,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                     UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Термопара типа L", new StaticSensorsData.ConfSettings
                {
                    Name = "Термопара типа L",
                    TypeSensor = "thermocouple",
                    Command = "tcoupleL",
                    MinTemperature = -200,
                    MaxTemperature = 900,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get t\r",
                        "get eds\r",
                        "get cjt\r"
                    }
                }
            },
            {
                "Произвольный RTD", new StaticSensorsData.ConfSettings
                {
                    Name = "Произвольный RTD",
                    TypeSensor = "custom rtd",
                    Command = "customRtd",
                    MinTemperature = 0,
                    MaxTemperature = 4000,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" },
                        {"3wire","3-проводная" },
                        {"4wire","4-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get r\r"
                    }
                }
            },
             {
                "Произвольный ЭДС", new StaticSensorsData.ConfSettings
                {
                    Name = "Произвольный ЭДС",
                    TypeSensor = "custom eds",
                    Command = "customMV",
                    MinTemperature = -10,
                    MaxTemperature = 100,
                    ModeSettings = new List<string>
                    {
                       "4-20",
                       "0-20"
                    },
                    WireSettings = new SortedList<string, string>
                    {
                        {"2wire","2-проводная" }
                    },
                    UpdateCmd = new List<string>
                    {
                        "get eds\r"
                    }
                }
            },
            {
                "Выключен", new StaticSensorsData.ConfSettings
                {
                    Name = "Выключен",
                    TypeSensor = "no sensor",
                    Command = "NoSensor",
                    MinTemperature = 0,
                    MaxTemperature = 0,
                    ModeSettings = new List<string>
                    {
                    },
                    WireSettings = new SortedList<string, string>
                    {
                    },
                    UpdateCmd = new List<string>
                    {
                    }
                }
            }
        };
        #endregion

        /// <summary>
        /// Метод для считывания com пора в ComboBox 
        /// </summary>
        private void GetSerialPort()
        {
            // Lists serial ports through the WMI class Win32_SerialPort, each shown as DeviceID -
            // Name. Items are cleared first, so each call rebuilds the list from scratch. The
            // counter i tracks the index of the item just added. Every port whose Name matches the
            // pattern overwrites SelectedIndex, so the last matching port ends up preselected;
            // with no match, nothing is preselected.
            string scope = @"SELECT * FROM Win32_SerialPort";
            int i = 0;
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope);
            comPorts.Items.Clear();
            foreach (ManagementObject obj in objectSearcher.Get())
            {
                comPorts.Items.Add($"{obj["DeviceID"]?.ToString()} - {obj["Name"]?.ToString()}");
                string patternName = @"STMicroelectronics";
                if (Regex.Match(obj["Name"].ToString(), patternName).Success)
                {
                    comPorts.SelectedIndex = i;
                }
                i++;
            }
        }
        /// <summary>
        /// Метод определяет изменение в ComboBox com пора
        /// </summary>
        private void ComPortsChangeState(object sender, SelectionChangedEventArgs e)
        {
            // A change of selection only re-enables the connect button. The port name itself is
            // read from the selected item when the button is pressed.
            data.UiConnectBtn = true;
        }
        /// <summary>
        /// Метод определяет событие когда нажимается ComboBox com пора
        /// </summary>
        private void OnPortsDropDown(object sender, EventArgs e)
        {
            // Re-enumerates ports on each call, so a device added since the last call appears. The
            // preselection rule of GetSerialPort runs again, which can move the selection.
            GetSerialPort();
        }
        public void ReadAnswer(string str)
        {

        }
        /// <summary>
        /// Метод для закрытия serial port и выключения потоков
        /// </summary>
        private void DisconnectSession()
        {
            // Called from SendCommandToBarrierForGetValue when the port fails, so it runs on
            // whichever background task made the request. It closes the port, locks the editors
            // and sets the Disconnect status, which also puts the connect caption back on the
            // button. It then empties all values.
            barierPort.ClosePort();
            MainWindowIsEnableFalse();
            ConnectStatusChange("Disconnect");
            ClearAllValue();
        }
        /// <summary>
        /// Метод для подключения и отключения Serial Port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonConnect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The failure counter restarts with every press, so two fresh
                // InvalidOperationException failures are needed before a forced disconnect.
                countError = 0;
                string nameSerialPort = "";
                // Takes the port name from the text in parentheses at the end of the item built by
                // GetSerialPort. Group 1 is greedy and may itself contain parentheses, so for COM5
                // - USB Serial Device (COM5) a single match gives COM5 in group 2. Without
                // parentheses, nameSerialPort stays empty. With nothing selected, the cast yields
                // null and Regex.Matches throws, which the outer catch reports.
                string pattern = @"([^\[\]]+)\(([^\[\]]+)\)";
                foreach (Match match in Regex.Matches((string)comPorts.SelectedItem, pattern))
                {
                    nameSerialPort = match.Groups[2].Value;
                }

                // The button's caption, set by ConnectStatusChange, decides the action. The
                // connect caption, shown after Disconnect or Offline, means open; the other
                // caption means close.
                if (data.NameConnectBtn == "Соединить")
                {
                    if (barierPort.OpenSerialPort(nameSerialPort))
                    {
                        // The button is off while IsAnalogBarier talks to the device and comes
                        // back on in every outcome of the check.
                        data.UiConnectBtn = false;
                        if (barierPort.IsAnalogBarier())
                        {
                            data.UiConnectBtn = true;

                            Console.WriteLine("\n Connection Ok! \n");
                            open_config_file.IsEnabled = true;
                            save_file.IsEnabled = true;
                            MainWindowIsEnableTrue();
                            ConnectStatusChange("Connect");
                            comPorts.IsEnabled = false;
                            // Fixed identification text assigned here; it is not taken from any
                            // reply.
                            data.MetrInfo = "MIB-252 Ex / MIB-252 Ex firmware / FV: 0.0.1.0 / 3B7734EC";
                            // The startup read runs on its own task so the window stays
                            // responsive. That task starts polling itself when it finishes, and
                            // its Task object is kept for DoWrite to wait on.
                            getParam = new Task(() => GetParametrsBarrier());
                            getParam.Start();
                        }
                        else
                        {
                            // The port opened, but the device did not identify as a barrier. The
                            // port is closed again and the window reset, so another port can be
                            // chosen and tried.
                            data.UiConnectBtn = true;
                            open_config_file.IsEnabled = false;
                            barierPort.ClosePort();
                            ClearAllValue();
                            MainWindowIsEnableFalse();
                            Console.WriteLine("\n The selected port is not a barrier. \n");
                            MessageBox.Show("Выбранный порт не является барьером.");
                        }
                    }
                    else
                    {
                        // OpenSerialPort returned false. The same reset is done as for a
                        // non-barrier device, with a different message.
                        data.UiConnectBtn = true;
                        open_config_file.IsEnabled = false;
                        barierPort.ClosePort();
                        ClearAllValue();
                        MainWindowIsEnableFalse();
                        Console.WriteLine("\n The selected port is busy or disabled. \n");
                        MessageBox.Show("Выбранный порт занят или отключен.");
                    }
                }
                else
                {
                    // Pausing comes before closing, so the polling loop stops at its next check.
                    // An exception from ClosePort is shown, but the reset below still runs.
                    barierPort.PauseBackgroundThread(true);
                    try
                    {
                        barierPort.ClosePort();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());

                    }
                    ClearAllValue();
                    ConnectStatusChange("Disconnect");
                    save_file.IsEnabled = false;
                    open_config_file.IsEnabled = false;
                    btnConnect.IsEnabled = true;
                    comPorts.IsEnabled = true;
                    data.UiConnectBtn = true;
                    MainWindowIsEnableFalse();
                    Console.WriteLine("\n Disconnection Ok! \n");
                }


            }            
            catch (Exception ex)
            {
                // Any exception from the steps above lands here, including a null port selection.
                // The button is re-enabled so the user can try again.
                MessageBox.Show("Не удалось подключиться к Serial Port");
                Console.WriteLine($"ButtonConnect_Click: \n{ex.ToString()}");
                data.UiConnectBtn = true;
            }

        }
        /// <summary>
        /// Метод для инициализации основного окна
        /// </summary>
        public void InitUiMainWindow()
        {
            // Both sensor combo boxes get the table's keys in the dictionary's enumeration order,
            // so index 0 is the same entry in each. RadioButton_Checked relies on this when it
            // selects index 0 on both.
            foreach (var item in ConfigurationBarrierSensors.Keys)
            {
                SensorTypeNameChanel_1.Items.Add(item);
                SensorTypeNameChanel_2.Items.Add(item);
            }
        }
        /// <summary>
        /// Метод для опроса барьера
        /// </summary>
        public void UpdateMeasuresBarrier()
        {
            try
            {
                // Polling runs back to back with no delay, for as long as the port stays open and
                // the background thread is not paused. Closing the port or
                // PauseBackgroundThread(true), as a write does, ends the loop.
                while (barierPort.IsPortOpened() && barierPort.opened)
                {
                    // The command lists are looked up again every round, from CurrentSensorCh1/2.
                    // These are the sensors the device reported, not the unsaved choice in the
                    // editors.
                    foreach (var confSettings in ConfigurationBarrierSensors.Values)
                    {
                        if (data.CurrentSensorCh1 == confSettings.Name)
                        {
                            listCommandCh1 = confSettings.UpdateCmd;
                        }
                        if (data.CurrentSensorCh2 == confSettings.Name)
                        {
                            listCommandCh2 = confSettings.UpdateCmd;
                        }
                    }

                    // Each reply carries both channels, but channel 1 keeps only Item1 and channel
                    // 2 only Item2, so a command used by both sensors is sent twice per round.
                    // With PT100_385 on channel 1 and a type K thermocouple on channel 2, a round
                    // is five requests: get t and get r for channel 1, then get t, get eds and get
                    // cjt for channel 2.
                    foreach (var command in listCommandCh1)
                    {
                        var res = SendCommandToBarrierForGetValue(command);
                        UpdateParametrsInMainWindow("0", res.Item1, command);
                    }
                    foreach (var command in listCommandCh2)
                    {
                        var res = SendCommandToBarrierForGetValue(command);
                        UpdateParametrsInMainWindow("1", res.Item2, command);

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends polling. It only starts again through GetParametrsBarrier,
                // which runs on connect and after every write.
                Console.WriteLine($"UpdateMeasuresBarrier: \n{ex.ToString()}");
            }
        }
        /// <summary>
        /// Медод для обновления значений в основном окне
        /// </summary>
        /// <param name="chanel"></param>
        /// <param name="value"></param>
        /// <param name="command"></param>
        public void UpdateParametrsInMainWindow(string chanel, string value, string command)
        {
            // Routes one polled value by command and channel. A chanel of "0" selects the Ch1
            // property, and any other string selects the Ch2 one. Commands not listed here, such
            // as get sens, change nothing.
            switch (command)
            {
                case "get t\r":
                    if (chanel == "0")
                    {
                        data.TemperatureOnChanel_1 = value;
                        return;
                    }
                    else
                    {
                        data.TemperatureOnChanel_2 = value;
                        return;
                    }
                case "get eds\r":
                    if (chanel == "0")
                    {
                        data.TermoEDS_Ch1 = value;
                        return;
                    }
                    else
                    {
                        data.TermoEDS_Ch2 = value;
                        return;
                    }
                case "get cjt\r":
                    // Polled cjt values arrive as two parts separated by a space, as built by
                    // SendCommandToBarrierForGetValue. Only the first part is shown; the second is
                    // read only at startup, in SetParametrsInMainWindow. For 24.9 0 the readout
                    // becomes 24.9, and a value without a space is shown whole.
                    string[] temp = value.Split(' ');
                    if (chanel == "0")
                    {
                        data.ColdJunctionOfTheThermocouple_Ch1 = temp[0];
                        return;
                    }
                    else
                    {
                        data.ColdJunctionOfTheThermocouple_Ch2 = temp[0];
                        return;
                    }
                case "get r\r":
                    if (chanel == "0")
                    {
                        data.NominalResistance_Ch1 = value;
                        return;
                    }
                    else
                    {
                        data.NominalResistance_Ch2 = value;
                        return;
                    }
            }
        }
        /// <summary>
        /// Метод для получения основных параметров после перехода в online mode
        /// </summary>
        public void GetParametrsBarrier()
        {
            try
            {
                // The order matters. get sens comes first so that sensor names and types are
                // known. The per-type cleanup in NotAvailableForTheSensorTypeUsed runs only after
                // all readings are in, because it overwrites readouts that do not apply. get range
                // is asked once per channel, and each answer holds that channel's minimum and
                // maximum.
                List<string> commands = new List<string>
                {
                  "get sens\r",
                  "get circ\r",
                  "get t\r",
                  "get eds\r",
                  "get cjt\r",
                  "get r\r",
                  "get out mode\r",
                  "get range: 0\r",
                  "get range: 1\r"
                };

                foreach (var command in commands)
                {
                    // Integer division: 100 / 9 = 11 per command, so the loop adds 99. The extra 1
                    // after the loop brings a bar that started at 0 to 100.
                    data.ValueProgressBar += 100 / commands.Count;
                    var res = SendCommandToBarrierForGetValue(command);                   
                    // Each reply is parsed into a pair and applied before the next command goes
                    // out, so the replies are never interleaved.
                    SetParametrsInMainWindow(command, res);
                }

                NotAvailableForTheSensorTypeUsed(init);
                data.ValueProgressBar += 1;

                // Polling is un-paused and started only after every startup reply has been
                // handled. An exception earlier in the try skips this step, so polling stays off
                // until the next full read.
                barierPort.PauseBackgroundThread(false);
                updateData = new Task(() => UpdateMeasuresBarrier());
                updateData.Start();
            }
            catch (Exception ex)
            {
                // After an exception, the remaining commands, the per-type cleanup and the polling
                // start are all skipped.
                Console.WriteLine($"GetParametrsBarrier =={ex}");
            }

        }
        /// <summary>
        /// Метод для получения значений от барьера
        /// </summary>
        /// <param name="command"></param>
        /// <returns>возвращает опрашиваемый параметр</returns>
        public (string, string) SendCommandToBarrierForGetValue(string command)
        {
            // The result field is reset on every call, so a failed or unmatched reply never
            // returns the previous command's values.
            resultForGetValue = ("", "");
            try
            {
                // SetCommand returns the reply text. For get cjt, the reply is parsed as two
                // bracketed label: value groups, each followed by = and a second value. For every
                // other command, it is parsed as a prefix followed by a bracketed, comma-separated
                // pair.
                string result = barierPort.SetCommand(command);

                if (command == "get cjt\r")
                {
                    // For a reply of [0: 24.9]=0 [1: 25.3]=1, the pair becomes ("24.9 0", "25.3
                    // 1"): group 2 plus group 3, and group 5 plus group 6. Without a match every
                    // group is empty and each item is a single space. Empty third and sixth groups
                    // are therefore the no-match test that selects the plainer pattern below.
                    Regex regex = new Regex(@"\[(.+: (.+))\]=(.+) \[(.+: (.+))\]=(\S+)", RegexOptions.IgnoreCase);
                    Match tempMatch = regex.Match(result);
                    resultForGetValue = (tempMatch.Groups[2].Value + " " + tempMatch.Groups[3].Value, tempMatch.Groups[5].Value + " " + tempMatch.Groups[6].Value);
                    if (tempMatch.Groups[3].Value == "" && tempMatch.Groups[6].Value == "")
                    {

                        // Fallback for a reply without the = parts. [0: 24.9] [1: 25.3] gives
                        // (24.9, 25.3) with no space in either item, and SetParametrsInMainWindow
                        // then shows both as they are.
                        Regex patrn = new Regex(@"\[(.+: (.+))\] \[(.+: (.+))\]", RegexOptions.IgnoreCase);
                        tempMatch = patrn.Match(result);
                        resultForGetValue = (tempMatch.Groups[2].Value, tempMatch.Groups[4].Value);
                    }

                }
                else
                {
                    // For a reply of sens[pt100_385,tcoupleK], the pair is (pt100_385, tcoupleK).
                    // Both groups are greedy, so the last [ opens the list and the last comma
                    // splits it: x[a,b,c] gives (a,b and c). Two empty groups mean the pattern did
                    // not match.
                    Regex regex = new Regex(@"(.+)\[(.+),(.+)\]", RegexOptions.IgnoreCase);
                    Match tempMatch = regex.Match(result);
                    resultForGetValue = (tempMatch.Groups[2].Value, tempMatch.Groups[3].Value);

                    if (tempMatch.Groups[2].Value == "" && tempMatch.Groups[3].Value == "")
                    {

                        // Fallback for replies shaped as [label: a] [label: b]; for example, [0:
                        // 4-20] [1: 0-20] gives (4-20, 0-20). If this pattern fails too, both
                        // items stay empty.
                        Regex patrn = new Regex(@"\[(.+: (.+))\] \[(.+: (.+))\]", RegexOptions.IgnoreCase);
                        tempMatch = patrn.Match(result);
                        resultForGetValue = (tempMatch.Groups[2].Value, tempMatch.Groups[4].Value);
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // A first InvalidOperationException is only counted, and the call returns an empty
                // pair. From the second one on, the session is closed. Only the connect button
                // resets the count, so failures add up across calls and across both tasks.
                countError++;
                if (countError >= 2)
                {
                    DisconnectSession();
                    Console.WriteLine($"SendCommandToBarrierForGetValue == \n{ex}");
                }
            }
            catch (IOException ex)
            {
                // An IOException closes the session at once. Exceptions of other types are not
                // caught here and reach the caller's catch, which ends the startup read or the
                // polling loop.
                DisconnectSession();
                Console.WriteLine($"SendCommandToBarrierForGetValue == \n{ex}");
            }

            // When the call throws before the tuple is assigned, the caller gets two empty values,
            // the same as for a reply that matches no pattern.
            return resultForGetValue;
        }
        /// <summary>
        /// Метод для отображения значений в основном окне
        /// </summary>
        /// <param name="command"></param>
        ///<param name="result"></param>
        public void SetParametrsInMainWindow(string command, (string, string) result)
        {
            // Applies one startup reply. For sensor, wire and mode, both the device-side Current
            // property and the matching New editor property are set, so the editors start out
            // equal to what the device holds. These three are copied only when the table
            // recognises the token; an unknown token leaves both properties as they were.
            switch (command)
            {
                case "get sens\r":
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        // Reply tokens are compared with each entry's Command. For
                        // sens[pt100_385,tcoupleK], channel 1 becomes PT100_385 and channel 2
                        // becomes Термопара типа K, and the type strings that
                        // NotAvailableForTheSensorTypeUsed reads are set at the same time.
                        if (conf.Command == result.Item1)
                        {
                            data.CurrentSensorCh1 = conf.Name;
                            data.NewTypeSensor_Ch1 = conf.Name;
                            currSensorForAvailabel_Ch1 = conf.TypeSensor;
                        }
                        if (conf.Command == result.Item2)
                        {
                            data.CurrentSensorCh2 = conf.Name;
                            data.NewTypeSensor_Ch2 = conf.Name;
                            currSensorForAvailabel_Ch2 = conf.TypeSensor;
                        }
                    }
                    break;
                case "get circ\r":

                    // Every entry's WireSettings is searched. Entries that hold a given token all
                    // map it to the same label, so later matches only repeat the assignment; for
                    // 3wire the label is 3-проводная.
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.WireSettings.ContainsKey(result.Item1))
                        {
                            data.CurrentWire_Ch1 = conf.WireSettings[result.Item1];
                            data.NewWire_Ch1 = conf.WireSettings[result.Item1];
                        }
                        if (conf.WireSettings.ContainsKey(result.Item2))
                        {
                            data.CurrentWire_Ch2 = conf.WireSettings[result.Item2];
                            data.NewWire_Ch2 = conf.WireSettings[result.Item2];
                        }
                    }

                    break;
                case "get t\r":
                    // Startup readings take both channels from a single reply, whereas polling
                    // sends each command once per channel.
                    data.TemperatureOnChanel_1 = result.Item1;
                    data.TemperatureOnChanel_2 = result.Item2;
                    break;
                case "get eds\r":
                    data.TermoEDS_Ch1 = result.Item1;
                    data.TermoEDS_Ch2 = result.Item2;
                    break;
                case "get cjt\r":
                    // Splits each item at its last space into a shown value and a second part. A
                    // second part of 0 clears that channel's cold-junction checkbox, and any other
                    // text ticks it: ("24.9 0", "25.3 1") shows 24.9 and 25.3 and ticks only
                    // channel 2. If neither item has a space, as in the fallback reply form, both
                    // are shown raw and the checkboxes stay unchanged. If only one item has a
                    // space, the other channel's readout becomes empty and its box is ticked,
                    // because an empty part is not 0.
                    Regex regexCjt = new Regex(@"(.+) (.+)", RegexOptions.IgnoreCase);
                    Match match1 = regexCjt.Match(result.Item1);
                    Match match2 = regexCjt.Match(result.Item2);

                    if (match2.Groups[2].Value == "" && match1.Groups[2].Value == "")
                    {
                        data.ColdJunctionOfTheThermocouple_Ch1 = result.Item1;
                        data.ColdJunctionOfTheThermocouple_Ch2 = result.Item2;
                        break;
                    }
                    data.ColdJunctionOfTheThermocouple_Ch1 = match1.Groups[1].Value;
                    data.ColdJunctionOfTheThermocouple_Ch2 = match2.Groups[1].Value;

                    if (match1.Groups[2].Value == "0")
                    {
                        data.CheckBoxDoNotuseColdJunctioTemperature_Ch1 = false;
                    }
                    else
                    {
                        data.CheckBoxDoNotuseColdJunctioTemperature_Ch1 = true;
                    }

                    if (match2.Groups[2].Value == "0")
                    {
                        data.CheckBoxDoNotuseColdJunctioTemperature_Ch2 = false;
                    }
                    else
                    {
                        data.CheckBoxDoNotuseColdJunctioTemperature_Ch2 = true;
                    }

                    break;
                case "get r\r":
                    data.NominalResistance_Ch1 = result.Item1;
                    data.NominalResistance_Ch2 = result.Item2;
                    break;
                case "get out mode\r":
                    // A mode token is accepted if any entry lists it (4-20 or 0-20). The
                    // switched-off entry lists no modes, so it contributes no match.
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.ModeSettings.Contains(result.Item1))
                        {
                            data.CurrentMode_Ch1 = result.Item1;
                            data.NewMode_Ch1 = result.Item1;
                        }
                        if (conf.ModeSettings.Contains(result.Item2))
                        {
                            data.CurrentMode_Ch2 = result.Item2;
                            data.NewMode_Ch2 = result.Item2;
                        }
                    }
                    break;
                // A range reply describes one channel, so Item1 and Item2 here are that channel's
                // minimum and maximum, unlike the other replies where they belong to different
                // channels.
                case "get range: 0\r":
                    data.CurrentMinTemperature_Ch1 = result.Item1;
                    data.CurrentMaxTemperature_Ch1 = result.Item2;
                    break;
                case "get range: 1\r":
                    data.CurrentMinTemperature_Ch2 = result.Item1;
                    data.CurrentMaxTemperature_Ch2 = result.Item2;
                    break;
            }
        }
        public void SerialPortInError()
        {
        }
        /// <summary>
        /// Метод для ограничения ввода с клавиатуре в крайние TextBox по температуре
        /// </summary>
        private void IsDigitPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The cast assumes the event comes from a TextBox. Digits and dots are never blocked
            // here, so text such as 1.2.3 can be typed; CheckTemperature's conversion then fails
            // and switches the write button off. For 50 with the caret at 0, typing - gives -50.
            TextBox tb = (TextBox)sender;
            // Any character other than a digit or '.' is blocked unless it is a '-' at position 0
            // and the box has no '-' yet. This lets a single leading minus through.
            if (Regex.Match(e.Text, @"[^0-9.]+").Success)
            {
                if (tb.SelectionStart != 0 || tb.Text.Contains("-") || e.Text != "-")
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Метод сохранения данных в локальном компьютере
        /// </summary>
        private void MenuItemSave_Click(object sender, RoutedEventArgs e)
        {
            #region Создаем перечень xml элементов
            // Saves the edited New values, not the device readings, under a root element МК252
            // with Ch1 and Ch2 children. Each child holds sensor, wire, mode, minT, maxT and
            // ColdJunctioTemperature in that order, and TestXmlFile accepts exactly these names.
            // The checkbox values are written as true or false, which bool.Parse reads back on
            // load.
            XDocument xDoc = new XDocument();
            XElement chanelOne = new XElement("Ch1");
            XElement sensor = new XElement("sensor", data.NewTypeSensor_Ch1);
            XElement wire = new XElement("wire", data.NewWire_Ch1);
            XElement mode = new XElement("mode", data.NewMode_Ch1);
            XElement minT = new XElement("minT", data.NewMinTemperature_Ch1);
            XElement maxT = new XElement("maxT", data.NewMaxTemperature_Ch1);
            XElement coldJunctioTemperature = new XElement("ColdJunctioTemperature", data.CheckBoxDoNotuseColdJunctioTemperature_Ch1);

            chanelOne.Add(sensor);
            chanelOne.Add(wire);
            chanelOne.Add(mode);
            chanelOne.Add(minT);
            chanelOne.Add(maxT);
            chanelOne.Add(coldJunctioTemperature);

            XElement chanelTwo = new XElement("Ch2");
            XElement sensor2 = new XElement("sensor", data.NewTypeSensor_Ch2);
            XElement wire2 = new XElement("wire", data.NewWire_Ch2);
            XElement mode2 = new XElement("mode", data.NewMode_Ch2);
            XElement minT2 = new XElement("minT", data.NewMinTemperature_Ch2);
            XElement maxT2 = new XElement("maxT", data.NewMaxTemperature_Ch2);
            XElement coldJunctioTemperature2 = new XElement("ColdJunctioTemperature", data.CheckBoxDoNotuseColdJunctioTemperature_Ch2);
            chanelTwo.Add(sensor2);
            chanelTwo.Add(wire2);
            chanelTwo.Add(mode2);
            chanelTwo.Add(minT2);
            chanelTwo.Add(maxT2);
            chanelTwo.Add(coldJunctioTemperature2);

            XElement barier252 = new XElement("МК252");
            barier252.Add(chanelOne);
            barier252.Add(chanelTwo);

            xDoc.Add(barier252);

            #endregion

            // The default file name is the channel 1 sensor, --, the channel 2 sensor, --, and the
            // date in dd-MMMM-yyyy form, with the month spelled out in the current culture.
            string timeNow = DateTime.Now.ToString("dd-MMMM-yyyy");

            SaveFileDialog saveDialog = new SaveFileDialog()// Сохраняем
            {
                FileName = $"{data.NewTypeSensor_Ch1}--{data.NewTypeSensor_Ch2}--{timeNow}",
                DefaultExt = ".xml",
                Filter = "Text documents (.xml)|*.xml"// Filter files by extension
            };

            if (saveDialog.ShowDialog() == true)// открываем окно сохранения
            {
                using (var swN = new StreamWriter(saveDialog.FileName, false))
                {
                    // Writes the root element's XML text only, so the file has no XML declaration;
                    // XmlDocument.Load in Open_config_file_Click reads it without one. A cancelled
                    // dialog writes nothing.
                    swN.WriteLine(barier252);
                }
            }
        }
        /// <summary>
        /// Метод для переключения между online/offline режимом
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Offline mode lets the sensor editors be used without a device, to prepare or
                // edit files. Both offline branches do the same work, except that an open port is
                // first locked and closed. IsChecked is a nullable bool, so a null state matches
                // neither branch and nothing changes.
                if (radioOffline.IsChecked == true)
                {
                    if (!(barierPort.IsPortOpened()))
                    {
                        ClearAllValue();
                        data.ConnectStatusText = "Оффлайн";
                        ConnectStatusChange("Offline");
                        offlineMode = true;
                        MainWindowOfflineMode();
                        save_file.IsEnabled = true;
                        open_config_file.IsEnabled = false;
                        // Index 0 is the first key added by InitUiMainWindow, so both channels
                        // start on the same table entry.
                        SensorTypeNameChanel_1.SelectedIndex = 0;
                        SensorTypeNameChanel_2.SelectedIndex = 0;
                    }
                    else
                    {
                        ClearAllValue();
                        data.ConnectStatusText = "Оффлайн";
                        ConnectStatusChange("Offline");


                        MainWindowIsEnableFalse();

                        barierPort.ClosePort();
                        offlineMode = true;
                        MainWindowOfflineMode();
                        save_file.IsEnabled = true;
                        open_config_file.IsEnabled = false;

                        SensorTypeNameChanel_1.SelectedIndex = 0;
                        SensorTypeNameChanel_2.SelectedIndex = 0;
                    }
                }
                else if (radioOffline.IsChecked == false)
                {
                    // Going offline always closed the port, so online starts disconnected.
                    data.ConnectStatusText = "Отключен";
                    ConnectStatusChange("Disconnect");
                    offlineMode = false;
                    ClearAllValue();
                    MainWindowIsEnableFalse();
                    save_file.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"RadioButton_Checked {ex}");
            }
        }
        /// <summary>
        /// Метод для проверки введённых значений
        /// </summary>
        private void CheckTemperature()
        {
            try
            {
                // Enables writing only when all of the following hold: all four limit boxes have
                // text, and each value parses as an en-US number with a dot as decimal separator.
                // Each value must also lie within its channel's sensor bounds, the maximum must
                // not be below the minimum on either channel, and the window must be online. For
                // example, with PT100_385 on channel 1 (-200 to 850), a minimum of -50 and a
                // maximum of 300 pass, while a minimum of 900 fails. The boxes are only tested for
                // emptiness; the numbers compared come from data.NewMinTemperature_Ch1 and its
                // counterparts.
                if (!(string.IsNullOrEmpty(minTemperatureSettingsBox_Ch1.Text)) &&
                    !(string.IsNullOrEmpty(minTemperatureSettingsBox_Ch2.Text)) &&
                    !(string.IsNullOrEmpty(maxTemperatureSettingsBox_Ch1.Text)) &&
                    !(string.IsNullOrEmpty(maxTemperatureSettingsBox_Ch2.Text)) &&
                    !(Convert.ToDouble(data.NewMinTemperature_Ch1, new CultureInfo("en-US")) < min_temp_ch1) &&
                    !(Convert.ToDouble(data.NewMinTemperature_Ch1, new CultureInfo("en-US")) > max_temp_ch1) &&

                    !(Convert.ToDouble(data.NewMinTemperature_Ch2, new CultureInfo("en-US")) < min_temp_ch2) &&
                    !(Convert.ToDouble(data.NewMinTemperature_Ch2, new CultureInfo("en-US")) > max_temp_ch2) &&

                    !(Convert.ToDouble(data.NewMaxTemperature_Ch1, new CultureInfo("en-US")) > max_temp_ch1) &&
                    !(Convert.ToDouble(data.NewMaxTemperature_Ch1, new CultureInfo("en-US")) < min_temp_ch1) &&

                    !(Convert.ToDouble(data.NewMaxTemperature_Ch2, new CultureInfo("en-US")) > max_temp_ch2) &&
                    !(Convert.ToDouble(data.NewMaxTemperature_Ch2, new CultureInfo("en-US")) < min_temp_ch2) &&

                    (Convert.ToDouble(data.NewMaxTemperature_Ch2, new CultureInfo("en-US")) >= Convert.ToDouble(data.NewMinTemperature_Ch2, new CultureInfo("en-US"))) &&
                    (Convert.ToDouble(data.NewMaxTemperature_Ch1, new CultureInfo("en-US")) >= Convert.ToDouble(data.NewMinTemperature_Ch1, new CultureInfo("en-US"))) && !offlineMode)

                {
                    data.UiWriteBtn = true;
                }
                else
                {
                    data.UiWriteBtn = false;
                }
            }
            catch (Exception)
            {
                data.UiWriteBtn = false;
            }
        }
        /// <summary>
        /// Метод зввывает проверку температуры если они поменялись
        /// </summary>
        private void TemperatureSettings_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs the full check for both channels, not just for the box whose text changed.
            CheckTemperature();
        }
        /// <summary>
        /// Метод изменении типа датчика в первом Chanel_1
        /// </summary>
        private void SelectionSensorChangeChanel_1(object sender, SelectionChangedEventArgs e)
        {
            // Looks up the newly selected sensor by display name and rebuilds channel 1's mode
            // list, wire list, bound labels and bounds from its entry. The limit boxes are reset
            // to the full range; picking Cu100_428, for example, writes -180 and 200, so the new
            // sensor starts with limits inside its own bounds. When nothing matches, as with the
            // empty name left by ClearAllValue, the lists and bounds of the previous sensor stay.
            foreach (var conf in ConfigurationBarrierSensors.Values)
            {
                try
                {
                    if (data.NewTypeSensor_Ch1 == conf.Name)
                    {
                        ModeSensorChanel_1.Items.Clear();
                        WireTipeChanel_1.Items.Clear();

                        foreach (var mode in conf.ModeSettings)
                        {
                            ModeSensorChanel_1.Items.Add(mode);
                        }
                        foreach (var wire in conf.WireSettings.Values)
                        {
                            WireTipeChanel_1.Items.Add(wire);
                        }

                        minTemperatureLabel_Ch1.Text = $"Минимум ({conf.MinTemperature})";
                        maxTemperatureLabel_Ch1.Text = $"Максимум ({conf.MaxTemperature})";
                        min_temp_ch1 = conf.MinTemperature;
                        max_temp_ch1 = conf.MaxTemperature;
                        minTemperatureSettingsBox_Ch1.Text = conf.MinTemperature.ToString();
                        maxTemperatureSettingsBox_Ch1.Text = conf.MaxTemperature.ToString();

                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"SelectionSensorChangeChanel_Ch1 == \n{ex}");
                    MessageBox.Show($"SelectionSensorChangeChanel_Ch1 == \n{ex}");
                }
            }
            // Once the lists are rebuilt, the editors are enabled or locked for the new type. The
            // first mode and the first wire label are then selected; for wiring that is
            // 2-проводная, since WireSettings is sorted by key.
            NotAvailableForTheSensorTypeUsed(update);
            ModeSensorChanel_1.SelectedIndex = 0;
            WireTipeChanel_1.SelectedIndex = 0;
        }
        /// <summary>
        /// Метод изменении типа датчика во втором Chanel_2
        /// </summary>
        private void SelectionSensorChangeChanel_2(object sender, SelectionChangedEventArgs e)
        {
            // Same steps as SelectionSensorChangeChanel_1, applied to channel 2's controls and
            // bounds. The final call to NotAvailableForTheSensorTypeUsed re-evaluates both
            // channels, not only this one.
            foreach (var conf in ConfigurationBarrierSensors.Values)
            {
                try
                {
                    if (data.NewTypeSensor_Ch2 == conf.Name)
                    {
                        ModeSensorChanel_2.Items.Clear();
                        WireTipeChanel_2.Items.Clear();

                        foreach (var mode in conf.ModeSettings)
                        {
                            ModeSensorChanel_2.Items.Add(mode);
                        }
                        foreach (var wire in conf.WireSettings.Values)
                        {
                            WireTipeChanel_2.Items.Add(wire);
                        }

                        minTemperatureLabel_Ch2.Text = $"Минимум ({conf.MinTemperature})";
                        maxTemperatureLabel_Ch2.Text = $"Максимум ({conf.MaxTemperature})";
                        min_temp_ch2 = conf.MinTemperature;
                        max_temp_ch2 = conf.MaxTemperature;
                        minTemperatureSettingsBox_Ch2.Text = conf.MinTemperature.ToString();
                        maxTemperatureSettingsBox_Ch2.Text = conf.MaxTemperature.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"SelectionSensorChangeChanel_Ch2 == \n{ex}");
                    MessageBox.Show($"SelectionSensorChangeChanel_Ch2 == \n{ex}");
                }

            }
            NotAvailableForTheSensorTypeUsed(update);
            ModeSensorChanel_2.SelectedIndex = 0;
            WireTipeChanel_2.SelectedIndex = 0;
        }
        /// <summary>
        /// Метод для записи данных, нажатием кнопки записать
        /// </summary>
        private void WriteSettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // DoWrite waits on the background tasks and sleeps, so it runs on its own task to keep
            // the window responsive, and this handler returns at once.
            Task write = new Task(() => DoWrite());
            write.Start();
        }
        /// <summary>
        /// Метод загрузки xml файла с данными
        /// </summary>
        private void Open_config_file_Click(object sender, RoutedEventArgs e)
        {
            // Loads a saved file into the New editor values only; nothing is sent to the device
            // until the write button is used. A file that cannot be read or parsed as XML shows an
            // error and stops here. A file that fails TestXmlFile shows a format message, but the
            // checks after the if still run.
            OpenFileDialog openfileDialog = new OpenFileDialog() //открываем
            {
                DefaultExt = ".xml",
                Filter = @"(.xml)|*.xml"
            };

            bool? dialogResult = openfileDialog.ShowDialog();
            var filename = openfileDialog.FileName;
            if (dialogResult == true)
            {
                XmlDocument xDoc = new XmlDocument();
                try
                {
                    xDoc.Load(filename);
                }
                catch (Exception)
                {
                    MessageBox.Show("Ошибка при чтении файла");
                    return;
                }
                XmlElement xRoot = xDoc.DocumentElement;
                if (TestXmlFile(xRoot))
                {
                    Console.WriteLine(TestXmlFile(xRoot));
                    // Children are applied in file order. Files from MenuItemSave_Click put sensor
                    // before wire, mode and the limits, so each channel's sensor is set before the
                    // values that go with it. Elements missing from the file leave the current
                    // value, and values are not checked against the sensor table. Text other than
                    // true or false in ColdJunctioTemperature makes bool.Parse throw, and this
                    // method does not catch that.
                    foreach (XmlNode xnode in xRoot)
                    {

                        foreach (XmlNode childnode in xnode.ChildNodes)
                        {
                            #region Установка значений на основном окне при загрузке XML файла

                            if (childnode.Name == "sensor" && xnode.Name == "Ch1")
                            {
                                data.NewTypeSensor_Ch1 = childnode.InnerText;

                            }
                            else if (childnode.Name == "sensor" && xnode.Name == "Ch2")
                            {
                                data.NewTypeSensor_Ch2 = childnode.InnerText;
                            }

                            if (childnode.Name == "wire" && xnode.Name == "Ch1")
                            {
                                Console.WriteLine("childnode.InnerText   " + childnode.InnerText);
                                data.NewWire_Ch1 = childnode.InnerText;
                                Console.WriteLine("data.NewWire_Ch1   " + data.NewWire_Ch1);

                            }
                            else if (childnode.Name == "wire" && xnode.Name == "Ch2")
                            {
                                data.NewWire_Ch2 = childnode.InnerText;

                            }

                            if (childnode.Name == "mode" && xnode.Name == "Ch1")
                            {
                                data.NewMode_Ch1 = childnode.InnerText;
                            }
                            else if (childnode.Name == "mode" && xnode.Name == "Ch2")
                            {
                                data.NewMode_Ch2 = childnode.InnerText;
                            }

                            if (childnode.Name == "minT" && xnode.Name == "Ch1")
                            {
                                data.NewMinTemperature_Ch1 = childnode.InnerText;
                            }
                            else if (childnode.Name == "minT" && xnode.Name == "Ch2")
                            {
                                data.NewMinTemperature_Ch2 = childnode.InnerText;
                            }

                            if (childnode.Name == "maxT" && xnode.Name == "Ch1")
                            {
                                data.NewMaxTemperature_Ch1 = childnode.InnerText;
                            }
                            else if (childnode.Name == "maxT" && xnode.Name == "Ch2")
                            {
                                data.NewMaxTemperature_Ch2 = childnode.InnerText;
                            }

                            if (childnode.Name == "ColdJunctioTemperature" && xnode.Name == "Ch1")
                            {
                                data.CheckBoxDoNotuseColdJunctioTemperature_Ch1 = bool.Parse(childnode.InnerText);
                            }
                            else if (childnode.Name == "ColdJunctioTemperature" && xnode.Name == "Ch2")
                            {
                                data.CheckBoxDoNotuseColdJunctioTemperature_Ch2 = bool.Parse(childnode.InnerText);
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Неверный формат файла!");
                }
                Console.WriteLine(data.NewWire_Ch1);
                // The empty-field check reads controls in a loop, so it runs on a task. It does
                // nothing when no port is open, which means offline loads skip it.
                // CheckTemperature then applies the range rules, and in offline mode those keep
                // the write button off.
                Task check = new Task(() => CheckingForEmptyFields());
                check.Start();
                CheckTemperature();
            }
        }
        private void CheckingForEmptyFields()
        {
            // Runs on a background task, so every control read goes through Dispatcher.Invoke. It
            // re-reads the ten editor texts of both channels until all are non-empty, then enables
            // writing and returns. While any text is empty, the write button stays off and the
            // error message is shown once per call. The loop ends when IsPortOpened returns false.
            bool isErrorShown = false;
            while (barierPort.IsPortOpened())
            {
                var first = this.Dispatcher.Invoke(() => SensorTypeNameChanel_1.Text);
                var second = this.Dispatcher.Invoke(() => WireTipeChanel_1.Text);
                var third = this.Dispatcher.Invoke(() => ModeSensorChanel_1.Text);
                var fourth = this.Dispatcher.Invoke(() => minTemperatureSettingsBox_Ch1.Text);
                var fifth = this.Dispatcher.Invoke(() => maxTemperatureSettingsBox_Ch1.Text);

                var sixth = this.Dispatcher.Invoke(() => SensorTypeNameChanel_2.Text);
                var seventh = this.Dispatcher.Invoke(() => WireTipeChanel_2.Text);
                var eighth = this.Dispatcher.Invoke(() => ModeSensorChanel_2.Text);
                var ninth = this.Dispatcher.Invoke(() => minTemperatureSettingsBox_Ch2.Text);
                var tenth = this.Dispatcher.Invoke(() => maxTemperatureSettingsBox_Ch2.Text);

                if (first != "" && second != "" && third != "" && fourth != "" && fifth != "" &&
                    sixth != "" && seventh != "" && eighth != "" && ninth != "" && tenth != "")
                {

                    // Only presence is checked here, not the ranges; CheckTemperature performs the
                    // range check.
                    data.UiWriteBtn = true;
                    return;
                }
                else
                {

                    data.UiWriteBtn = false;
                    if (!isErrorShown)
                    {
                        isErrorShown = true;
                        MessageBox.Show("Файл сохранения содержит ошибки. ");
                    }
                }

            }
            return;
        }
        /// <summary>
        /// Метод для проверки xml файла
        /// </summary>
        private bool TestXmlFile(XmlElement xRoot)
        {
            // The root element's own name is not checked, and neither are element values or how
            // many there are. A file holding only a Ch1 element with one sensor child passes under
            // any root, and duplicates are accepted. Text placed directly inside a channel element
            // is a #text child and rejects the file; a comment node does the same.
            bool isValid = false;
            List<string> channels = new List<string>() { "Ch1", "Ch2" };
            List<string> elements = new List<string> { "sensor", "wire", "mode", "minT", "maxT", "ColdJunctioTemperature" };

            foreach (XmlNode xnode in xRoot)
            {
                // A node counts as valid when its name is in the list. Any node or child not in
                // its list rejects the file, and a root with no nodes gives false.
                if (xnode.Name == channels.Find(chanel => chanel == xnode.Name))
                {
                    isValid = true;
                }
                else
                {
                    return false;
                }
                foreach (XmlNode childnode in xnode.ChildNodes)
                {
                    if (childnode.Name == elements.Find(element => element == childnode.Name))
                    {
                        isValid = true;
                    }
                    else { return false; }
                }
            }
            return isValid;
        }
        /// <summary>
        /// Метод для записи данных в барьер
        /// </summary>
        private void DoWrite()
        {
            // The startup read and the polling loop are let finish first, so the write has the
            // port to itself. The read-back below starts polling again.
            getParam?.Wait();
            barierPort.PauseBackgroundThread(true);
            updateData?.Wait();

            // The connect and write buttons stay off for the whole write and read-back, and the
            // bar restarts at 0.
            data.UiConnectBtn = false;
            data.UiWriteBtn = false;
            data.ValueProgressBar = 0;
            // Steps are sent in this order: sensor type first, then limits, wiring, output mode
            // and the cold-junction setting. Each step sends at most one command per channel.
            List<string> command = new List<string>()
            {
                    "sensor:",
                    "min t:",
                    "max t:",
                    "circuit:",
                    "out mode:",
                    "calibrate:"
            };
            isHaveUnsavedData = false;
            foreach (var setValue in command)
            {
                SendCommandToBarrierForSetValue(setValue);
                // 100 / 6 = 16 in integer division, so the six steps bring the bar to 96.
                data.ValueProgressBar += 100 / command.Count;
            }

            // Reads every setting back, so the window shows what the device now holds, and
            // restarts polling. This call runs on the same task, so the buttons stay off until it
            // returns and the half-second pause after it ends.
            GetParametrsBarrier();
            data.ValueProgressBar += 4;
            Thread.Sleep(500);
            data.UiConnectBtn = true;
            data.UiWriteBtn = true;
        }
        /// <summary>
        /// Метод для вывода опрашиваемого состояния Serial Port
        /// </summary>
        /// <param name="status"></param>
        private void ConnectStatusChange(string status)
        {
            // Sets the status text, background colour name and button caption together.
            // ButtonConnect_Click compares that caption to choose between connecting and
            // disconnecting. Any status other than Connect, Disconnect or Offline changes nothing.
            if (status == "Connect")
            {
                data.ConnectStatusText = "Подключен";
                data.NameConnectBtn = "Отключить";
                data.ConnectStatusBackground = "GreenYellow";
            }
            else if (status == "Disconnect")
            {
                data.ConnectStatusText = "Отключен";
                data.NameConnectBtn = "Соединить";
                data.ConnectStatusBackground = "Red";
            }
            else if (status == "Offline")
            {
                data.ConnectStatusText = "Оффлайн";
                data.NameConnectBtn = "Соединить";
                data.ConnectStatusBackground = "Gray";
            }
        }
        /// <summary>
        /// Метод вывода данных для установки значений
        /// </summary>
        /// <param name="command"></param>
        private void SendCommandToBarrierForSetValue(string command)
        {
            // Turns one write step into commands for channel 0 and channel 1. Values are sent as
            // the editor text; only sensor and wire are translated through the table.
            switch (command)
            {
                case "sensor:":
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.Name == data.NewTypeSensor_Ch1)
                        {
                            // For PT100_385 this sends sensor: 0, pt100_385 followed by a carriage
                            // return. If the selected name is not in the table, nothing is sent
                            // for that channel.
                            barierPort.SetChangedSettings($"sensor: 0, {conf.Command}\r");
                        }
                    }
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.Name == data.NewTypeSensor_Ch2)
                        {
                            barierPort.SetChangedSettings($"sensor: 1, {conf.Command}\r");
                        }
                    }
                    break;
                case "min t:":
                    // Limits are sent exactly as typed, for example min t: 0, -50. Their range was
                    // checked by CheckTemperature when the write button was enabled.
                    barierPort.SetChangedSettings($"min t: 0, {data.NewMinTemperature_Ch1}\r");
                    barierPort.SetChangedSettings($"min t: 1, {data.NewMinTemperature_Ch2}\r");
                    break;
                case "max t:":
                    barierPort.SetChangedSettings($"max t: 0, {data.NewMaxTemperature_Ch1}\r");
                    barierPort.SetChangedSettings($"max t: 1, {data.NewMaxTemperature_Ch2}\r");
                    break;
                case "circuit:":
                    // An empty wire label, as left by ClearAllValue or by the no-sensor case, is
                    // sent as 2wire.
                    if (data.NewWire_Ch1 == "")
                    {
                        barierPort.SetChangedSettings("circuit: 0, 2wire\r");
                    }
                    else
                    {
                        // Otherwise, the label is translated back to its key. The outer loop stops
                        // after its first entry, so only that entry's wire table is searched.
                        // 3-проводная becomes 3wire and circuit: 0, 3wire is sent; a label that is
                        // not in that table sends nothing for the channel.
                        foreach (var conf in ConfigurationBarrierSensors.Values)
                        {
                            foreach (var comm in conf.WireSettings.Keys)
                            {
                                conf.WireSettings.TryGetValue(comm, out string temp);
                                if (temp == data.NewWire_Ch1)
                                {
                                    circuit_command_ch1 = comm;
                                    barierPort.SetChangedSettings($"circuit: 0, {circuit_command_ch1}\r");
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (data.NewWire_Ch2 == "")
                    {
                        barierPort.SetChangedSettings("circuit: 1, 2wire\r");
                    }
                    else
                    {
                        foreach (var conf in ConfigurationBarrierSensors.Values)
                        {
                            foreach (var comm in conf.WireSettings.Keys)
                            {
                                conf.WireSettings.TryGetValue(comm, out string temp);
                                if (temp == data.NewWire_Ch2)
                                {
                                    circuit_command_ch2 = comm;
                                    barierPort.SetChangedSettings($"circuit: 1, {circuit_command_ch2}\r");
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    break;
                case "out mode:":
                    // An empty mode is sent as 4-20; any other text is sent unchanged.
                    if (data.NewMode_Ch1 == "")
                    {
                        barierPort.SetChangedSettings("out mode: 0, 4-20\r");
                    }
                    else
                    {
                        barierPort.SetChangedSettings($"out mode: 0, {data.NewMode_Ch1}\r");
                    }
                    if (data.NewMode_Ch2 == "")
                    {
                        barierPort.SetChangedSettings("out mode: 1, 4-20\r");
                    }
                    else
                    {
                        barierPort.SetChangedSettings($"out mode: 1, {data.NewMode_Ch2}\r");
                    }
                    break;
                case "calibrate:":
                    // The checkbox becomes the third field of the calibrate command: ticked sends
                    // 1 and clear sends 0, for example calibrate: 0, 0.0, 1, Cj for a ticked
                    // channel 1. The command is sent for both channels whatever their sensor type.
                    if (data.CheckBoxDoNotuseColdJunctioTemperature_Ch1)
                    {
                        barierPort.SetChangedSettings("calibrate: 0, 0.0, 1, Cj\r");
                    }
                    else if (!data.CheckBoxDoNotuseColdJunctioTemperature_Ch1)
                    {
                        barierPort.SetChangedSettings("calibrate: 0, 0.0, 0, Cj\r");
                    }
                    if (data.CheckBoxDoNotuseColdJunctioTemperature_Ch2)
                    {
                        barierPort.SetChangedSettings("calibrate: 1, 0.0, 1, Cj\r");
                    }
                    else if (!data.CheckBoxDoNotuseColdJunctioTemperature_Ch2)
                    {
                        barierPort.SetChangedSettings("calibrate: 1, 0.0, 0, Cj\r");
                    }
                    break;
            }
        }

        /// <summary>
        /// Метод для настройки UI если тип датчика термопара или термометр сопротивления
        /// </summary>
        private void NotAvailableForTheSensorTypeUsed(string mode)
        {
            #region информация для UI
            // Decides, from each channel's sensor type, which fields are shown and which can be
            // edited. In init mode it goes by the device-reported CurrentSensorCh1/2 after the
            // startup read, and also writes the placeholder into readouts that do not apply. In
            // update mode it goes by the selected NewTypeSensor_Ch1/2 and only changes the
            // editors' enable flags. Both channels are handled on every call, and any other mode
            // string does nothing.
            switch (mode)
            {
                case "init":
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.Name == data.CurrentSensorCh1)
                        {
                            currSensorForAvailabel_Ch1 = conf.TypeSensor;
                        }
                        if (conf.Name == data.CurrentSensorCh2)
                        {
                            currSensorForAvailabel_Ch2 = conf.TypeSensor;
                        }
                    }
                    // Channel 1 layouts by type. Resistance sensors show temperature and
                    // resistance, with editable limits. Thermocouples show temperature, EDS and
                    // cold junction, and also enable the cold-junction checkbox. Custom RTD shows
                    // resistance only and custom EDS shows EDS only, both with the limit editors
                    // locked. Wire and mode stay editable for all four types.
                    if (currSensorForAvailabel_Ch1 == "thermistor")
                    {
                        data.TermoEDS_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch1 = true;
                        data.UiNewMaxTemperature_Ch1 = true;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;

                        data.UiTemperatureOnChanel_1 = true;
                        data.UiNominalResistance_Ch1 = true;
                        data.UiTermoEDS_Ch1 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch1 = false;
                    }

                    else if (currSensorForAvailabel_Ch1 == "thermocouple")
                    {
                        data.NominalResistance_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch1 = true;
                        data.UiNewMaxTemperature_Ch1 = true;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = true;

                        data.UiTemperatureOnChanel_1 = true;
                        data.UiNominalResistance_Ch1 = false;
                        data.UiTermoEDS_Ch1 = true;
                        data.UiColdJunctionOfTheThermocouple_Ch1 = true;
                    }

                    else if (currSensorForAvailabel_Ch1 == "custom rtd")
                    {
                        data.TemperatureOnChanel_1 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.TermoEDS_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;

                        data.UiTemperatureOnChanel_1 = false;
                        data.UiNominalResistance_Ch1 = true;
                        data.UiTermoEDS_Ch1 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch1 = false;
                    }

                    else if (currSensorForAvailabel_Ch1 == "custom eds")
                    {
                        data.TemperatureOnChanel_1 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.NominalResistance_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;

                        data.UiTemperatureOnChanel_1 = false;
                        data.UiNominalResistance_Ch1 = false;
                        data.UiTermoEDS_Ch1 = true;
                        data.UiColdJunctionOfTheThermocouple_Ch1 = false;
                    }

                    else
                    {
                        // Any other type, including no sensor for the switched-off entry, locks
                        // every editor for the channel. It also empties the New wire and mode, so
                        // a write falls back to 2wire and 4-20, and shows the placeholder's first
                        // word as the current wire and mode.
                        data.TemperatureOnChanel_1 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.NominalResistance_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.TermoEDS_Ch1 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = false;
                        data.UiNewMode_Ch1 = false;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;

                        data.NewWire_Ch1 = "";
                        data.NewMode_Ch1 = "";
                        data.CurrentWire_Ch1 = notAvailableForTheSensorTypeUsed.Split(' ').First();
                        data.CurrentMode_Ch1 = notAvailableForTheSensorTypeUsed.Split(' ').First();
                        data.UiTemperatureOnChanel_1 = false;
                        data.UiNominalResistance_Ch1 = false;
                        data.UiTermoEDS_Ch1 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch1 = false;

                    }

                    // Channel 2 follows the same rules, using its own properties.
                    if (currSensorForAvailabel_Ch2 == "thermistor")
                    {

                        data.TermoEDS_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch2 = true;
                        data.UiNewMaxTemperature_Ch2 = true;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;

                        data.UiTemperatureOnChanel_2 = true;
                        data.UiNominalResistance_Ch2 = true;
                        data.UiTermoEDS_Ch2 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch2 = false;
                    }

                    else if (currSensorForAvailabel_Ch2 == "thermocouple")
                    {
                        data.NominalResistance_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch2 = true;
                        data.UiNewMaxTemperature_Ch2 = true;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = true;

                        data.UiTemperatureOnChanel_2 = true;
                        data.UiNominalResistance_Ch2 = false;
                        data.UiTermoEDS_Ch2 = true;
                        data.UiColdJunctionOfTheThermocouple_Ch2 = true;
                        // данные при термопаре на втором канале
                    }

                    else if (currSensorForAvailabel_Ch2 == "custom rtd")
                    {
                        data.TemperatureOnChanel_2 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.TermoEDS_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;

                        data.UiTemperatureOnChanel_2 = false;
                        data.UiNominalResistance_Ch2 = true;
                        data.UiTermoEDS_Ch2 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch2 = false;
                    }

                    else if (currSensorForAvailabel_Ch2 == "custom eds")
                    {
                        data.TemperatureOnChanel_2 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.NominalResistance_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;

                        data.UiTemperatureOnChanel_2 = false;
                        data.UiNominalResistance_Ch2 = false;
                        data.UiTermoEDS_Ch2 = true;
                        data.UiColdJunctionOfTheThermocouple_Ch2 = false;
                    }

                    else
                    {
                        data.TemperatureOnChanel_2 = notAvailableForTheSensorTypeUsed;
                        data.ColdJunctionOfTheThermocouple_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.NominalResistance_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.TermoEDS_Ch2 = notAvailableForTheSensorTypeUsed;
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = false;
                        data.UiNewMode_Ch2 = false;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;

                        data.NewWire_Ch2 = "";
                        data.NewMode_Ch2 = "";
                        data.CurrentWire_Ch2 = notAvailableForTheSensorTypeUsed.Split(' ').First();
                        data.CurrentMode_Ch2 = notAvailableForTheSensorTypeUsed.Split(' ').First();
                        data.UiTemperatureOnChanel_2 = false;
                        data.UiNominalResistance_Ch2 = false;
                        data.UiTermoEDS_Ch2 = false;
                        data.UiColdJunctionOfTheThermocouple_Ch2 = false;
                    }
                    break;

                case "update":
                    // Update mode reads the editor selection, so choosing a type enables or locks
                    // its editors immediately, before anything is written. Readouts are left
                    // untouched.
                    foreach (var conf in ConfigurationBarrierSensors.Values)
                    {
                        if (conf.Name == data.NewTypeSensor_Ch1)
                        {
                            currSensorForAvailabel_Ch1 = conf.TypeSensor;
                        }
                        if (conf.Name == data.NewTypeSensor_Ch2)
                        {
                            currSensorForAvailabel_Ch2 = conf.TypeSensor;
                        }
                    }
                    if (currSensorForAvailabel_Ch1 == "thermistor")
                    {
                        data.UiNewMinTemperature_Ch1 = true;
                        data.UiNewMaxTemperature_Ch1 = true;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
                    }

                    else if (currSensorForAvailabel_Ch1 == "thermocouple")
                    {
                        data.UiNewMinTemperature_Ch1 = true;
                        data.UiNewMaxTemperature_Ch1 = true;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = true;

                    }

                    else if (currSensorForAvailabel_Ch1 == "custom rtd")
                    {
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
                    }

                    else if (currSensorForAvailabel_Ch1 == "custom eds")
                    {
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = true;
                        data.UiNewMode_Ch1 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
                    }
                    else
                    {
                        data.UiNewMinTemperature_Ch1 = false;
                        data.UiNewMaxTemperature_Ch1 = false;
                        data.UiNewWire_Ch1 = false;
                        data.UiNewMode_Ch1 = false;
                        data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
                    }

                    if (currSensorForAvailabel_Ch2 == "thermistor")
                    {
                        data.UiNewMinTemperature_Ch2 = true;
                        data.UiNewMaxTemperature_Ch2 = true;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
                    }

                    else if (currSensorForAvailabel_Ch2 == "thermocouple")
                    {
                        data.UiNewMinTemperature_Ch2 = true;
                        data.UiNewMaxTemperature_Ch2 = true;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = true;

                    }

                    else if (currSensorForAvailabel_Ch2 == "custom rtd")
                    {
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
                    }

                    else if (currSensorForAvailabel_Ch2 == "custom eds")
                    {
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = true;
                        data.UiNewMode_Ch2 = true;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
                    }
                    else
                    {
                        data.UiNewMinTemperature_Ch2 = false;
                        data.UiNewMaxTemperature_Ch2 = false;
                        data.UiNewWire_Ch2 = false;
                        data.UiNewMode_Ch2 = false;
                        data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
                    }

                    break;
                default:
                    break;

            }
            #endregion
        }
        /// <summary>
        /// Метод для установки значений на UI
        /// </summary>
        private void ClearAllValue()
        {
            // Empties every text value and clears the cold-junction checkboxes and the progress
            // bar. Empty New limits make CheckTemperature's conversion fail, so writing stays off
            // until limits are set again. Other enable flags are left to the three layout methods.
            data.MetrInfo = "";
            data.CurrentWire_Ch1 = "";
            data.CurrentMode_Ch1 = "";
            data.CurrentWire_Ch2 = "";
            data.CurrentMode_Ch2 = "";
            data.CurrentSensorCh1 = "";
            data.CurrentSensorCh2 = "";
            data.TemperatureOnChanel_1 = "";
            data.TemperatureOnChanel_2 = "";
            data.TermoEDS_Ch1 = "";
            data.TermoEDS_Ch2 = "";
            data.ColdJunctionOfTheThermocouple_Ch1 = "";
            data.ColdJunctionOfTheThermocouple_Ch2 = "";
            data.NominalResistance_Ch1 = "";
            data.NominalResistance_Ch2 = "";
            data.TheConditionOfTheOutputCircuit_Ch1 = "";
            data.TheConditionOfTheOutputCircuit_Ch2 = "";
            data.NewTypeSensor_Ch1 = "";
            data.NewTypeSensor_Ch2 = "";
            data.NewWire_Ch1 = "";
            data.NewWire_Ch2 = "";
            data.NewMode_Ch1 = "";
            data.NewMode_Ch2 = "";
            data.CurrentMinTemperature_Ch1 = "";
            data.CurrentMinTemperature_Ch2 = "";
            data.CurrentMaxTemperature_Ch1 = "";
            data.CurrentMaxTemperature_Ch2 = "";
            data.NewMinTemperature_Ch1 = "";
            data.NewMinTemperature_Ch2 = "";
            data.NewMaxTemperature_Ch1 = "";
            data.NewMaxTemperature_Ch2 = "";

            data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
            data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
            data.CheckBoxDoNotuseColdJunctioTemperature_Ch1 = false;
            data.CheckBoxDoNotuseColdJunctioTemperature_Ch2 = false;
            data.ValueProgressBar = 0;
        }
        /// <summary>
        /// Метод для отключения доступа к UI основного окна
        /// </summary>
        private void MainWindowIsEnableFalse()
        {
            // Disconnected layout: only the connect button and the port list stay enabled. Every
            // readout and editor is off, the bar is at 0 and writing is off.
            data.UiConnectBtn = true;
            data.UiComPort = true;
            data.UiCurrentWire_Ch1 = false;
            data.UiCurrentWire_Ch2 = false;
            data.UiCurrentSensorType_Ch1 = false;
            data.UiCurrentSensorType_Ch2 = false;
            data.UiCurrentMode_Ch1 = false;
            data.UiCurrentMode_Ch2 = false;
            data.UiNewTypeSensor_Ch1 = false;
            data.UiNewTypeSensor_Ch2 = false;
            data.UiNewWire_Ch1 = false;
            data.UiNewWire_Ch2 = false;
            data.UiNewMode_Ch1 = false;
            data.UiNewMode_Ch2 = false;
            data.UiTemperatureOnChanel_1 = false;
            data.UiTemperatureOnChanel_2 = false;
            data.UiTermoEDS_Ch1 = false;
            data.UiTermoEDS_Ch2 = false;
            data.UiColdJunctionOfTheThermocouple_Ch1 = false;
            data.UiColdJunctionOfTheThermocouple_Ch2 = false;
            data.UiNominalResistance_Ch1 = false;
            data.UiNominalResistance_Ch2 = false;
            data.UiCurrentMinTemperature_Ch1 = false;
            data.UiCurrentMinTemperature_Ch2 = false;
            data.UiCurrentMaxTemperature_Ch1 = false;
            data.UiCurrentMaxTemperature_Ch2 = false;
            data.UiNewMinTemperature_Ch1 = false;
            data.UiNewMinTemperature_Ch2 = false;
            data.UiNewMaxTemperature_Ch1 = false;
            data.UiNewMaxTemperature_Ch2 = false;
            data.UiDoNotUseColdJunctioTemperature_Ch1 = false;
            data.UiDoNotUseColdJunctioTemperature_Ch2 = false;
            data.ValueProgressBar = 0;
            data.UiWriteBtn = false;
        }
        /// <summary>
        /// метод для отключения доступа к UI в offline mode
        /// </summary>
        private void MainWindowOfflineMode()
        {
            // Offline layout, the reverse of the disconnected one: the connect button and port
            // list are off, while all New editors and both cold-junction checkboxes are on.
            // Readouts are off. Writing also stays off, and CheckTemperature keeps it off while
            // offlineMode is set.
            data.UiConnectBtn = false;
            data.UiComPort = false;
            data.UiCurrentWire_Ch1 = false;
            data.UiCurrentWire_Ch2 = false;
            data.UiCurrentSensorType_Ch1 = false;
            data.UiCurrentSensorType_Ch2 = false;
            data.UiCurrentMode_Ch1 = false;
            data.UiCurrentMode_Ch2 = false;
            data.UiNewTypeSensor_Ch1 = true;
            data.UiNewTypeSensor_Ch2 = true;
            data.UiNewWire_Ch1 = true;
            data.UiNewWire_Ch2 = true;
            data.UiNewMode_Ch1 = true;
            data.UiNewMode_Ch2 = true;
            data.UiTemperatureOnChanel_1 = false;
            data.UiTemperatureOnChanel_2 = false;
            data.UiTermoEDS_Ch1 = false;
            data.UiTermoEDS_Ch2 = false;
            data.UiColdJunctionOfTheThermocouple_Ch1 = false;
            data.UiColdJunctionOfTheThermocouple_Ch2 = false;
            data.UiNominalResistance_Ch1 = false;
            data.UiNominalResistance_Ch2 = false;
            data.UiCurrentMinTemperature_Ch1 = false;
            data.UiCurrentMinTemperature_Ch2 = false;
            data.UiCurrentMaxTemperature_Ch1 = false;
            data.UiCurrentMaxTemperature_Ch2 = false;
            data.UiNewMinTemperature_Ch1 = true;
            data.UiNewMinTemperature_Ch2 = true;
            data.UiNewMaxTemperature_Ch1 = true;
            data.UiNewMaxTemperature_Ch2 = true;
            data.UiDoNotUseColdJunctioTemperature_Ch1 = true;
            data.UiDoNotUseColdJunctioTemperature_Ch2 = true;
            data.ValueProgressBar = 0;
            data.UiWriteBtn = false;
        }
        /// <summary>
        /// Метод для включения доступа к UI основного окна
        /// </summary>
        private void MainWindowIsEnableTrue()
        {
            // Connected layout. Unlike the other two layout methods, this one sets IsEnabled on
            // the named controls directly, apart from the connect and write flags. The per-type
            // limits on what may be edited are applied afterwards by
            // NotAvailableForTheSensorTypeUsed, through the data flags.
            comPorts.IsEnabled = false;
            currentSensorType_Ch1.IsEnabled = true;
            currentSensorType_Ch2.IsEnabled = true;
            SensorTypeNameChanel_1.IsEnabled = true;
            SensorTypeNameChanel_2.IsEnabled = true;
            wire_Ch1.IsEnabled = true;
            wire_Ch2.IsEnabled = true;
            WireTipeChanel_1.IsEnabled = true;
            WireTipeChanel_2.IsEnabled = true;
            mode_Ch1.IsEnabled = true;
            mode_Ch2.IsEnabled = true;
            ModeSensorChanel_1.IsEnabled = true;
            ModeSensorChanel_2.IsEnabled = true;
            channelTemperatureBoxValue_Ch1.IsEnabled = true;
            channelTemperatureBoxValue_Ch2.IsEnabled = true;
            termoEDSBoxValue_Ch1.IsEnabled = true;
            termoEDSBoxValue_Ch2.IsEnabled = true;
            coldJunctionTemperatureBoxValue_Ch1.IsEnabled = true;
            coldJunctionTemperatureBoxValue_Ch2.IsEnabled = true;
            resistanceBoxValue_Ch1.IsEnabled = true;
            resistanceBoxValue_Ch2.IsEnabled = true;
            outputCircuitStatusBox_Ch1.IsEnabled = true;
            outputCircuitStatusBox_Ch2.IsEnabled = true;
            minTemperatureValueBox_Ch1.IsEnabled = true;
            minTemperatureValueBox_Ch2.IsEnabled = true;
            minTemperatureSettingsBox_Ch1.IsEnabled = true;
            minTemperatureSettingsBox_Ch2.IsEnabled = true;
            maxTemperatureValueBox_Ch1.IsEnabled = true;
            maxTemperatureValueBox_Ch2.IsEnabled = true;
            maxTemperatureSettingsBox_Ch1.IsEnabled = true;
            maxTemperatureSettingsBox_Ch2.IsEnabled = true;
            coldJunctionTemperatureCheck_Ch1.IsEnabled = true;
            coldJunctionTemperatureCheck_Ch2.IsEnabled = true;
            ProgressBar.Value = 0;
            data.UiConnectBtn = true;
            data.UiWriteBtn = true;
        }
    }

}
