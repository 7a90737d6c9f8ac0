/*
 * Flattens an exception and all of its inner exceptions into one text block of messages and stack
 * traces. It recurses down the InnerException chain, so each level nests its own "Main" and
 * "Inner" sections inside its parent's inner section.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
    public static class BaseErrorHelper
    {
        public static string GetFullExceptionDetails(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Exception Message:");
            sb.AppendLine(ex.Message);
            sb.AppendLine("Stack Trace:");
            sb.AppendLine(ex.StackTrace);
            var ExceptionDetails = sb.ToString();
            // The recursion stops at the innermost exception, whose InnerException is null. With
            // one inner exception, the result is its parent's block followed by a single inner
            // block. Passing a null ex throws a NullReferenceException on the first AppendLine.
            var InnerExceptionDetails = ex.InnerException != null ? GetFullExceptionDetails(ex.InnerException) : null;
            var CompleteExceptionDetails = InnerExceptionDetails != null ? "Main Exception Details:\n" + ExceptionDetails + "\n\nInner Exception Details:\n" + InnerExceptionDetails : ExceptionDetails;
            return CompleteExceptionDetails.ToString();
        }
    }
}
