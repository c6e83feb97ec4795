/*
 * Holds two optional context settings with plain get/set properties and no validation: a nullable
 * refresh interval and a flag for checking system time rollback.
 */
namespace Babel.Licensing {
    using System;
    internal class ContextSettings {
        private TimeSpan? refreshTime;
        private bool checkSystemTimeRollback;
        public TimeSpan? RefreshTime {
            get { return refreshTime; }
            set { this.refreshTime = value; }
        }
        public bool CheckSystemTimeRoollback {
            get { return checkSystemTimeRollback; }
            set { this.checkSystemTimeRollback = value; }
        }
    }
}
