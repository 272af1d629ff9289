// Stand-in for the host's (RobotStudio-like CAD host) selection, display units and configuration: only what MultiMove calls.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(object selectionObject)
        {
            SelectionObject = selectionObject;
        }

        public object SelectionObject { get; }
    }

    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    public static class Selection
    {
        public static SelectionCollection SelectedObjects { get; } = new SelectionCollection();
    }

    public class SelectionCollection
    {
        private readonly List<object> m_objects = new List<object>();

        internal SelectionCollection()
        {
        }

        public event SelectionEventHandler ObjectAdded;

        public object SingleSelectedObject => m_objects.Count == 1 ? m_objects[0] : null;

        public void Add(object item)
        {
            if (!m_objects.Contains(item))
            {
                m_objects.Add(item);
                ObjectAdded?.Invoke(this, new SelectionEventArgs(item));
            }
        }

        public void Remove(object item)
        {
            m_objects.Remove(item);
        }

        public void Clear()
        {
            m_objects.Clear();
        }
    }

    public class Quantity
    {
        private Quantity(string displayName, double perSI)
        {
            ActiveMeasuringUnit = new MeasuringUnit(displayName, perSI);
        }

        /// <summary>
        /// The units are fixed here at millimetres and degrees, whereas the host's
        /// ActiveMeasuringUnit follows the unit the user has chosen in the options.
        /// </summary>
        public static Quantity Length { get; } = new Quantity("mm", 1000);

        public static Quantity Angle { get; } = new Quantity("deg", 180 / System.Math.PI);

        public MeasuringUnit ActiveMeasuringUnit { get; }
    }

    public class MeasuringUnit
    {
        private readonly double m_perSI;

        internal MeasuringUnit(string displayName, double perSI)
        {
            DisplayName = displayName;
            m_perSI = perSI;
        }

        public string DisplayName { get; }

        public double ConvertFromSI(double value)
        {
            return value * m_perSI;
        }

        public double ConvertToSI(double value)
        {
            return value / m_perSI;
        }
    }

    public static class AppConfiguration
    {
        public static string Bin32Directory => AppDomain.CurrentDomain.BaseDirectory;
    }
}
