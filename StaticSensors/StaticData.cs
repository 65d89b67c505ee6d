/*
 * Stores two mirrored sets of channel values, Ch1 and Ch2, plus a few shared values, as strings,
 * bool flags and one int, and announces each change through INotifyPropertyChanged so listeners
 * bound by property name can refresh. Every setter writes its backing field first and then calls
 * RaisePropertyChanged with the public property name, which hands the name to each PropertyChanged
 * subscriber. Most setters announce every assignment, even of an unchanged value; only the two
 * NewTypeSensor setters skip the event when the new string equals the old one. No property reads
 * or changes another, so a caller must set each related value itself, in whatever order listeners
 * should see.
 */
using System.ComponentModel;

namespace StaticSensors
{
    public class StaticData : INotifyPropertyChanged
    {
        #region Свойства
        #region Текст в полях
        /// <summary>
        /// No constructor sets these fields, so strings start as null and bools as false; a
        /// listener that reads a property before its first assignment gets null or false.
        /// </summary>
        private string metrInfo;
        private string nameConnectBtn;
        private string connectStatusText;
        private string connectStatusBackground;

        /// <summary>
        /// The Current and New values of channel 1 are separate fields, so a New value never
        /// overwrites the matching Current one unless a caller copies it across.
        /// </summary>
        private string currentSensorCh1;
        private string currentMode_Ch1;
        private string currentWire_Ch1;
        private string temperatureOnChanel_1;
        private string termoEDS_Ch1;
        private string coldJunctionOfTheThermocouple_Ch1;
        private string nominalResistance_Ch1;
        private string theConditionOfTheOutputCircuit_Ch1;
        private string currentMinTemperature_Ch1;
        private string currentMaxTemperature_Ch1;
        private string newTypeSensor_Ch1;
        private string newMode_Ch1;
        private string newWire_Ch1;
        private string newMinTemperature_Ch1;
        private string newMaxTemperature_Ch1;        

        /// <summary>
        /// Channel 2 mirrors channel 1 field for field; a value added to one channel needs its twin
        /// field, property and notice name on the other to keep the two sets matching.
        /// </summary>
        private string currentSensorCh2;
        private string currentMode_Ch2;
        private string currentWire_Ch2;
        private string temperatureOnChanel_2;
        private string termoEDS_Ch2;
        private string coldJunctionOfTheThermocouple_Ch2;
        private string nominalResistance_Ch2;
        private string theConditionOfTheOutputCircuit_Ch2;
        private string currentMinTemperature_Ch2;
        private string currentMaxTemperature_Ch2;
        private string newTypeSensor_Ch2;
        private string newMode_Ch2;
        private string newWire_Ch2;
        private string newMinTemperature_Ch2;
        private string newMaxTemperature_Ch2;

        /// <summary>
        /// The field uiCurrentSensorCh1 is exposed as UiCurrentSensorType_Ch1, so the field name
        /// and the notified name differ and a search by one will not find the other.
        /// </summary>
        private bool uiCurrentSensorCh1;
        private bool uiCurrentMode_Ch1;
        private bool uiCurrentWire_Ch1;
        private bool uiTemperatureOnChanel_1;
        private bool uiTermoEDS_Ch1;
        private bool uiColdJunctionOfTheThermocouple_Ch1;
        private bool uiNominalResistance_Ch1;
        private bool uiTheConditionOfTheOutputCircuit_Ch1;
        private bool uiCurrentMinTemperature_Ch1;
        private bool uiCurrentMaxTemperature_Ch1;
        private bool uiNewTypeSensor_Ch1;
        private bool uiNewMode_Ch1;
        private bool uiNewWire_Ch1;
        private bool uiNewMinTemperature_Ch1;
        private bool uiNewMaxTemperature_Ch1;
        private bool uiDoNotUseColdJunctioTemperature_Ch1;

        /// <summary>
        /// Channel 2 flags mirror channel 1, including uiCurrentSensorCh2 being exposed as
        /// UiCurrentSensorType_Ch2.
        /// </summary>
        private  bool uiCurrentSensorCh2;
        private  bool uiCurrentMode_Ch2;
        private  bool uiCurrentWire_Ch2;
        private  bool uiTemperatureOnChanel_2;
        private  bool uiTermoEDS_Ch2;
        private  bool uiColdJunctionOfTheThermocouple_Ch2;
        private bool uiNominalResistance_Ch2;
        private bool uiTheConditionOfTheOutputCircuit_Ch2;
        private bool uiCurrentMinTemperature_Ch2;
        private bool uiCurrentMaxTemperature_Ch2;
        private bool uiNewTypeSensor_Ch2;
        private bool uiNewMode_Ch2;
        private bool uiNewWire_Ch2;
        private bool uiNewMinTemperature_Ch2;
        private bool uiNewMaxTemperature_Ch2;
        private bool uiDoNotUseColdJunctioTemperature_Ch2;

        private bool uiConnectBtn;
        private bool uiWriteBtn;
        private bool uiComPort;
        /// <summary>
        /// A plain int with no range: whatever a caller stores, including a negative number or one
        /// above a bar's maximum, is passed on unchanged.
        /// </summary>
        private int valueProgressBar;

        /// <summary>
        /// Checkbox values are kept apart from the UiDoNotUseColdJunctioTemperature flags, so
        /// changing one never changes the other.
        /// </summary>
        private bool checkBoxDoNotuseColdJunctioTemperature_Ch1;
        private bool checkBoxDoNotuseColdJunctioTemperature_Ch2;

        #endregion

        #region Интерфейсные функции     
        /// <summary>
        /// Handlers run synchronously on the thread that runs the setter, so a setter called from a
        /// worker thread runs every handler on that worker thread.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public, so outside code can announce a property by name, for example to make listeners
        /// re-read a value without assigning it; the name is not checked against the class's
        /// properties.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means the null check and the call see the same
            // handler list, even if another thread removes the last handler in between; reading
            // PropertyChanged twice could then throw NullReferenceException.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            // With no subscribers the call does nothing, so setters can run before any listener is
            // attached.
            if (propertyChanged != null)
            {
                // The sender is this instance and the args carry only the name, not the old or new
                // value, so handlers must read the property back to get the value.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Текст в полях

        /// <summary>
        /// Like most setters here, this one stores and notifies even when the value is unchanged,
        /// so assigning the same text twice raises two events.
        /// </summary>
        public string MetrInfo
        {
            get
            {
                return metrInfo;
            }
            set
            {
                metrInfo = value;
                // The literal must match the property name exactly, case included; a mismatch
                // still compiles, but listeners waiting for MetrInfo would never refresh.
                this.RaisePropertyChanged("MetrInfo");

            }
        }
        #region Кнопка подклбючения
        /// <summary>
        /// Any string, including null or empty, is stored as given; no setter in this class
        /// validates or trims its input.
        /// </summary>
        public string NameConnectBtn
        {
            get
            {
                return nameConnectBtn;
            }
            set
            {
                nameConnectBtn = value;
                this.RaisePropertyChanged("NameConnectBtn");

            }
        }

        #endregion
        #region Статус подключения
        /// <summary>
        /// ConnectStatusText and ConnectStatusBackground are independent fields, so a caller
        /// changing the connection state has to set both, and each raises its own event.
        /// </summary>
        public string ConnectStatusText
        {
            get
            {
                return connectStatusText;
            }
            set
            {
                connectStatusText = value;
                this.RaisePropertyChanged("ConnectStatusText");
            }
        }
        /// <summary>
        /// The background is held as a string, so no format is checked here; listeners receive the
        /// value exactly as set.
        /// </summary>
        public string ConnectStatusBackground
        {
            get
            {
                return connectStatusBackground;
            }
            set
            {
                connectStatusBackground = value;
                this.RaisePropertyChanged("ConnectStatusBackground");
            }
        }
        #endregion
        #region CH 1
        #region Вид датчика
        /// <summary>
        /// The channel 1 values that follow are independent strings with their own notices, so
        /// updating several at once raises one event per property, in the order the caller sets
        /// them.
        /// </summary>
        public string CurrentSensorCh1
        {
            get
            {
                return currentSensorCh1;
            }
            set
            {
                // The field is assigned before the event, so a handler that reads CurrentSensorCh1
                // back sees the new value, not the old one; every setter in this class keeps that
                // order.
                currentSensorCh1 = value;
                this.RaisePropertyChanged("CurrentSensorCh1");
            }
        }
        #endregion
        #region Режим
        public string CurrentMode_Ch1
        {
            get
            {
                return currentMode_Ch1;
            }
            set
            {
                currentMode_Ch1 = value;
                this.RaisePropertyChanged("CurrentMode_Ch1");
            }
        }
        #endregion
        #region Количество проводов 
        public string CurrentWire_Ch1
        {
            get
            {
                return currentWire_Ch1;
            }
            set
            {
                currentWire_Ch1 = value;
                this.RaisePropertyChanged("CurrentWire_Ch1");
            }
        }
        #endregion
        #region Температура на канале
        /// <summary>
        /// Temperature is kept as text, so no parsing, rounding or unit handling happens here;
        /// "abc" is stored as readily as "25.0".
        /// </summary>
        public string TemperatureOnChanel_1
        {
            get
            {
                return temperatureOnChanel_1;
            }
            set
            {
                temperatureOnChanel_1 = value;
                this.RaisePropertyChanged("TemperatureOnChanel_1");
            }
        }
        #endregion
        #region ТермоЭДС
        public string TermoEDS_Ch1
        {
            get
            {
                return termoEDS_Ch1;
            }
            set
            {
                termoEDS_Ch1 = value;
                this.RaisePropertyChanged("TermoEDS_Ch1");
            }
        }
        #endregion
        #region Температура холодного спая термопары
        /// <summary>
        /// Stored independently of CheckBoxDoNotuseColdJunctioTemperature_Ch1; ticking that box
        /// neither clears nor changes this value.
        /// </summary>
        public string ColdJunctionOfTheThermocouple_Ch1
        {
            get
            {
                return coldJunctionOfTheThermocouple_Ch1;
            }
            set
            {
                coldJunctionOfTheThermocouple_Ch1 = value;
                this.RaisePropertyChanged("ColdJunctionOfTheThermocouple_Ch1");
            }
        }
        #endregion
        #region Номинальное сопротивление
        /// <summary>
        /// Also a string, so a caller that compares the resistance numerically must parse it first.
        /// </summary>
        public string NominalResistance_Ch1
        {
            get
            {
                return nominalResistance_Ch1;
            }
            set
            {
                nominalResistance_Ch1 = value;
                this.RaisePropertyChanged("NominalResistance_Ch1");
            }
        }
        #endregion
        #region Состояние выходной цепи
        public string TheConditionOfTheOutputCircuit_Ch1
        {
            get
            {
                return theConditionOfTheOutputCircuit_Ch1;
            }
            set
            {
                theConditionOfTheOutputCircuit_Ch1 = value;
                this.RaisePropertyChanged("TheConditionOfTheOutputCircuit_Ch1");
            }
        }
        #endregion
        #region Минимальное значение
        /// <summary>
        /// The Current minimum and maximum are separate strings with no ordering check, so Min
        /// "100" with Max "-50" is stored without complaint.
        /// </summary>
        public string CurrentMinTemperature_Ch1
        {
            get
            {
                return currentMinTemperature_Ch1;
            }
            set
            {
                currentMinTemperature_Ch1 = value;
                this.RaisePropertyChanged("CurrentMinTemperature_Ch1");
            }
        }
        #endregion
        #region Максимальное значение
        public string CurrentMaxTemperature_Ch1
        {
            get
            {
                return currentMaxTemperature_Ch1;
            }
            set
            {
                currentMaxTemperature_Ch1 = value;
                this.RaisePropertyChanged("CurrentMaxTemperature_Ch1");
            }
        }
        #endregion
        #region  Минимальное значение
        /// <summary>
        /// The New limits are likewise unchecked; any comparison with each other or with the
        /// Current pair has to be done by the caller before use.
        /// </summary>
        public string NewMinTemperature_Ch1
        {
            get
            {
                return newMinTemperature_Ch1;
            }
            set
            {
                newMinTemperature_Ch1 = value;
                this.RaisePropertyChanged("NewMinTemperature_Ch1");
            }
        }
        #endregion
        #region  Максимальное значение
        public string NewMaxTemperature_Ch1
        {
            get
            {
                return newMaxTemperature_Ch1;
            }
            set
            {
                newMaxTemperature_Ch1 = value;
                this.RaisePropertyChanged("NewMaxTemperature_Ch1");
            }
        }
        #endregion
        #endregion
        #region CH 2

        #region Вид датчика
        /// <summary>
        /// Channel 2 properties repeat channel 1, with _Ch2 in both field and notice name; a _Ch1
        /// literal left here would refresh the listeners of the other channel.
        /// </summary>
        public string CurrentSensorCh2
        {
            get
            {
                return currentSensorCh2;
            }
            set
            {
                currentSensorCh2 = value;
                this.RaisePropertyChanged("CurrentSensorCh2");
            }
        }
        #endregion
        #region Режим
        public string CurrentMode_Ch2
        {
            get
            {
                return currentMode_Ch2;
            }
            set
            {
                currentMode_Ch2 = value;
                this.RaisePropertyChanged("CurrentMode_Ch2");
            }
        }
        #endregion
        #region Количество проводов
        public string CurrentWire_Ch2
        {
            get
            {
                return currentWire_Ch2;
            }
            set
            {
                currentWire_Ch2 = value;
                this.RaisePropertyChanged("CurrentWire_Ch2");
            }
        }
        #endregion
        #region Температура на канале
        public string TemperatureOnChanel_2
        {
            get
            {
                return temperatureOnChanel_2;
            }
            set
            {
                temperatureOnChanel_2 = value;
                this.RaisePropertyChanged("TemperatureOnChanel_2");
            }
        }
        #endregion
        #region ТермоЭДС
        public string TermoEDS_Ch2
        {
            get
            {
                return termoEDS_Ch2;
            }
            set
            {
                termoEDS_Ch2 = value;
                this.RaisePropertyChanged("TermoEDS_Ch2");
            }
        }
        #endregion
        #region Температура холодного спая термопары
        /// <summary>
        /// As on channel 1, this value is independent of the channel 2 checkbox.
        /// </summary>
        public string ColdJunctionOfTheThermocouple_Ch2
        {
            get
            {
                return coldJunctionOfTheThermocouple_Ch2;
            }
            set
            {
                coldJunctionOfTheThermocouple_Ch2 = value;
                this.RaisePropertyChanged("ColdJunctionOfTheThermocouple_Ch2");
            }
        }
        #endregion
        #region Номинальное сопротивление
        public string NominalResistance_Ch2
        {
            get
            {
                return nominalResistance_Ch2;
            }
            set
            {
                nominalResistance_Ch2 = value;
                this.RaisePropertyChanged("NominalResistance_Ch2");
            }
        }
        #endregion
        #region Состояние выходной цепи
        public string TheConditionOfTheOutputCircuit_Ch2
        {
            get
            {
                return theConditionOfTheOutputCircuit_Ch2;
            }
            set
            {
                theConditionOfTheOutputCircuit_Ch2 = value;
                this.RaisePropertyChanged("TheConditionOfTheOutputCircuit_Ch2");
            }
        }
        #endregion
        #region Минимальное значение
        /// <summary>
        /// No check ties this minimum to CurrentMaxTemperature_Ch2; both accept any text.
        /// </summary>
        public string CurrentMinTemperature_Ch2
        {
            get
            {
                return currentMinTemperature_Ch2;
            }
            set
            {
                currentMinTemperature_Ch2 = value;
                this.RaisePropertyChanged("CurrentMinTemperature_Ch2");
            }
        }
        #endregion
        #region Максимальное значение
        public string CurrentMaxTemperature_Ch2
        {
            get
            {
                return currentMaxTemperature_Ch2;
            }
            set
            {
                currentMaxTemperature_Ch2 = value;
                this.RaisePropertyChanged("CurrentMaxTemperature_Ch2");
            }
        }
        #endregion
        #region  Минимальное значение
        /// <summary>
        /// The New channel 2 limits are not copied from the Current ones and stay null until
        /// assigned.
        /// </summary>
        public string NewMinTemperature_Ch2
        {
            get
            {
                return newMinTemperature_Ch2;
            }
            set
            {
                newMinTemperature_Ch2 = value;
                this.RaisePropertyChanged("NewMinTemperature_Ch2");
            }
        }
        #endregion
        #region  Максимальное значение
        public string NewMaxTemperature_Ch2
        {
            get
            {
                return newMaxTemperature_Ch2;
            }
            set
            {
                newMaxTemperature_Ch2 = value;
                this.RaisePropertyChanged("NewMaxTemperature_Ch2");
            }
        }
        #endregion
        #endregion
        #region Задание вида датчика
        /// <summary>
        /// Unlike most setters, this one notifies only on a real change, so reassigning the current
        /// sensor type raises nothing.
        /// </summary>
        public string NewTypeSensor_Ch1
        {
            get
            {
                return newTypeSensor_Ch1;
            }
            set
            {
                // String != compares contents, not references, so two distinct string objects with
                // the same text count as equal; null to null is no change, while null to "" is
                // one.
                if (newTypeSensor_Ch1 != value)
                {
                    // The field is written only inside the check, so the stored value and the last
                    // announced value always agree for this property.
                    newTypeSensor_Ch1 = value;
                    this.RaisePropertyChanged("NewTypeSensor_Ch1");
                }               
            }
        }
        /// <summary>
        /// Same change-only rule as channel 1: assigning "A", "A", "B" in turn raises two events,
        /// not three.
        /// </summary>
        public string NewTypeSensor_Ch2
        {
            get
            {
                return newTypeSensor_Ch2;
            }
            set
            {
                if (newTypeSensor_Ch2 != value)
                {
                    newTypeSensor_Ch2 = value;
                    this.RaisePropertyChanged("NewTypeSensor_Ch2");
                }                              
            }
        }
        #endregion
        #region  Задание режима работы
        /// <summary>
        /// NewMode and NewWire go back to notifying on every assignment, so listeners here may see
        /// repeats that the NewTypeSensor properties suppress.
        /// </summary>
        public string NewMode_Ch1
        {
            get
            {
                return newMode_Ch1;
            }
            set
            {
                newMode_Ch1 = value;
                this.RaisePropertyChanged("NewMode_Ch1");
            }
        }

        public string NewMode_Ch2
        {
            get
            {
                return newMode_Ch2;
            }
            set
            {
                newMode_Ch2 = value;
                this.RaisePropertyChanged("NewMode_Ch2");
            }
        }
        #endregion
        #region Задание количества проводов
        /// <summary>
        /// Wire counts are stored as text too, so "3" and "3 " are different values and both are
        /// accepted.
        /// </summary>
        public string NewWire_Ch1
        {
            get
            {
                return newWire_Ch1;
            }
            set
            {
                newWire_Ch1 = value;
                this.RaisePropertyChanged("NewWire_Ch1");
            }
        }
        public string NewWire_Ch2
        {
            get
            {
                return newWire_Ch2;
            }
            set
            {
                newWire_Ch2 = value;
                this.RaisePropertyChanged("NewWire_Ch2");
            }
        }
        #endregion
        #endregion

        #region Доступность выпадающих списков
        #region CH 1
        /// <summary>
        /// Each Ui flag is a plain bool with no link to the text it sits beside; setting a flag to
        /// false leaves the matching string in place.
        /// </summary>
        public bool UiCurrentSensorType_Ch1
        {
            get
            {
                return uiCurrentSensorCh1;
            }
            set
            {
                uiCurrentSensorCh1 = value;
                RaisePropertyChanged("UiCurrentSensorType_Ch1");
            }
        }
        public bool UiCurrentMode_Ch1
        {
            get
            {
                return uiCurrentMode_Ch1;
            }
            set
            {
                uiCurrentMode_Ch1 = value;
                RaisePropertyChanged("UiCurrentMode_Ch1");
            }
        }
        public bool UiCurrentWire_Ch1
        {
            get
            {
                return uiCurrentWire_Ch1;
            }
            set
            {
                uiCurrentWire_Ch1 = value;
                RaisePropertyChanged("UiCurrentWire_Ch1");
            }
        }
        public bool UiTemperatureOnChanel_1
        {
            get
            {
                return uiTemperatureOnChanel_1;
            }
            set
            {
                uiTemperatureOnChanel_1 = value;
                RaisePropertyChanged("UiTemperatureOnChanel_1");
            }
        }
        public bool UiTermoEDS_Ch1
        {
            get
            {
                return uiTermoEDS_Ch1;
            }
            set
            {
                uiTermoEDS_Ch1 = value;
                RaisePropertyChanged("UiTermoEDS_Ch1");
            }
        }
        public bool UiColdJunctionOfTheThermocouple_Ch1
        {
            get
            {
                return uiColdJunctionOfTheThermocouple_Ch1;
            }
            set
            {
                uiColdJunctionOfTheThermocouple_Ch1 = value;
                RaisePropertyChanged("UiColdJunctionOfTheThermocouple_Ch1");
            }
        }
        public bool UiNominalResistance_Ch1
        {
            get
            {
                return uiNominalResistance_Ch1;
            }
            set
            {
                uiNominalResistance_Ch1 = value;
                RaisePropertyChanged("UiNominalResistance_Ch1");
            }
        }
        public bool UiTheConditionOfTheOutputCircuit_Ch1
        {
            get
            {
                return uiTheConditionOfTheOutputCircuit_Ch1;
            }
            set
            {
                uiTheConditionOfTheOutputCircuit_Ch1 = value;
                RaisePropertyChanged("UiTheConditionOfTheOutputCircuit_Ch1");
            }
        }
        public bool UiCurrentMinTemperature_Ch1
        {
            get
            {
                return uiCurrentMinTemperature_Ch1;
            }
            set
            {
                uiCurrentMinTemperature_Ch1 = value;
                RaisePropertyChanged("UiCurrentMinTemperature_Ch1");
            }
        }
        public bool UiCurrentMaxTemperature_Ch1
        {
            get
            {
                return uiCurrentMaxTemperature_Ch1;
            }
            set
            {
                uiCurrentMaxTemperature_Ch1 = value;
                RaisePropertyChanged("UiCurrentMaxTemperature_Ch1");
            }
        }

        /// <summary>
        /// The New flags are independent of the Current flags; enabling one group does not disable
        /// the other, so a caller switching between them must set both groups.
        /// </summary>
        public bool UiNewTypeSensor_Ch1
        {
            get
            {
                return uiNewTypeSensor_Ch1;
            }
            set
            {
                uiNewTypeSensor_Ch1 = value;
                RaisePropertyChanged("UiNewTypeSensor_Ch1");
            }
        }
        public bool UiNewMode_Ch1
        {
            get
            {
                return uiNewMode_Ch1;
            }
            set
            {
                uiNewMode_Ch1 = value;
                RaisePropertyChanged("UiNewMode_Ch1");
            }
        }
        public bool UiNewWire_Ch1
        {
            get
            {
                return uiNewWire_Ch1;
            }
            set
            {
                uiNewWire_Ch1 = value;
                RaisePropertyChanged("UiNewWire_Ch1");
            }
        }
        public bool UiNewMinTemperature_Ch1
        {
            get
            {
                return uiNewMinTemperature_Ch1;
            }
            set
            {
                uiNewMinTemperature_Ch1 = value;
                RaisePropertyChanged("UiNewMinTemperature_Ch1");
            }
        }
        public bool UiNewMaxTemperature_Ch1
        {
            get
            {
                return uiNewMaxTemperature_Ch1;
            }
            set
            {
                uiNewMaxTemperature_Ch1 = value;
                RaisePropertyChanged("UiNewMaxTemperature_Ch1");
            }
        }

        /// <summary>
        /// This flag and CheckBoxDoNotuseColdJunctioTemperature_Ch1 differ in spelling ("Use"
        /// against "use"); each notice keeps its own spelling, and a listener must use the exact
        /// one.
        /// </summary>
        public bool UiDoNotUseColdJunctioTemperature_Ch1
        {
            get
            {
                return uiDoNotUseColdJunctioTemperature_Ch1;
            }
            set
            {
                uiDoNotUseColdJunctioTemperature_Ch1 = value;
                RaisePropertyChanged("UiDoNotUseColdJunctioTemperature_Ch1");
            }
        }
        #endregion
        #region CH 2
        /// <summary>
        /// Channel 2 flags mirror channel 1 one for one, and each setter notifies on every
        /// assignment, with no equality check.
        /// </summary>
        public bool UiCurrentSensorType_Ch2
        {
            get
            {
                return uiCurrentSensorCh2;
            }
            set
            {
                uiCurrentSensorCh2 = value;
                RaisePropertyChanged("UiCurrentSensorType_Ch2");
            }
        }
        public bool UiCurrentMode_Ch2
        {
            get
            {
                return uiCurrentMode_Ch2;
            }
            set
            {
                uiCurrentMode_Ch2 = value;
                RaisePropertyChanged("UiCurrentMode_Ch2");
            }
        }
        public bool UiCurrentWire_Ch2
        {
            get
            {
                return uiCurrentWire_Ch2;
            }
            set
            {
                uiCurrentWire_Ch2 = value;
                RaisePropertyChanged("UiCurrentWire_Ch2");
            }
        }
        public bool UiTemperatureOnChanel_2
        {
            get
            {
                return uiTemperatureOnChanel_2;
            }
            set
            {
                uiTemperatureOnChanel_2 = value;
                RaisePropertyChanged("UiTemperatureOnChanel_2");
            }
        }
        public bool UiTermoEDS_Ch2
        {
            get
            {
                return uiTermoEDS_Ch2;
            }
            set
            {
                uiTermoEDS_Ch2 = value;
                RaisePropertyChanged("UiTermoEDS_Ch2");
            }
        }
        public bool UiColdJunctionOfTheThermocouple_Ch2
        {
            get
            {
                return uiColdJunctionOfTheThermocouple_Ch2;
            }
            set
            {
                uiColdJunctionOfTheThermocouple_Ch2 = value;
                RaisePropertyChanged("UiColdJunctionOfTheThermocouple_Ch2");
            }
        }
        public bool UiNominalResistance_Ch2
        {
            get
            {
                return uiNominalResistance_Ch2;
            }
            set
            {
                uiNominalResistance_Ch2 = value;
                RaisePropertyChanged("UiNominalResistance_Ch2");
            }
        }
        public bool UiTheConditionOfTheOutputCircuit_Ch2
        {
            get
            {
                return uiTheConditionOfTheOutputCircuit_Ch2;
            }
            set
            {
                uiTheConditionOfTheOutputCircuit_Ch2 = value;
                RaisePropertyChanged("UiTheConditionOfTheOutputCircuit_Ch2");
            }
        }
        public bool UiCurrentMinTemperature_Ch2
        {
            get
            {
                return uiCurrentMinTemperature_Ch2;
            }
            set
            {
                uiCurrentMinTemperature_Ch2 = value;
                RaisePropertyChanged("UiCurrentMinTemperature_Ch2");
            }
        }
        public bool UiCurrentMaxTemperature_Ch2
        {
            get
            {
                return uiCurrentMaxTemperature_Ch2;
            }
            set
            {
                uiCurrentMaxTemperature_Ch2 = value;
                RaisePropertyChanged("UiCurrentMaxTemperature_Ch2");
            }
        }

        public bool UiNewTypeSensor_Ch2
        {
            get
            {
                return uiNewTypeSensor_Ch2;
            }
            set
            {
                uiNewTypeSensor_Ch2 = value;
                RaisePropertyChanged("UiNewTypeSensor_Ch2");
            }
        }
        public bool UiNewMode_Ch2
        {
            get
            {
                return uiNewMode_Ch2;
            }
            set
            {
                uiNewMode_Ch2 = value;
                RaisePropertyChanged("UiNewMode_Ch2");
            }
        }
        public bool UiNewWire_Ch2
        {
            get
            {
                return uiNewWire_Ch2;
            }
            set
            {
                uiNewWire_Ch2 = value;
                RaisePropertyChanged("UiNewWire_Ch2");
            }
        }
        public bool UiNewMinTemperature_Ch2
        {
            get
            {
                return uiNewMinTemperature_Ch2;
            }
            set
            {
                uiNewMinTemperature_Ch2 = value;
                RaisePropertyChanged("UiNewMinTemperature_Ch2");
            }
        }
        public bool UiNewMaxTemperature_Ch2
        {
            get
            {
                return uiNewMaxTemperature_Ch2;
            }
            set
            {
                uiNewMaxTemperature_Ch2 = value;
                RaisePropertyChanged("UiNewMaxTemperature_Ch2");
            }
        }

        /// <summary>
        /// Pairs with CheckBoxDoNotuseColdJunctioTemperature_Ch2 in the same way that the channel 1
        /// flag pairs with its checkbox.
        /// </summary>
        public bool UiDoNotUseColdJunctioTemperature_Ch2
        {
            get
            {
                return uiDoNotUseColdJunctioTemperature_Ch2;
            }
            set
            {
                uiDoNotUseColdJunctioTemperature_Ch2 = value;
                RaisePropertyChanged("UiDoNotUseColdJunctioTemperature_Ch2");
            }
        }
        #endregion
        #endregion

        #region ProgressBar
        /// <summary>
        /// The notice uses the public name ValueProgressBar, which is what the binding resolves.
        /// </summary>
        public int ValueProgressBar
        {
            get
            {
                return valueProgressBar;
            }
            // Each assignment raises an event, so setting 10 and then 10 again sends two notices
            // with the same value.
            set
            {
                valueProgressBar = value;
                RaisePropertyChanged("ValueProgressBar");
            }
        }
        #endregion

        #region доступность кнопки подключения/Записи
        /// <summary>
        /// No code here ties the three flags below together, so any combination, such as all three
        /// true, can be set.
        /// </summary>
        public bool UiConnectBtn
        {
            get
            {
                return uiConnectBtn;
            }
            set
            {
                uiConnectBtn = value;
                RaisePropertyChanged("UiConnectBtn");
            }
        }
        public bool UiWriteBtn
        {
            get
            {
                return uiWriteBtn;
            }
            set
            {
                uiWriteBtn = value;
                RaisePropertyChanged("UiWriteBtn");
            }
        }
        public bool UiComPort
        {
            get
            {
                return uiComPort;
            }
            set
            {
                uiComPort = value;
                RaisePropertyChanged("UiComPort");
            }
        }
        #endregion

        #region Значения чекбоксов
        /// <summary>
        /// The value is stored without reading this channel's Ui flag, so it can change even while
        /// that flag is false.
        /// </summary>
        public bool CheckBoxDoNotuseColdJunctioTemperature_Ch1
        {
            get
            {
                return checkBoxDoNotuseColdJunctioTemperature_Ch1;
            }
            set
            {
                checkBoxDoNotuseColdJunctioTemperature_Ch1 = value;
                RaisePropertyChanged("CheckBoxDoNotuseColdJunctioTemperature_Ch1");
            }
        }
        /// <summary>
        /// Channel 2 checkbox, with the same rules as channel 1: any bool is stored and announced
        /// on every assignment.
        /// </summary>
        public bool CheckBoxDoNotuseColdJunctioTemperature_Ch2
        {
            get
            {
                return checkBoxDoNotuseColdJunctioTemperature_Ch2;
            }
            set
            {
                checkBoxDoNotuseColdJunctioTemperature_Ch2 = value;
                RaisePropertyChanged("CheckBoxDoNotuseColdJunctioTemperature_Ch2");
            }
        }
        #endregion
        #endregion
    }
}
