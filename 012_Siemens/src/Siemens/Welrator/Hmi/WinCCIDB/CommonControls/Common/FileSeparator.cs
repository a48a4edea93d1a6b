/*
 * Works out which character should separate CSV fields from the culture of a freshly started
 * thread: ";" for the "de-DE" culture and "," for any other named culture. Any exception raised
 * along the way is rethrown wrapped in an IdbcsException tagged "CSV".
 */
using System;
using System.Globalization;
using System.Threading;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
   public class FileSeparator
    {
        #region Member Variables

        internal const string GermanCulture = "de-DE";

        internal const char SemiColonSeparator = ';';

        internal const char Commaseparator = ',';

        #endregion

        public char FindSeparator()
        {
           try
            {
                // The culture is read on a new thread rather than the calling one, so the result
                // comes from that new thread's CurrentCulture and not from the caller's own
                // setting.
                Thread applicationThread = new Thread(new ParameterizedThreadStart(delegate(object anonymousObj)
                {
                   SystemCultureProvider systemCultureProvider = ((SystemCultureProvider)anonymousObj);
                   systemCultureProvider.SystemCulInformation = Thread.CurrentThread.CurrentCulture;                  
                }));

                SystemCultureProvider systemCulture = new SystemCultureProvider();

                applicationThread.Start(systemCulture);
                // Join blocks until the worker has stored its culture, so the read below never
                // sees the holder before it is filled.
                applicationThread.Join();

                CultureInfo systemCultureInfo = systemCulture.SystemCulInformation;
                string systemCultureinformation = systemCultureInfo.ToString();

                // If the culture string is empty, as for the invariant culture, this '\0' is
                // returned unchanged.
                char separatorChar = '\0';

                if (!String.IsNullOrEmpty(systemCultureinformation))
                {
                    // Only an exact, case-sensitive match counts: "de-DE" gives ';', while "de-AT"
                    // or "en-US" give ','.
                    separatorChar = (systemCultureinformation == GermanCulture)
                                         ? SemiColonSeparator
                                         : Commaseparator;
                }

                return separatorChar;
            }
            catch(Exception exceptionFindSeparator)
            {
                throw new IdbcsException("CSV",exceptionFindSeparator);
            }
        }

        #region Helper Classes

       /// <summary>
       /// Mutable holder passed to the worker thread so its culture can be handed back to
       /// FindSeparator.
       /// </summary>
       private class SystemCultureProvider
        {
            public CultureInfo SystemCulInformation { get; set; }
        }

        #endregion
    }
}
