/*
 * Holds the fields of one analytics event as public string fields, plus a numeric value that
 * starts at 1 unless a caller sets it; the class has no behaviour or checks of its own.
 */
namespace EvtaLiaware.Analytics.Events
{
    class AnalyticsEvent
    {
        public string library;
        public string type;
        public string reason;
        public string action;
        public string category;
        public string label;
        public string source;
        public string os;
        public string build;
        public string runtime;
        public string assembly_version;
        public string use_case;
        public string process;
        public string token;
        public string lang;
        public string app;
        public int value = 1;
    }
}
