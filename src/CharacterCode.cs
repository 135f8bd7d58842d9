/*
 * Wraps three native functions from CCodeAPI.dll, each of which fills a caller-supplied character
 * buffer with an identifier and returns it as a string. Every wrapper allocates a 256-character
 * buffer, passes that capacity by reference and reads back len characters only when the native
 * status is 0. A nonzero status or any exception yields an empty string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Renlera.PAS
{
    public class CharacterCode
    {
        /// <summary>
        /// The StringBuilder marshals as a writable ANSI buffer, and the int result is read as a
        /// status code where 0 means success.
        /// </summary>
        [DllImport("CCodeAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private extern static int GetInstallId(StringBuilder sb, ref int len);

        /// <summary>
        /// This entry point also takes a random string as input.
        /// </summary>
        [DllImport("CCodeAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private extern static int GetSealedInstallId(string random, StringBuilder sb, ref int len);

        [DllImport("CCodeAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private extern static int GetSealedNewInstallId(string random, StringBuilder sb, ref int len);

        public static string GetInstallId()
        {
            string InstallId = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(256);
                // len starts at the buffer capacity, and its value after the call sets how many
                // characters are read, so 32 gives the first 32. A value above 256 makes ToString
                // throw, and the catch turns that into an empty result.
                int len = 256;
                int ret = GetInstallId(sb, ref len);
                if (ret == 0)
                    InstallId = sb.ToString(0, len);
            }
            catch (Exception)
            {

            }
            // Callers get an empty string for every failure and cannot tell the causes apart.
            return InstallId;
        }

        public static string GetSealedInstallId(string random)
        {
            string InstallId = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(256);
                int len = 256;
                // This follows the same buffer and status protocol as GetInstallId and passes
                // random through unchanged.
                int ret = GetSealedInstallId(random, sb, ref len);
                if (ret == 0)
                    InstallId = sb.ToString(0, len);
            }
            catch (Exception)
            {

            }
            return InstallId;
        }

        public static string GetSealedNewInstallId(string random)
        {
            string InstallId = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(256);
                int len = 256;
                // This follows the same protocol as GetSealedInstallId but calls a different
                // native entry point.
                int ret = GetSealedNewInstallId(random, sb, ref len);
                if (ret == 0)
                    InstallId = sb.ToString(0, len);
            }
            catch (Exception)
            {

            }
            return InstallId;
        }
    }
}
