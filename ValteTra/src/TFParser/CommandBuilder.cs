namespace TFParser.CommandBuilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DaldaTra.GeoZones;
    using DaldaTra.VehiclesManagement.VehicleConfiguration;

    /// <summary>
    /// Builds a device command from a tracker command syntax (TrackerCommands.Syntax). The syntax
    /// is the command text with fields in braces: {SimNo}, {Servicepwd}, {BaseIP} ... take the
    /// vehicle configuration's value, {Zone1.Cx} the value of the vehicle's zone number 1, and
    /// any other field, written {Name} or {Name=default}, is a parameter the operator sets.
    /// </summary>
    public static class CommandBuilder
    {
        private static readonly Regex s_Field = new Regex(@"\{(?<name>[A-Za-z_][\w.]*)(=(?<value>[^}]*))?\}");

        public static Command BuildCommand(string syntax, VehicleConfiguration configuration, GeoZone[] zones)
        {
            if (syntax == null)
                throw new ArgumentNullException("syntax");

            var command = new Command(syntax);
            foreach (Match m in s_Field.Matches(syntax))
            {
                string name = m.Groups["name"].Value;
                if (command.Parameters.ContainsKey(name))
                    continue;
                string value = m.Groups["value"].Success ? m.Groups["value"].Value : "";
                string known;
                if (TryGetValue(name, configuration, zones, out known))
                    value = known;
                command.Parameters.Add(name, value);
            }
            return command;
        }

        private static bool TryGetValue(string name, VehicleConfiguration configuration, GeoZone[] zones, out string value)
        {
            value = null;
            string[] parts = name.Split('.');
            if (parts.Length == 1 && configuration != null)
            {
                var property = typeof(VehicleConfiguration).GetProperty(name);
                if (property != null)
                {
                    value = Convert.ToString(property.GetValue(configuration, null));
                    return true;
                }
            }
            else if (parts.Length == 2 && zones != null && parts[0].StartsWith("Zone", StringComparison.OrdinalIgnoreCase))
            {
                int number;
                var property = typeof(GeoZone).GetProperty(parts[1]);
                if (property != null && int.TryParse(parts[0].Substring(4), out number))
                {
                    GeoZone zone = zones.FirstOrDefault(z => z != null && z.ZoneNumber == number);
                    if (zone != null)
                    {
                        value = Convert.ToString(property.GetValue(zone, null));
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A command being built: its fields show as properties (e.g. in a PropertyGrid) and
    /// GenerateCommand puts their values into the syntax.
    /// </summary>
    public class Command : CustomTypeDescriptor
    {
        private static readonly Regex s_Field = new Regex(@"\{(?<name>[A-Za-z_][\w.]*)(=[^}]*)?\}");

        public Command(string syntax)
        {
            Syntax = syntax;
        }

        public string Syntax { get; }

        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public string GenerateCommand()
        {
            return s_Field.Replace(Syntax, m => Parameters[m.Groups["name"].Value]);
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return new PropertyDescriptorCollection(Parameters.Keys.Select(k => (PropertyDescriptor)new ParameterDescriptor(k)).ToArray());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        private class ParameterDescriptor : PropertyDescriptor
        {
            public ParameterDescriptor(string name) : base(name, null) { }

            public override Type ComponentType { get { return typeof(Command); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return typeof(string); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return ((Command)component).Parameters[Name]; }
            public override void SetValue(object component, object value)
            {
                ((Command)component).Parameters[Name] = Convert.ToString(value);
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }
}
