/*
 * Holds the sensor, wiring and output-mode vocabulary: Russian display texts, the command strings
 * exchanged with the device, tables that convert between combo-box indices, display names and
 * commands, and numeric ranges. The private constructor fills everything once, and the instance is
 * reached through the lazily created SingletonPoint. Several tables are inverses of each other or
 * share an index space, so adding or reordering a sensor means editing every matching table. A
 * repeated key makes Add throw while the instance is being built.
 */
using System.Collections.Generic;

namespace AncillaryBarrierTools
{
    public class StaticNamesAndDictionaries
    {
        private static StaticNamesAndDictionaries singletonPoint;
        /// <summary>
        /// Builds the instance on first access. Because the constructor fills every table, a caller
        /// gets them complete once the getter returns.
        /// </summary>
        public static StaticNamesAndDictionaries SingletonPoint
        {
            get
            {
                if (singletonPoint == null)
                {
                    singletonPoint = new StaticNamesAndDictionaries();
                }
                return singletonPoint;
            }
        }

        /// <summary>
        /// Display names of the resistance sensors. They also serve as keys in the name-based
        /// tables below.
        /// </summary>
        public readonly string _PT50 = "PT50";
        public readonly string _PT100 = "PT100";
        public readonly string _PT1000 = "PT1000";

        public readonly string _CU100 = "Cu100";
        public readonly string _CU100M = "Cu100M";

        /// <summary>
        /// The two mode strings serve both as display text and as commands: modeBoxCommands maps
        /// indices to these same values.
        /// </summary>
        public readonly string _MODE_0_20 = "0-20";
        public readonly string _MODE_4_20 = "4-20";

        /// <summary>
        /// Command strings for the resistance sensors. sensorsCommandsForSet maps names to them and
        /// sensorsCommandsAndNames maps them back, so both directions must stay in step.
        /// </summary>
        public readonly string _PT50_COMMAND = "pt50_385";
        public readonly string _PT100_COMMAND = "pt100_385";
        public readonly string _PT1000_COMMAND = "pt1000_385";

        public readonly string _CU100_COMMAND = "cu100_427";
        public readonly string _CU100M_COMMAND = "cu100_428";

        /// <summary>
        /// Wiring commands, paired with the display names below through circuitsCommandsForSet and
        /// circuitsCommandsAndNames.
        /// </summary>
        public readonly string _2WIRE_COMMAND = "2wire";
        public readonly string _3WIRE_COMMAND = "3wire";
        public readonly string _4WIRE_COMMAND = "4wire";

        public readonly string _2WIRE_NAME = "2-проводная";
        public readonly string _3WIRE_NAME = "3-проводная";
        public readonly string _4WIRE_NAME = "4-проводная";

        //TERMOPAIR
        public readonly string _TERMOPAIR_TYPE_R = "Термопара типа R";
        public readonly string _TERMOPAIR_TYPE_S = "Термопара типа S";
        public readonly string _TERMOPAIR_TYPE_B = "Термопара типа B";
        public readonly string _TERMOPAIR_TYPE_J = "Термопара типа J";
        public readonly string _TERMOPAIR_TYPE_T = "Термопара типа T";
        public readonly string _TERMOPAIR_TYPE_E = "Термопара типа E";
        public readonly string _TERMOPAIR_TYPE_K = "Термопара типа K";
        public readonly string _TERMOPAIR_TYPE_N = "Термопара типа N";
        public readonly string _TERMOPAIR_TYPE_L = "Термопара типа L";

        /// <summary>
        /// Each thermocouple command is tcouple followed by the type letter, one for each name
        /// above.
        /// </summary>
        public readonly string _TERMOPAIR_TYPE_R_COMMAND = "tcoupleR";
        public readonly string _TERMOPAIR_TYPE_S_COMMAND = "tcoupleS";
        public readonly string _TERMOPAIR_TYPE_B_COMMAND = "tcoupleB";
        public readonly string _TERMOPAIR_TYPE_J_COMMAND = "tcoupleJ";
        public readonly string _TERMOPAIR_TYPE_T_COMMAND = "tcoupleT";
        public readonly string _TERMOPAIR_TYPE_E_COMMAND = "tcoupleE";
        public readonly string _TERMOPAIR_TYPE_K_COMMAND = "tcoupleK";
        public readonly string _TERMOPAIR_TYPE_N_COMMAND = "tcoupleN";
        public readonly string _TERMOPAIR_TYPE_L_COMMAND = "tcoupleL";
        //TERMOPAIR

        public readonly string _CUSTOM_RTD_COMMAND = "customRtd";
        public readonly string _CUSTOM_EDS_COMMAND = "customMV";
        public readonly string _SENSOR_OFF_COMMAND = "NoSensor";

        public readonly string _CUSTOM_RTD = "Произвольное термосопротивление";
        public readonly string _CUSTOM_EDS = "Произвольный источник ЭДС";
        public readonly string _SENSOR_OFF = "Выключен";

        /// <summary>
        /// These five tables act as sets: every value is true, so only whether a key is present
        /// matters, for example when testing whether a name is a thermocouple.
        /// </summary>
        public Dictionary<string, bool> sensorsOfTcouple;
        public Dictionary<string, bool> sensorsOfRTD;
        public Dictionary<string, bool> onlyResistSensors;
        public Dictionary<string, bool> onlyEdsSensors;
        public Dictionary<string, bool> NoneSensors;

        // для выбора сенсора в основном окне
        public Dictionary<string, int> comboBoxIndex;

        // для калибровочных окон при выборе сенсора
        public Dictionary<int, int> rtdCalibrateIndex;
        /// <summary>
        /// sensorsBoxNames is the inverse of the sensor part of comboBoxIndex: index 3 gives the
        /// type R name, and comboBoxIndex maps that name back to 3.
        /// </summary>
        public Dictionary<int, string> sensorsBoxNames;

        /// <summary>
        /// modeBoxCommands and circuitsBoxCommands turn a combo-box index into a command. The
        /// wiring order of 2, 3 and 4 wires matches indices 0, 1 and 2 of the wiring names in
        /// comboBoxIndex.
        /// </summary>
        public Dictionary<int, string> modeBoxCommands;
        public Dictionary<int, string> circuitsBoxCommands;
        /// <summary>
        /// edsCalibrateCommands orders its thermocouples J, T, B rather than alphabetically.
        /// standardEDSRange uses the same indices, so the two must change together.
        /// </summary>
        public Dictionary<int, string> edsCalibrateCommands;

        // для калибровочных окон при закрытии
        public Dictionary<string, string> sensorsCommandsForSet;
        /// <summary>
        /// Turns wiring display names into wiring commands.
        /// </summary>
        public Dictionary<string, string> circuitsCommandsForSet;

        // при получении настроек от барьера
        public Dictionary<string, string> sensorsCommandsAndNames;
        /// <summary>
        /// sensorsCommandsAndNames and this table are exact inverses of the two ForSet tables, so a
        /// command read back from the device maps to its display name.
        /// </summary>
        public Dictionary<string, string> circuitsCommandsAndNames;

        // для запоминания индекса - для совместного использования с окном калибровкой унифицированного сигнала
        public Dictionary<int, KeyValuePair<string, string> > rtdCommands;

        // для вывода диапазонов имерений и нагнетания в основном окне
        public Dictionary<string, KeyValuePair<float, float>> sensorsRange;
        /// <summary>
        /// standardRTDRange and standardEDSRange are keyed by calibration indices rather than by
        /// names.
        /// </summary>
        public Dictionary<int, KeyValuePair<float, float>> standardRTDRange;
        public Dictionary<int, KeyValuePair<float, float>> standardEDSRange;

        private StaticNamesAndDictionaries()
        {
            // Nine thermocouple names, R through L, added in the same order as their combo indices
            // 3 to 11.
            sensorsOfTcouple = new Dictionary<string, bool>();
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_R, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_S, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_B, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_J, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_T, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_E, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_K, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_N, true);
            sensorsOfTcouple.Add(_TERMOPAIR_TYPE_L, true);

            // This set holds the five standard resistance thermometers. The custom resistance,
            // custom voltage and sensor-off choices each sit in their own one-entry set.
            sensorsOfRTD = new Dictionary<string, bool>();
            sensorsOfRTD.Add(_PT50, true);
            sensorsOfRTD.Add(_PT100, true);
            sensorsOfRTD.Add(_PT1000, true);
            sensorsOfRTD.Add(_CU100, true);
            sensorsOfRTD.Add(_CU100M, true);

            onlyResistSensors = new Dictionary<string, bool>();
            onlyResistSensors.Add(_CUSTOM_RTD, true);

            onlyEdsSensors = new Dictionary<string, bool>();
            onlyEdsSensors.Add(_CUSTOM_EDS, true);

            NoneSensors = new Dictionary<string, bool>();
            NoneSensors.Add(_SENSOR_OFF, true);

            comboBoxIndex = new Dictionary<string, int>();
            comboBoxIndex.Add(_PT50, 0);
            comboBoxIndex.Add(_PT100, 1);
            comboBoxIndex.Add(_PT1000, 2);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_R, 3);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_S, 4);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_B, 5);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_J, 6);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_T, 7);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_E, 8);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_K, 9);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_N, 10);
            comboBoxIndex.Add(_TERMOPAIR_TYPE_L, 11);
            comboBoxIndex.Add(_CU100, 12);
            comboBoxIndex.Add(_CU100M, 13);
            comboBoxIndex.Add(_CUSTOM_RTD, 14);
            comboBoxIndex.Add(_CUSTOM_EDS, 15);
            comboBoxIndex.Add(_SENSOR_OFF, 16);

            comboBoxIndex.Add(_2WIRE_NAME, 0);
            comboBoxIndex.Add(_3WIRE_NAME, 1);
            comboBoxIndex.Add(_4WIRE_NAME, 2);

            comboBoxIndex.Add(_MODE_0_20, 0);
            comboBoxIndex.Add(_MODE_4_20, 1);

            // Identity map over the four calibration indices 0 to 3, the same keys used by
            // rtdCommands and standardRTDRange.
            rtdCalibrateIndex = new Dictionary<int, int>();
            rtdCalibrateIndex.Add(0, 0);
            rtdCalibrateIndex.Add(1, 1);
            rtdCalibrateIndex.Add(2, 2);
            rtdCalibrateIndex.Add(3, 3);

            sensorsBoxNames = new Dictionary<int, string>();
            sensorsBoxNames.Add(0, _PT50);
            sensorsBoxNames.Add(1, _PT100);
            sensorsBoxNames.Add(2, _PT1000);
            sensorsBoxNames.Add(3, _TERMOPAIR_TYPE_R);
            sensorsBoxNames.Add(4, _TERMOPAIR_TYPE_S);
            sensorsBoxNames.Add(5, _TERMOPAIR_TYPE_B);
            sensorsBoxNames.Add(6, _TERMOPAIR_TYPE_J);
            sensorsBoxNames.Add(7, _TERMOPAIR_TYPE_T);
            sensorsBoxNames.Add(8, _TERMOPAIR_TYPE_E);
            sensorsBoxNames.Add(9, _TERMOPAIR_TYPE_K);
            sensorsBoxNames.Add(10, _TERMOPAIR_TYPE_N);
            sensorsBoxNames.Add(11, _TERMOPAIR_TYPE_L);
            sensorsBoxNames.Add(12, _CU100);
            sensorsBoxNames.Add(13, _CU100M);
            sensorsBoxNames.Add(14, _CUSTOM_RTD);
            sensorsBoxNames.Add(15, _CUSTOM_EDS);
            sensorsBoxNames.Add(16, _SENSOR_OFF);

            modeBoxCommands = new Dictionary<int, string>();
            modeBoxCommands.Add(0, _MODE_0_20);
            modeBoxCommands.Add(1, _MODE_4_20);

            circuitsBoxCommands = new Dictionary<int, string>();
            circuitsBoxCommands.Add(0, _2WIRE_COMMAND);
            circuitsBoxCommands.Add(1, _3WIRE_COMMAND);
            circuitsBoxCommands.Add(2, _4WIRE_COMMAND);

            edsCalibrateCommands = new Dictionary<int, string>();
            edsCalibrateCommands.Add(0, _TERMOPAIR_TYPE_J_COMMAND);
            edsCalibrateCommands.Add(1, _TERMOPAIR_TYPE_T_COMMAND);
            edsCalibrateCommands.Add(2, _TERMOPAIR_TYPE_B_COMMAND);


            sensorsCommandsForSet = new Dictionary<string, string>();
            // Keys are display names and values are command strings. All 17 sensor choices are
            // listed, so any value from sensorsBoxNames can be looked up here.
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_R, _TERMOPAIR_TYPE_R_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_S, _TERMOPAIR_TYPE_S_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_B, _TERMOPAIR_TYPE_B_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_J, _TERMOPAIR_TYPE_J_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_T, _TERMOPAIR_TYPE_T_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_E, _TERMOPAIR_TYPE_E_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_K, _TERMOPAIR_TYPE_K_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_N, _TERMOPAIR_TYPE_N_COMMAND);
            sensorsCommandsForSet.Add(_TERMOPAIR_TYPE_L, _TERMOPAIR_TYPE_L_COMMAND);
            sensorsCommandsForSet.Add(_PT50, _PT50_COMMAND);
            sensorsCommandsForSet.Add(_PT100, _PT100_COMMAND);
            sensorsCommandsForSet.Add(_PT1000, _PT1000_COMMAND);
            sensorsCommandsForSet.Add(_CU100, _CU100_COMMAND);
            sensorsCommandsForSet.Add(_CU100M, _CU100M_COMMAND);
            sensorsCommandsForSet.Add(_CUSTOM_RTD, _CUSTOM_RTD_COMMAND);
            sensorsCommandsForSet.Add(_CUSTOM_EDS, _CUSTOM_EDS_COMMAND);
            sensorsCommandsForSet.Add(_SENSOR_OFF, _SENSOR_OFF_COMMAND);

            circuitsCommandsForSet = new Dictionary<string, string>();
            circuitsCommandsForSet.Add(_2WIRE_NAME, _2WIRE_COMMAND);
            circuitsCommandsForSet.Add(_3WIRE_NAME, _3WIRE_COMMAND);
            circuitsCommandsForSet.Add(_4WIRE_NAME, _4WIRE_COMMAND);

            sensorsCommandsAndNames = new Dictionary<string, string>();
            // Inverse of sensorsCommandsForSet: pt1000_385 gives PT1000 and tcoupleK gives the
            // type K name.
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_R_COMMAND, _TERMOPAIR_TYPE_R);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_S_COMMAND, _TERMOPAIR_TYPE_S);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_B_COMMAND, _TERMOPAIR_TYPE_B);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_J_COMMAND, _TERMOPAIR_TYPE_J);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_T_COMMAND, _TERMOPAIR_TYPE_T);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_E_COMMAND, _TERMOPAIR_TYPE_E);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_K_COMMAND, _TERMOPAIR_TYPE_K);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_N_COMMAND, _TERMOPAIR_TYPE_N);
            sensorsCommandsAndNames.Add(_TERMOPAIR_TYPE_L_COMMAND, _TERMOPAIR_TYPE_L);
            sensorsCommandsAndNames.Add(_PT50_COMMAND, _PT50);
            sensorsCommandsAndNames.Add(_PT100_COMMAND, _PT100);
            sensorsCommandsAndNames.Add(_PT1000_COMMAND, _PT1000);
            sensorsCommandsAndNames.Add(_CU100_COMMAND, _CU100);
            sensorsCommandsAndNames.Add(_CU100M_COMMAND, _CU100M);
            sensorsCommandsAndNames.Add(_CUSTOM_EDS_COMMAND, _CUSTOM_EDS);
            sensorsCommandsAndNames.Add(_CUSTOM_RTD_COMMAND, _CUSTOM_RTD);
            sensorsCommandsAndNames.Add(_SENSOR_OFF_COMMAND, _SENSOR_OFF);

            circuitsCommandsAndNames = new Dictionary<string, string>();
            circuitsCommandsAndNames.Add(_2WIRE_COMMAND, _2WIRE_NAME);
            circuitsCommandsAndNames.Add(_3WIRE_COMMAND, _3WIRE_NAME);
            circuitsCommandsAndNames.Add(_4WIRE_COMMAND, _4WIRE_NAME);

            rtdCommands = new Dictionary<int, KeyValuePair<string, string>>();
            // Each calibration index stands for a sensor and wiring pair: 0 is PT100 3-wire, 1 is
            // PT100 4-wire, 2 is PT1000 3-wire and 3 is PT1000 4-wire. For example, index 2 yields
            // the pair pt1000_385 and 3wire.
            KeyValuePair<string, string> tmpPair = new KeyValuePair<string, string>(_PT100_COMMAND, _3WIRE_COMMAND);
            rtdCommands.Add(0, tmpPair);

            tmpPair = new KeyValuePair<string, string>(_PT100_COMMAND, _4WIRE_COMMAND);
            rtdCommands.Add(1, tmpPair);

            tmpPair = new KeyValuePair<string, string>(_PT1000_COMMAND, _3WIRE_COMMAND);
            rtdCommands.Add(2, tmpPair);

            tmpPair = new KeyValuePair<string, string>(_PT1000_COMMAND, _4WIRE_COMMAND);
            rtdCommands.Add(3, tmpPair);

            sensorsRange = new Dictionary<string, KeyValuePair<float, float>>();

            // In every range the Key is the smaller number and the Value the larger, for example
            // PT100 spans -200 to 850. All 17 sensor names get an entry.
            KeyValuePair<float, float> tmpRange = new KeyValuePair<float, float>(-200, 850);
            sensorsRange.Add(_PT100, tmpRange);

            tmpRange = new KeyValuePair<float, float>(-200, 850);
            sensorsRange.Add(_PT1000, tmpRange);

            // PT50 starts lower than the other platinum sensors, at -250.
            tmpRange = new KeyValuePair<float, float>(-250, 850);
            sensorsRange.Add(_PT50, tmpRange);

            tmpRange = new KeyValuePair<float, float>(0, 1700);
            sensorsRange.Add(_TERMOPAIR_TYPE_R, tmpRange);
            tmpRange = new KeyValuePair<float, float>(0, 1700);
            sensorsRange.Add(_TERMOPAIR_TYPE_S, tmpRange);
            // Type B is the only thermocouple whose range starts above zero, at 600.
            tmpRange = new KeyValuePair<float, float>(600, 1800);
            sensorsRange.Add(_TERMOPAIR_TYPE_B, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 1200);
            sensorsRange.Add(_TERMOPAIR_TYPE_J, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 400);
            sensorsRange.Add(_TERMOPAIR_TYPE_T, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 1000);
            sensorsRange.Add(_TERMOPAIR_TYPE_E, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 1300);
            sensorsRange.Add(_TERMOPAIR_TYPE_K, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 1300);
            sensorsRange.Add(_TERMOPAIR_TYPE_N, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 900);
            sensorsRange.Add(_TERMOPAIR_TYPE_L, tmpRange);

            tmpRange = new KeyValuePair<float, float>(-200, 260);
            sensorsRange.Add(_CU100, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-200, 200);
            sensorsRange.Add(_CU100M, tmpRange);

            tmpRange = new KeyValuePair<float, float>(0, 3000);
            sensorsRange.Add(_CUSTOM_RTD, tmpRange);
            tmpRange = new KeyValuePair<float, float>(-10, 100);
            sensorsRange.Add(_CUSTOM_EDS, tmpRange);

            // The sensor-off choice gets a zero-width range, 0 to 0, so a lookup for it still
            // succeeds.
            tmpRange = new KeyValuePair<float, float>(0, 0);
            sensorsRange.Add(_SENSOR_OFF, tmpRange);


            standardRTDRange = new Dictionary<int, KeyValuePair<float, float>>();
            // KeyValuePair is a struct, so adding tmpRange under two keys stores two independent
            // copies. Indices 0 and 1 (PT100) get 100 to 300, and indices 2 and 3 (PT1000) get ten
            // times that, 1000 to 3000.
            tmpRange = new KeyValuePair<float, float>(100, 300);
            standardRTDRange.Add(0, tmpRange);
            standardRTDRange.Add(1, tmpRange);

            tmpRange = new KeyValuePair<float, float>(1000, 3000);
            standardRTDRange.Add(2, tmpRange);
            standardRTDRange.Add(3, tmpRange);

            // Keyed by the edsCalibrateCommands index. Index 1, the T thermocouple, gets -10 to
            // 70.
            standardEDSRange = new Dictionary<int, KeyValuePair<float, float> > ();
            tmpRange = new KeyValuePair<float, float>(-10, 110);
            // Index 0, the J thermocouple, spans -10 to 110.
            standardEDSRange.Add(0, tmpRange);

            tmpRange = new KeyValuePair<float, float>(-10, 70);
            standardEDSRange.Add(1, tmpRange);

            tmpRange = new KeyValuePair<float, float>(-10, 35);
            // Index 2, the B thermocouple, has the narrowest span, -10 to 35. All three entries
            // share the lower bound of -10.
            standardEDSRange.Add(2, tmpRange);
        }
    }
}
