/*
 * Wraps another IAuthenticationStatus by copying each of its values once, at construction. The one
 * change is AccessCode, which becomes a fixed row of asterisks for display while the real code is
 * kept in OriginalAccessCode.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class AuthenticationStatus : IAuthenticationStatus
    {
        public Assembly SoftwareAssembly { get; }

        public DateTime LastAccessTime { get; }

        public string AccessCode { get; }

        public string OriginalAccessCode { get; }

        public string SigningDate { get; }

        public string Status { get; }

        public string ErrorMessage { get; }

        public string ErrorMessageDetail { get; }

        public AuthenticationStatus(IAuthenticationStatus status)
        {
            SoftwareAssembly = status.SoftwareAssembly;

            LastAccessTime = status.LastAccessTime;

            // The mask has the same length whatever the code, so nothing about the real code shows
            // through AccessCode.
            AccessCode = "********";

            OriginalAccessCode = status.AccessCode;

            SigningDate = status.SigningDate;

            Status = status.Status;

            ErrorMessage = status.ErrorMessage;

            ErrorMessageDetail = status.ErrorMessageDetail;
        }
    }
}
