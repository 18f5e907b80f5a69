// Stand-in for System.Management, the Windows WMI service, which Mono here cannot give.
// A plain stand-in: this host raises no power events and lists no Windows accounts.
using System.Collections.Generic;

namespace System.Management
{
    public class WqlEventQuery
    {
        public WqlEventQuery(string eventClassName) { EventClassName = eventClassName; }
        public string EventClassName { get; }
    }

    public class SelectQuery
    {
        public SelectQuery(string className) { ClassName = className; }
        public string ClassName { get; }
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>();
        public PropertyData this[string name]
        {
            // An unknown name here adds and returns an empty entry whose Value is null, unlike
            // System.Management, which throws.
            get { PropertyData p; return properties.TryGetValue(name, out p) ? p : (properties[name] = new PropertyData()); }
        }
    }

    public class ManagementBaseObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
        public object this[string name] { get { return Properties[name].Value; } }
    }

    public class ManagementObject : ManagementBaseObject { }

    public class EventArrivedEventArgs : EventArgs
    {
        public EventArrivedEventArgs(ManagementBaseObject newEvent) { NewEvent = newEvent; }
        public ManagementBaseObject NewEvent { get; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher
    {
        public WqlEventQuery Query { get; set; }
        public event EventArrivedEventHandler EventArrived;
        public void Start() { }
        public void Stop() { }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(SelectQuery query) { }
        public IEnumerable<ManagementObject> Get() { return new ManagementObject[0]; }
    }
}
