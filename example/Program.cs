using System;
using IxtaVan;

namespace IxtaVan.Example
{
    // Reads command lines from standard input and prints each line's tokens in brackets.
    class Program
    {
        static void Main()
        {
            Tokenizer tokenizer = new Tokenizer();
            string sLine;

            while ((sLine = Console.ReadLine()) != null)
            {
                foreach (string sToken in tokenizer.Tokenize(sLine))
                {
                    Console.Write("[" + sToken + "]");
                }
                Console.WriteLine();
            }
        }
    }
}
