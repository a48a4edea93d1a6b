/*
 * Extension methods that report whether a string contains no characters the platform rejects in
 * paths or file names.
 */
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal static class PathHelper
    {
         public static bool HasNoInvalidPathChars(this string str)
         {
            // Split returns one piece only when no rejected character occurs. An empty string also
            // gives one piece, so it counts as valid.
            return str.Split(Path.GetInvalidPathChars()).Length == 1; 
         }

        public static bool HasNoInvalidFileNameChars(this string str)
        {
            return str.Split(Path.GetInvalidFileNameChars()).Length == 1;
        }
    }
}
