/*
 * Exercises the CToker tokenizer from the CStoker assembly through in-memory ASCII streams, a
 * missing file, its embedded sample resources and its program entry point. Open feeds a string to
 * open, and Tokens then calls getTok until it returns the empty string, which marks the end of
 * input, before closing the toker. The expected token lists fix the tokenizer's rules: spaces,
 * tabs and carriage returns vanish, every line ends with a newline token even without a final
 * newline, and comments and quoted strings stay whole. The later tests drive the same class as a
 * harness test through GenerateNext, Test, OnTestComplete and TestCompleteEvent.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using CStoker;
using TestHarness;
using Xunit;

namespace Tests
{
  /// <summary>The tokenizer (jobs 19-21).</summary>
  public class CTokerTests
  {
    static CToker Open(string source)
    {
      var toker = new CToker();
      // Asserting the open here makes a stream the toker refuses fail at once, instead of showing
      // up later as a short or empty token list.
      Assert.True(toker.open(new MemoryStream(Encoding.ASCII.GetBytes(source))));
      return toker;
    }

    static List<string> Tokens(string source)
    {
      var toker = Open(source);
      var tokens = new List<string>();
      string tok;
      while ((tok = toker.getTok()) != "")
        tokens.Add(tok);
      toker.close();
      return tokens;
    }

    [Fact]
    public void WordsAndPunctuationComeApartAndEachLineEndsWithAMarker()
    {
      Assert.Equal(new[] { "foo", "(", "x1", ")", ";", "\n", "a_b", "+", "=", "\n" },
                   Tokens("foo(x1);\r\n\ta_b +="));
    }

    [Fact]
    public void ACommentIsOneTokenAlsoAcrossLines()
    {
      Assert.Equal(new[] { "a", "// one, two", "\n", "/* x\ny */", "b", "\n", "/* /* c */", "d", "\n" },
                   Tokens("a// one, two\n/* x\ny */b\n/* /* c */d\n"));
    }

    [Fact]
    public void AQuotedStringIsOneTokenAndCommentMarksInsideItAreNoComment()
    {
      Assert.Equal(new[] { "s", "=", "\"http://x/* y\"", ";", "\n" },
                   Tokens("s = \"http://x/* y\";"));
    }

    [Fact]
    public void PeekLeavesTheTokenAndPushBackPutsOneInFront()
    {
      var toker = Open("a b");
      Assert.Equal("a", toker.peekNextTok());
      Assert.Equal("a", toker.getTok());
      // The pushed-back token comes out before b, which was already waiting in the stream.
      toker.pushBack("z");
      Assert.Equal("z", toker.getTok());
      Assert.Equal("b", toker.getTok());
      Assert.Equal("\n", toker.getTok());
      Assert.Equal("", toker.getTok());
    }

    [Fact]
    public void OpenOfAMissingFileFails()
    {
      Assert.False(new CToker().open("/no/such/file.cs"));
    }

    [Fact]
    public void GenerateNextHandsOutTheEmbeddedNamesLastToFirstThenNull()
    {
      var toker = new CToker();
      string[] names = typeof(CToker).Assembly.GetManifestResourceNames();
      Assert.Equal(2, names.Length);
      // Names come out from the last index down, so two calls use up both embedded resources and
      // the third finds none left.
      Assert.Equal(names[1], toker.GenerateNext());
      Assert.Equal(names[0], toker.GenerateNext());
      Assert.Null(toker.GenerateNext());
    }

    [Fact]
    public void TestTokenizesEachEmbeddedSampleAsAnInputOutputPair()
    {
      var toker = new CToker();
      TestCompleteEventArgs args = null;
      toker.TestCompleteEvent += (s, e) => args = e;
      Assert.True(toker.Test());
      toker.OnTestComplete();
      Assert.Equal("Passed", args.Result);
      Assert.Equal(2, args.TestInputs.Count);
      string sum = (string)args.TestInputs[0];
      Assert.StartsWith("/* Sum.cs */ class Sum", sum);
      // The expected output puts each token on its own line, so the sample's tokens are joined by
      // newline characters.
      Assert.StartsWith("/* Sum.cs */\nclass\nSum\n{\nint\nAdd\n(\n", (string)args.TestOutputs[0]);
      Assert.Contains("\n// adds two numbers\n}\n", (string)args.TestOutputs[0]);
    }

    [Fact]
    public void MainTokenizesEachFileAfterItsSelfTest()
    {
      var main = typeof(CToker).Assembly.EntryPoint;
      Assert.Contains("Please enter name of file to tokenize",
                      Support.Console(() => main.Invoke(null, new object[] { new string[0] })));

      string file = Path.Combine(Support.TempDir(), "a.cs");
      File.WriteAllText(file, "int x; // y\n");
      // One run gets a readable file and a missing one, and each path gets its own message in the
      // same output.
      string output = Support.Console(() => main.Invoke(null, new object[] { new[] { file, "/no/such.cs" } }));
      Assert.Contains("Processing file " + file, output);
      Assert.Contains("\nint\nx\n;\n// y\n", output);
      Assert.Contains("Can't open file /no/such.cs", output);
    }
  }
}
