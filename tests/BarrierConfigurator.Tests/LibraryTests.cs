/*
 * Checks three library pieces without a serial port. LogWriter's per-day log file gets a timed
 * line. StaticNamesAndDictionaries keeps its sensor maps consistent with one another. StaticData
 * raises PropertyChanged only on a real change. The two singletons are read through
 * SingletonPoint, while StaticData is built fresh so that only this test's handler sees its
 * events.
 */
using AncillaryBarrierTools;
using StaticSensors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BarrierConfigurator.Tests
{
    public class LibraryTests
    {
        #region LogWriter
        [Fact]
        public void LogWriteAppendsATimedLineToTheDaysFile()
        {
            // A Guid makes the text unique, so a line left by an earlier run cannot match.
            string message = "log test " + Guid.NewGuid();

            LogWriter.SingletonPoint.LogWrite(LogWriter.logLevel.Debug, message);

            string path = Path.GetDirectoryName(typeof(LogWriter).Assembly.Location) + "\\" + DateTime.Now.ToString("yyyy_MM_dd") + "_log.txt";
            // The expected last line is a bar, two spaces, a timestamp to the millisecond, two
            // spaces, then "|: " and the message; the Debug level does not appear in it.
            Assert.Matches(@"^\|  \d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}  \|: " + Regex.Escape(message) + "$", File.ReadLines(path).Last());
        }
        #endregion

        #region StaticNamesAndDictionaries
        [Fact]
        public void ComboBoxIndexAndSensorsBoxNamesMapEachSensorBothWays()
        {
            StaticNamesAndDictionaries names = StaticNamesAndDictionaries.SingletonPoint;

            // Both sides are sorted so that dictionary order does not matter: the set-command keys
            // and the box-name values must be the same names.
            Assert.Equal(names.sensorsCommandsForSet.Keys.OrderBy(name => name), names.sensorsBoxNames.Values.OrderBy(name => name));
            foreach (var pair in names.sensorsBoxNames)
            {
                // comboBoxIndex must map every box name back to the key it came from.
                Assert.Equal(pair.Key, names.comboBoxIndex[pair.Value]);
            }
        }

        [Fact]
        public void SensorsCommandsAndNamesIsTheInverseOfSensorsCommandsForSet()
        {
            StaticNamesAndDictionaries names = StaticNamesAndDictionaries.SingletonPoint;

            // Equal counts together with every value mapping back to its key make the two maps
            // exact inverses, so the values of sensorsCommandsForSet must also be distinct.
            Assert.Equal(names.sensorsCommandsForSet.Count, names.sensorsCommandsAndNames.Count);
            foreach (var pair in names.sensorsCommandsForSet)
            {
                Assert.Equal(pair.Key, names.sensorsCommandsAndNames[pair.Value]);
            }
        }
        #endregion

        #region StaticData
        [Fact]
        public void NewTypeSensorRaisesPropertyChangedOnlyWhenTheValueChanges()
        {
            StaticData data = new StaticData();
            List<string> raised = new List<string>();
            data.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            data.NewTypeSensor_Ch1 = "PT100_385";
            data.NewTypeSensor_Ch1 = "PT100_385";
            // Five assignments are expected to give three events. Each repeated value is silent,
            // and switching Ch2 to another value raises the event again.
            data.NewTypeSensor_Ch2 = "Выключен";
            data.NewTypeSensor_Ch2 = "Выключен";
            data.NewTypeSensor_Ch2 = "Термопара типа K";

            Assert.Equal(new[] { "NewTypeSensor_Ch1", "NewTypeSensor_Ch2", "NewTypeSensor_Ch2" }, raised);
        }
        #endregion
    }
}
