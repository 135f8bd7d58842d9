/*
 * Prints the results of three CharacterCode calls, passing the first command-line argument as the
 * random value, or an empty string when no argument is given.
 */
using System;
using Renlera.PAS;

namespace Renlera.PAS.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string random = args.Length > 0 ? args[0] : string.Empty;
            Console.WriteLine("Install id: " + CharacterCode.GetInstallId());
            Console.WriteLine("Sealed install id: " + CharacterCode.GetSealedInstallId(random));
            Console.WriteLine("Sealed new install id: " + CharacterCode.GetSealedNewInstallId(random));
        }
    }
}
