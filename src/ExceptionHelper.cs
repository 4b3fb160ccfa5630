/*
 * Joins the messages of an exception and its inner exceptions into one string, outermost first,
 * one per line.
 */
using System;

namespace WeatherMatePortableInstaller
{
    internal static class ExceptionHelper
    {
        public static String GetFullMessage(this Exception ex)
        {
            String message = String.Empty;
            while (ex != null)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    message += Environment.NewLine + ex.Message;
                }
                ex = ex.InnerException;
            }
            // Trim removes the leading newline; a chain with no messages returns an empty string.
            return message.Trim();
        }
    }
}
