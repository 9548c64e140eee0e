/*
 * Command-line lookup that sets the workbook path on ExcelParse once, then resolves each remaining
 * serial-number argument to an ID and parity.
 */
using System;

namespace excelparse.example
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the workbook path, then one or more serial numbers
        /// </summary>
        public static void Main(String[] args)
        {
            ExcelParse.SetPathFile(args[0]);
            Console.WriteLine("Workbook: " + ExcelParse.GetPathFile());
            for (int i = 1; i < args.Length; i++)
            {
                String name = args[i];
                int parity = 0;
                // name enters holding the serial number and comes back as the ID, or as an empty
                // string when no match is found.
                ExcelParse.GetIDbySerialNumber(ref name, ref parity);
                if (name == "")
                    Console.WriteLine(args[i] + ": not found");
                else
                    Console.WriteLine(args[i] + ": ID " + name + ", parity " + parity);
            }
        }
    }
}
