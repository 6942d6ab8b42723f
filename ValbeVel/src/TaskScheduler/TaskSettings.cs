/*
 * Classes mapped through XmlSerializer attributes to parts of a Windows scheduled-task definition:
 * the principal, the settings with their idle settings, and the actions with a single exec entry.
 * Every type is marked anonymous and placed in the task schema namespace, so no type name is
 * written and the elements are qualified with that namespace. Property names become element names
 * unless they carry XmlAttribute. Values such as LogonType, RunLevel or MultipleInstancesPolicy
 * are plain strings, so nothing here checks them against the words the schema allows.
 * ExecutionTimeLimit is written with the XML duration data type, and Priority is a byte.
 */
using System.Xml.Serialization;

namespace ValbeVel.TaskScheduler
{
    // https://msdn.microsoft.com/en-us/library/windows/desktop/bb736272(v=vs.85).aspx

    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskPrincipals
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381954(v=vs.85).aspx
        public TaskPrincipalsPrincipal Principal { get; set; }
    }

    // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381954(v=vs.85).aspx
    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskPrincipalsPrincipal
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381951(v=vs.85).aspx
        public string UserId { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa382073(v=vs.85).aspx
        public string LogonType { get; set; }

        // https://msdn.microsoft.com/en-us/library/aa382076(v=vs.85).aspx
        public string RunLevel { get; set; }

        // https://msdn.microsoft.com/en-us/library/aa381868(v=vs.85).aspx
        [XmlAttribute]
        public string id { get; set; }
    }

    // https://msdn.microsoft.com/en-us/library/windows/desktop/aa382069(v=vs.85).aspx
    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskSettings
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa382099(v=vs.85).aspx
        public string MultipleInstancesPolicy { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381927(v=vs.85).aspx
        public bool DisallowStartIfOnBatteries { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381876(v=vs.85).aspx
        public bool StopIfGoingOnBatteries { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381841(v=vs.85).aspx
        public bool AllowHardTerminate { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381930(v=vs.85).aspx
        public bool StartWhenAvailable { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381982(v=vs.85).aspx
        public bool RunOnlyIfNetworkAvailable { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381844(v=vs.85).aspx
        public TaskSettingsIdleSettings IdleSettings { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381955(v=vs.85).aspx
        public bool AllowStartOnDemand { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381932(v=vs.85).aspx
        public bool Enabled { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381875(v=vs.85).aspx
        public bool Hidden { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381931(v=vs.85).aspx
        public bool RunOnlyIfIdle { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381838(v=vs.85).aspx
        public bool WakeToRun { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381983(v=vs.85).aspx
        [XmlElement(DataType = "duration")]
        public string ExecutionTimeLimit { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa382008(v=vs.85).aspx
        public byte Priority { get; set; }
    }

    // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381844(v=vs.85).aspx
    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskSettingsIdleSettings
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381877(v=vs.85).aspx
        public bool StopOnIdleEnd { get; set; }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/aa381978(v=vs.85).aspx
        public bool RestartOnIdle { get; set; }
    }

    /// <summary>
    /// Holds exactly one exec entry, because Exec is a single property and not a list.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskActions
    {
        /// <summary>
        /// When left null, the serializer writes no Exec element.
        /// </summary>
        public TaskActionsExec Exec { get; set; }
        /// <summary>
        /// Context is written as an attribute on the Actions element rather than as a child
        /// element, and it is left out when null.
        /// </summary>
        [XmlAttribute]
        public string Context { get; set; }
    }

    /// <summary>
    /// Both properties become child elements in the task namespace.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskActionsExec
    {
        /// <summary>
        /// The command is stored exactly as given, with no check that the path exists.
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// All arguments go in one string, so any quoting of separate arguments is up to whoever
        /// fills it.
        /// </summary>
        public string Arguments { get; set; }
    }

}
