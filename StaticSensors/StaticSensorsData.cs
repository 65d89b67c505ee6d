/*
 * Defines ConfSettings, a nested holder of one configuration: name, command, float temperature
 * limits, mode list, wire map kept sorted by key, sensor type and update commands. Its collections
 * start null until assigned.
 */
using System.Collections.Generic;

namespace StaticSensors
{
    public class StaticSensorsData
    {

        public StaticSensorsData()
        {

        }

        public class ConfSettings
        {
            public string Name { get; set; }
            public string Command { get; set; }
            public float MinTemperature { get; set; }
            public float MaxTemperature { get; set; }
            public List<string> ModeSettings { get; set; }
            public SortedList<string, string> WireSettings { get; set; }
            public string TypeSensor { get; set; }

            public List<string> UpdateCmd  { get; set; }
        }
    }  
}
