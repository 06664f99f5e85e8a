// Stand-in for the phone: the start of the app on this machine. It reads one command a line from
// standard input and prints the screen after each (see Phone).
using System;

namespace ShiftingApp.Host
{
    public static class Program
    {
        public static void Main()
        {
            var phone = new Phone();
            phone.Start();
            string line;
            while ((line = Console.ReadLine()) != null && phone.Run(line)) { }
        }
    }
}
