/*
 * Describes a task in the Windows Task Scheduler XML format as plain classes for XmlSerializer. A
 * root Task holds registration info, triggers, principals, settings, actions and a version
 * attribute. Each class keeps private fields behind pass-through properties, and each is marked as
 * an anonymous type in the task schema namespace, so element names come from property names and
 * not from class names. The trigger side models one calendar trigger with a daily, weekly or
 * monthly schedule. A document read into these classes and written back keeps only the elements
 * modelled here.
 */
namespace ValbeVel.TaskScheduler
{
    /// <summary>
    /// Root element. XmlRoot places it in the task namespace, so a document whose root element
    /// lacks that namespace fails to deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task", IsNullable = false)]
    public class Task {
        
        /// <summary>
        /// Each field only backs the property of the same name below; nothing else in the class
        /// reads it.
        /// </summary>
        private TaskRegistrationInfo registrationInfoField;
        
        private TaskTriggers triggersField;
        
        private TaskPrincipals principalsField;
        
        private TaskSettings settingsField;
        
        private TaskActions actionsField;
        
        /// <summary>
        /// Value types such as this decimal are always written, as 0 when never set, because no
        /// Specified flag or default value is declared.
        /// </summary>
        private decimal versionField;
        
        /// <summary>
        /// Property names must match the schema's element names exactly, including case; renaming
        /// one changes the XML read and written.
        /// </summary>
        public TaskRegistrationInfo RegistrationInfo {
            get {
                return this.registrationInfoField;
            }
            set {
                this.registrationInfoField = value;
            }
        }
        
        public TaskTriggers Triggers {
            get {
                return this.triggersField;
            }
            set {
                this.triggersField = value;
            }
        }
        
        public TaskPrincipals Principals {
            get {
                return this.principalsField;
            }
            set {
                this.principalsField = value;
            }
        }
        
        public TaskSettings Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public TaskActions Actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        /// <summary>
        /// Written as an attribute named version in lower case, unlike the child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// Registration details. An element missing on reading leaves its string null, and leaves Date
    /// at DateTime.MinValue.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskRegistrationInfo {
        
        private System.DateTime dateField;
        
        private string authorField;
        
        private string descriptionField;
        
        private string uRIField;
        
        /// <summary>
        /// Written in xs:dateTime form; when never set it still appears, as the minimum DateTime.
        /// </summary>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string URI {
            get {
                return this.uRIField;
            }
            set {
                this.uRIField = value;
            }
        }
    }

    /// <summary>
    /// Only one calendar trigger is modelled, so this holds a single reference and no list.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggers
    {

        private TaskTriggersCalendarTrigger calendarTriggerField;

        public TaskTriggersCalendarTrigger CalendarTrigger
        {
            get
            {
                return this.calendarTriggerField;
            }
            set
            {
                this.calendarTriggerField = value;
            }
        }
    }

    /// <summary>
    /// StartBoundary and Enabled are always written, with Enabled as false when never set. Of the
    /// three schedules, those left null are not written, so only the one wanted needs to be set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTrigger {
        
        private System.DateTime startBoundaryField;
        
        private bool enabledField;
        
        private TaskTriggersCalendarTriggerScheduleByDay scheduleByDayField;

        private TaskTriggersCalendarTriggerScheduleByWeek scheduleByWeekField;

        private TaskTriggersCalendarTriggerScheduleByMonth scheduleByMonthField;

        /// <summary>
        /// First moment the trigger may fire; when unset it is written as the minimum DateTime.
        /// </summary>
        public System.DateTime StartBoundary {
            get {
                return this.startBoundaryField;
            }
            set {
                this.startBoundaryField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <summary>
        /// Written in declaration order: ScheduleByDay, then ScheduleByWeek, then ScheduleByMonth.
        /// </summary>
        public TaskTriggersCalendarTriggerScheduleByDay ScheduleByDay {
            get {
                return this.scheduleByDayField;
            }
            set {
                this.scheduleByDayField = value;
            }
        }

        public TaskTriggersCalendarTriggerScheduleByWeek ScheduleByWeek
        {
            get
            {
                return this.scheduleByWeekField;
            }
            set
            {
                this.scheduleByWeekField = value;
            }
        }

        public TaskTriggersCalendarTriggerScheduleByMonth ScheduleByMonth
        {
            get
            {
                return this.scheduleByMonthField;
            }
            set
            {
                this.scheduleByMonthField = value;
            }
        }
    }
    
    /// <summary>
    /// Runs every DaysInterval days. The byte type limits the value to 0 through 255, and a larger
    /// value in the XML fails to deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByDay {
        
        private byte daysIntervalField;
        
        public byte DaysInterval {
            get {
                return this.daysIntervalField;
            }
            set {
                this.daysIntervalField = value;
            }
        }
    }

    /// <summary>
    /// Monthly schedule: fires on the day held in DaysOfMonth, in each month whose flag in Months
    /// is set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByMonth {
        
        private TaskTriggersCalendarTriggerScheduleByMonthDaysOfMonth daysOfMonthField;
        
        private TaskTriggersCalendarTriggerScheduleByMonthMonths monthsField;
        
        public TaskTriggersCalendarTriggerScheduleByMonthDaysOfMonth DaysOfMonth {
            get {
                return this.daysOfMonthField;
            }
            set {
                this.daysOfMonthField = value;
            }
        }
        
        public TaskTriggersCalendarTriggerScheduleByMonthMonths Months {
            get {
                return this.monthsField;
            }
            set {
                this.monthsField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a single Day, so only one day of the month can be expressed; the range is that of a
    /// byte.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByMonthDaysOfMonth {
        
        private byte dayField;
        
        public byte Day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
    }
        
    /// <summary>
    /// Weekly schedule: fires every WeeksInterval weeks on the days flagged in DaysOfWeek.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByWeek {
        
        private TaskTriggersCalendarTriggerScheduleByWeekDaysOfWeek daysOfWeekField;
        
        private byte weeksIntervalField;
        
        public TaskTriggersCalendarTriggerScheduleByWeekDaysOfWeek DaysOfWeek {
            get {
                return this.daysOfWeekField;
            }
            set {
                this.daysOfWeekField = value;
            }
        }
        
        /// <summary>
        /// Written after DaysOfWeek, following declaration order, and written as 0 when never set.
        /// </summary>
        public byte WeeksInterval {
            get {
                return this.weeksIntervalField;
            }
            set {
                this.weeksIntervalField = value;
            }
        }
    }

    /// <summary>
    /// Only Sunday is modelled. As an object, a non-null value writes a Sunday element and null
    /// leaves it out, so the element's presence, not its content, selects the day.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByWeekDaysOfWeek {
        
        private object sundayField;
        
        public object Sunday {
            get {
                return this.sundayField;
            }
            set {
                this.sundayField = value;
            }
        }
    }    
    
    /// <summary>
    /// Twelve month flags, one per month, each working like the Sunday flag: a non-null value
    /// writes that month's element and null omits it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/windows/2004/02/mit/task")]
    public class TaskTriggersCalendarTriggerScheduleByMonthMonths {
        
        private object januaryField;
        
        private object februaryField;
        
        private object marchField;
        
        private object aprilField;
        
        private object mayField;
        
        private object juneField;
        
        private object julyField;
        
        private object augustField;
        
        private object septemberField;
        
        private object octoberField;
        
        private object novemberField;
        
        private object decemberField;
        
        /// <summary>
        /// Elements are written in the order these properties are declared, January through
        /// December.
        /// </summary>
        public object January {
            get {
                return this.januaryField;
            }
            set {
                this.januaryField = value;
            }
        }
        
        public object February {
            get {
                return this.februaryField;
            }
            set {
                this.februaryField = value;
            }
        }
        
        public object March {
            get {
                return this.marchField;
            }
            set {
                this.marchField = value;
            }
        }
        
        public object April {
            get {
                return this.aprilField;
            }
            set {
                this.aprilField = value;
            }
        }
        
        public object May {
            get {
                return this.mayField;
            }
            set {
                this.mayField = value;
            }
        }
        
        public object June {
            get {
                return this.juneField;
            }
            set {
                this.juneField = value;
            }
        }
        
        public object July {
            get {
                return this.julyField;
            }
            set {
                this.julyField = value;
            }
        }
        
        public object August {
            get {
                return this.augustField;
            }
            set {
                this.augustField = value;
            }
        }
        
        public object September {
            get {
                return this.septemberField;
            }
            set {
                this.septemberField = value;
            }
        }
        
        public object October {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
            }
        }
        
        public object November {
            get {
                return this.novemberField;
            }
            set {
                this.novemberField = value;
            }
        }
        
        /// <summary>
        /// Last of the twelve flags. When none is set, a non-null Months object is still written,
        /// as an empty Months element.
        /// </summary>
        public object December {
            get {
                return this.decemberField;
            }
            set {
                this.decemberField = value;
            }
        }
    }
}
