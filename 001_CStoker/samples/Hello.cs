// Hello.cs - a sample source that the CToker Test tokenizes
using System;

class Hello
{
  /* Main prints a greeting
     and a path */
  static void Main()
  {
    Console.WriteLine("Hello, http://localhost/* is no comment");
  }
}
