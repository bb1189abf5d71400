// Stand-in for the program that the updater installs and starts; the real one can't be had.
using System;

namespace installed
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("installed program started");
        }
    }
}
