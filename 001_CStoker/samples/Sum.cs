/* Sum.cs */ class Sum
{
  int Add(int a, int b) { return a+b; } // adds two numbers
}
