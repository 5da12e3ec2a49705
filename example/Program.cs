/*
 * Parses each command-line argument as a fraction, prints each one with its double value, applies
 * the four arithmetic operators to the first two, then prints all of them sorted.
 */
namespace Projekt
{
    using System;
    using System.Collections.Generic;

    public static class Przykład
    {
        public static int Main(string[] argumenty)
        {
            var ułamki = new List<Ułamek>();
            foreach (var tekst in argumenty)
            {
                // The first argument that fails to parse ends the program with exit code 1, before
                // any fraction is printed.
                try
                {
                    ułamki.Add(Ułamek.Parse(tekst));
                }
                catch (Exception e)
                {
                    // Parse puts the specific cause in the inner exception, so both messages are
                    // shown.
                    Console.WriteLine(tekst + ": " + e.Message + ": " + e.InnerException.Message);
                    return 1;
                }
            }
            foreach (var u in ułamki) Console.WriteLine(u + " = " + u.ToDouble());
            if (ułamki.Count >= 2)
            {
                Ułamek a = ułamki[0], b = ułamki[1];
                Console.WriteLine(a + " + " + b + " = " + (a + b));
                Console.WriteLine(a + " - " + b + " = " + (a - b));
                Console.WriteLine(a + " * " + b + " = " + (a * b));
                Console.WriteLine(a + " / " + b + " = " + (a / b));
            }
            // Orders by value through Ułamek's comparison, so arguments "1/2 -1/4" print as "-1/4
            // 1/2".
            ułamki.Sort();
            Console.WriteLine("Posortowane: " + string.Join(" ", ułamki));
            return 0;
        }
    }
}
