// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which these machines do not
// have: only what PriveTra's AddinModule uses. Display prints the meeting to standard output in place
// of Outlook's meeting window.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olAppointmentItem = 1 }
    public enum OlMeetingStatus { olNonMeeting = 0, olMeeting = 1 }

    public interface _Application
    {
        object CreateItem(OlItemType ItemType);
    }

    public class Application : _Application
    {
        public object CreateItem(OlItemType ItemType) { return new AppointmentItem(); }
    }

    public class AppointmentItem
    {
        public OlMeetingStatus MeetingStatus { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }

        public void Display(object Modal)
        {
            Console.WriteLine("Meeting (" + MeetingStatus + "): " + Subject);
            Console.WriteLine("Location: " + Location);
            Console.WriteLine(Body);
        }
    }
}
