using System;
using System.Text.RegularExpressions;

namespace Lanrera.Speech.Logging.LogProviders
{
    /// <summary>
    /// A log message formatter.
    /// </summary>
    internal static class LogMessageFormatter
    {
        /// <summary>
        /// The format regex.
        /// </summary>
        private static readonly Regex Format = new Regex(@"(?<!{){@?(?<arg>\d+)(?:,@?(?<align>-*\d+))?(?::(?<format>[^}]+))?}");

        /// <summary>
        /// Simulates structured logging.
        /// </summary>
        /// <param name="messageBuilder">The message builder.</param>
        /// <param name="formatParameters">The format parameters.</param>
        /// <returns>A function containing a message.</returns>
        public static Func<String> SimulateStructuredLogging(Func<String> messageBuilder, Object[] formatParameters)
        {
            // With no parameters the builder is returned unchanged and placeholders stay in the
            // text.
            if (formatParameters == null || formatParameters.Length == 0)
            {
                return messageBuilder;
            }

            // Formatting is deferred until the returned function runs, so the message is only
            // built when it is written.
            return () =>
                {
                    var targetMessage = messageBuilder();
                    var parameters = (Object[])formatParameters.Clone();

                    // Look for items in the message to replace.

                    return Format.Replace(targetMessage, match =>
                    {
                        var itemToken = match.Value;

                        // Scan idempotently to see if we've already captured this message format.

                        for (var i = 0; i < formatParameters.Length; i++)
                        {
                            // A slot replaced earlier holds a FormatParameter; if its token
                            // matches, the placeholder gets the value already formatted for it.
                            var token = parameters[i] as FormatParameter;

                            if (token != null && token.Token == itemToken)
                            {
                                // Already processed.

                                return token.Value.ToString();
                            }
                        }

                        // Didn't find it, replace it instead.

                        var arg = match.Groups["arg"].Value;
                        // The group holds digits only; an index beyond formatParameters throws
                        // IndexOutOfRangeException, and one too large for Int32 throws
                        // OverflowException.
                        var index = Int32.Parse(arg);
                        var value = formatParameters[index];
                        // Alignment is captured but not applied; {0:N2} with 3.5 gives "3.50" in a
                        // culture using '.' for decimals.
                        var result = (match.Groups["format"].Success)
                                        ? String.Format("{0:" + match.Groups["format"].Value + "}", value)
                                        : String.Format("{0}", value);
                        // Names are 1-based: index 0 becomes "Argument1".
                        var parameter = new FormatParameter
                        {
                            Name = "Argument" + (index + 1),
                            Token = itemToken,
                            Value = result
                        };

                        // Create a parameter object which, communicates not just the data but the format the user would like it displayed as.
                        parameters[index] = parameter;

                        return result.ToString();
                    });
                };
        }
    }
}
