// Stand-in for Validation.exe, the product's licence check that Form1.RunValidationApp starts.
// It always refuses: it prints "*Invalid*" and exits. No argument, key, setting or date changes that.
using System;

namespace Validation
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("*Invalid*");
            return 0;
        } //Main
    }
}
