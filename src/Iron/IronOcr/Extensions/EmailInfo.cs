using System;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Describes an email: the recipient address, subject, body and flags.
    /// </summary>
    internal sealed class EmailInfo
    {
        private string
            email,
            recipient,
            subject,
            body,
            value;


        private bool
            isHtml,
            isHighPriority;

        /// <summary>
        /// Gets or sets the email address of the recipient of this email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get { return email; }
            set { email = value; this.value = null; }
        }

        /// <summary>
        /// Gets or sets the name of the recipient of the email.
        /// </summary>
        /// <value>The recipient.</value>
        public string Recipient
        {
            get { return recipient; }
            set { recipient = value; this.value = null; }
        }

        /// <summary>
        /// Gets or sets the subject of the email.
        /// </summary>
        /// <value>The subject.</value>
        public string Subject
        {
            get { return subject; }
            set { subject = value; this.value = null; }
        }

        /// <summary>
        /// Gets or sets the email body contents.
        /// </summary>
        /// <value>The body.</value>
        public string Body
        {
            get { return body; }
            set { body = value; this.value = null; }
        }

        /// <summary>
        /// Sets a value indicating whether the body of this email is HTML.
        /// </summary>
        /// <value><c>true</c> if this instance is HTML; otherwise, <c>false</c>.</value>
        public bool IsHtml { set { isHtml = value; this.value = null; } }

        /// <summary>
        /// Sets a value indicating whether the email should be treated as high priority.
        /// </summary>
        /// <value><c>true</c> if this instance is high priority; otherwise, <c>false</c>.</value>
        public bool IsHighPriority { set { isHighPriority = value; this.value = null; } }

        public static EmailInfo Parse(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(
bpespg.pyapmn(bpeuss.vskuhw("", 61571), bpeusp.vskuhm(591)));
            }
            if (text.Length == 0)
            {
                throw new ArgumentException(
bpespg.pyapmn(bpeuss.vskuhw("", 60975), bpeusp.vskuhm(1234)));
            }
            EmailInfo result = new EmailInfo();
            string[] array = text.Split(new[]
            {
                '\n'
            });
            for (int i = 0; i < array.Length; i++)
            {
                string line = array[i].Trim();
                if (i == 0)
                {
                    result.Email = line;
                    continue;
                }
                string[] array2 = line.Split(new[]
                {
                    ';'
                });
                if (array2.Length != 3)
                {
                    throw new ArgumentException(
bpespg.pyapmn(bpeuss.vskuhw("", 58990), bpeusp.vskuhm(1235)));
                }
                string text2 = array2[0].ToLowerInvariant();
                if (text2 != null)
                {
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 58185), bpeusp.vskuhm(1236)))
                    {
                        result.Subject = array2[1];
                        continue;
                    }
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 58103), bpeusp.vskuhm(1237)))
                    {
                        result.Recipient = array2[1];
                        continue;
                    }
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 58928), bpeusp.vskuhm(1238)))
                    {
                        result.Recipient = array2[1];
                        continue;
                    }
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 61846), bpeusp.vskuhm(1239)))
                    {
                        result.Body = array2[1];
                        continue;
                    }
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 63306), bpeusp.vskuhm(1240)))
                    {
                        string text3 = array2[1];
                        result.IsHtml = bpespg.pyapmn(bpeuss.vskuhw("", 60412), bpeusp.vskuhm(1242)).Equals(text3,
                            StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                    if (text2 == bpespg.pyapmn(bpeuss.vskuhw("", 59201), bpeusp.vskuhm(1241)))
                    {
                        string text4 = array2[1];
                        result.IsHighPriority = bpespg.pyapmn(bpeuss.vskuhw("", 62680), bpeusp.vskuhm(1243)).Equals(text4,
                            StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                }
            }
            return result;
        }

        internal EmailInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInfo"/> class.
        /// </summary>
        /// <param name="email">The email.</param>
        public EmailInfo(string email)
        {
            if (email == null)
            {
                throw new ArgumentNullException(
bpespg.pyapmn(bpeuss.vskuhw("", 59261), bpeusp.vskuhm(1244)));
            }
            this.email = email;
        }

        public EmailInfo(string email, string subject)
        {
            if (email == null)
            {
                throw new ArgumentNullException(
bpespg.pyapmn(bpeuss.vskuhw("", 62053), bpeusp.vskuhm(1245)));
            }
            this.email = email;
            this.subject = subject;
        }

        /// <summary>
        /// Converts the value of this instance to a <see cref="System.String"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Gets a value representing this email instance.
        /// </summary>
        /// <value>The email.</value>
        public string Value
        {
            get
            {
                string text = value;
                if (text == null)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append(email);
                    if (!string.IsNullOrEmpty(subject))
                    {
                        stringBuilder.Append(
bpespg.pyapmn(bpeuss.vskuhw("", 57770), bpeusp.vskuhm(1226)));
                        stringBuilder.Append(subject);
                    }
                    if (recipient != null)
                    {
                        stringBuilder.Append(
bpespg.pyapmn(bpeuss.vskuhw("", 57675), bpeusp.vskuhm(1227)));
                        stringBuilder.Append(
bpespg.pyapmn(bpeuss.vskuhw("", 59736), bpeusp.vskuhm(1228)));
                        stringBuilder.Append((recipient.Length == 0)
                            ? bpespg.pyapmn(bpeuss.vskuhw("", 59177), bpeusp.vskuhm(1229))
                            : recipient);
                    }
                    if (body != null)
                    {
                        stringBuilder.Append(
bpespg.pyapmn(bpeuss.vskuhw("", 57675), bpeusp.vskuhm(1227)));
                        stringBuilder.Append(bpespg.pyapmn(bpeuss.vskuhw("", 58889), bpeusp.vskuhm(1230)));
                        stringBuilder.Append((body.Length == 0)
                            ? bpespg.pyapmn(bpeuss.vskuhw("", 58234), bpeusp.vskuhm(1231))
                            : body);
                    }
                    if (isHtml)
                    {
                        stringBuilder.Append(bpespg.pyapmn(bpeuss.vskuhw("", 60257), bpeusp.vskuhm(1232)));
                    }
                    if (isHighPriority)
                    {
                        stringBuilder.Append(bpespg.pyapmn(bpeuss.vskuhw("", 63593), bpeusp.vskuhm(1233)));
                    }
                    value = text = stringBuilder.ToString();
                }
                return text;
            }
        }
    }
}
