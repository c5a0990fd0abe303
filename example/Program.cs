/*
 * Builds a prescription from command-line arguments, prints its JSON text and saves that text as a
 * 300-by-300 QR picture at the first argument's path.
 */
using System;
using System.Drawing;
using System.Linq;
using DLL_Barcode;

namespace Example
{
    public class Program
    {
        // example.exe OUTPUT.png PRES CLINIC GTIN [GTIN ...]
        public static void Main(string[] args)
        {
            // Every argument from the fourth onward is a GTIN; fewer than three arguments throw
            // here.
            var prescription = new PrescriptionMajor(args[1], args[2], args.Skip(3).ToArray(), DateTime.Now);
            string json = prescription.ToString();
            Console.WriteLine(json);
            new BarcoeUtil(json, new Size(300, 300)).SaveQR(args[0], new Size(300, 300));
        }
    }
}
