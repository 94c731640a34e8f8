/////////////////////////////////////////////////////////////////////////////
// CToker.cs - Tokenize C# source files                                    //
/////////////////////////////////////////////////////////////////////////////
//
// - Comments in both C and C++ styles are extracted as single tokens.
// - Punctuation is extracted after comments so that comment delimiters
//   are not skipped.
// - Quoted strings are extracted as single units.
/////////////////////////////////////////////////////////////////////////////

using TestHarness;
using System.Collections;
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;

namespace CStoker
{
	///////////////////////////////////////////////////////////////////
	// CToker class reads words from a file
	//

	class CToker : TestHarness.test, ITest, ITestVectorGenerator
	{
        private string CStyle;
        private string CPlusStyle;
        string resourceFileName;
		StreamReader ts = null;
		ArrayList tokBuffer = null;
		string sourceCode = "";
		ArrayList sortedTokens = new ArrayList();
		ArrayList sortedComment = new ArrayList();
		ArrayList tokens = new ArrayList();
		ArrayList comment = new ArrayList();
		int Count = 0;
		Assembly executingAssembly = null;

		///////////////////////////////////////////////////////////
		// constructor
		public CToker() : base("CToker Test")
		{
			// allocate token buffer to hold words
			// which may be pushed back by grammar processing
			// logic so user can read them again

			tokBuffer = new ArrayList();
			executingAssembly = Assembly.GetExecutingAssembly();
			// Resource count seeds GenerateNext, which counts down from it.
			Count = executingAssembly.GetManifestResourceNames().Length;
		}

		///////////////////////////////////////////////////////////
		// attempt to open file, returns false if fail
		public bool open(string fileName)
		{
			try
			{
				ts = new StreamReader(fileName);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		///////////////////////////////////////////////////////////
		// create a stream directly from a resource file and  
		// attempt to open a TokenStream, returns false if fail.
		public bool open(Stream fileStream)
		{
			try
			{
				ts = new StreamReader(fileStream);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		///////////////////////////////////////////////////////////
		// close tokenstream and release resources
		public void close()
		{
			ts.Close();
		}

		///////////////////////////////////////////////////////////
		// read line from stream
		// - return false at end of stream or on error
		bool getLine(out string tok)
		{
			try
			{
				tok = ts.ReadLine();
				return (tok != null);
			}
			catch (Exception ex)
			{
				tok = ex.Message;
				return false;
			}
		}

		///////////////////////////////////////////////////////////
		// Collecting ASCII charecters string up to the first
		// punctuation or symbol char.

		string eatAscii(ref string tok)
		{
			// Returns the leading run up to the first punctuation or symbol and leaves the
			// remainder in tok. With no such character the whole string is returned and tok
			// becomes empty. Callers only call this when tok[0] is not punctuation, so the run is
			// never empty.
			string temp = tok;
			for (int i = 0; i < tok.Length; i++) 
				if (isPunctuationChar(tok[i]))
				{
					temp = tok.Remove(i, tok.Length - i);
					tok = tok.Remove(0, i);
					return temp;
				}
			tok = "";
			return temp;
		}

		// Punctuation or symbol, but not the underscore, which belongs to an identifier.
		// eatAscii and fillBuffer must agree on this, or eatAscii returns an empty run.
		static bool isPunctuationChar(char c)
		{
			return (char.IsPunctuation(c) && c != '_') || char.IsSymbol(c);
		}

		// removing pnctuation char from single char to string.
		string eatPunctuationChar(ref string tok)
		{
			// Requires tok to have at least one character; splits off that first character.
			string temp = tok.Remove(1, tok.Length - 1);
			tok = tok.Remove(0, 1);
			return temp;
		}

        void GetCStyle(ref int i, ref string line)
        {
            CStyle = "/*";
            i = i + 2;
            // Text gathered before the comment is flushed as a non-comment entry first, so tokens
            // and comment stay parallel and in source order.
            tokens.Add(sourceCode);
            comment.Add(false);
            int count = 1;  // opening comment read already
            while (!CStyle.EndsWith("*/") && count > 0)
            {
                while (i < line.Length)
                {
                    CStyle += line[i];
                    if (i >= 1)
                    {
                        if (line[i] == '/' && line[i - 1] == '*')
                            --count;
                    }
                    // On the closing '/', i is left pointing at it; the caller's loop increment
                    // steps past it.
                    if (count == 0)  // final close comment read
                    {
                        break;
                    }
                    ++i;
                }
                if (count > 0 && i == line.Length)  // need another line
                {
                    // At end of input, line becomes null and the partial comment is kept;
                    // BreakApart checks for null to stop scanning.
                    if (!getLine(out line))
                        return;
                    // The newline is kept inside the comment token, so a multi-line comment comes
                    // out as one token spanning lines.
                    CStyle += "\n";  // mark end of line
                    i = 0;
                }
            }
        }

        /// <summary>
        /// Called with i just past the opening quote. It appends characters up to and including the
        /// closing quote and leaves i on it. A backslash escapes the next character, except in a
        /// verbatim (@) string. With no closing quote, the rest of the line is absorbed.
        /// </summary>
        void GetQuot(ref int i, ref string line)
        {
            bool verbatim = i >= 2 && line[i - 2] == '@';
            while (i < line.Length)
            {
                sourceCode += line[i];
                if (line[i] == '"') // closing " read
                    return;
                if (line[i] == '\\' && !verbatim && i + 1 < line.Length)
                    sourceCode += line[++i];  // escaped character
                ++i;
            }
        }

        // Method removing comments and tagging charecters to avoid confusion.

        void BreakApart(string line)
        {
            // Fills tokens and comment as parallel lists, one flag per entry: true for a comment or
            // a quoted string, false for ordinary source text.
            for (int i = 0; i < line.Length; ++i)
            {
                switch (line[i])
                {
                    case '\"':
                        if (i > 0 && (line[i - 1] == '\'' || line[i - 1] == '\\'))  // the char literal '"'
                        {
                            sourceCode += line[i];
                            break;
                        }
                        // Text before the string is flushed first; the string is then kept whole,
                        // like a comment.
                        tokens.Add(sourceCode);
                        comment.Add(false);
                        sourceCode = line[i].ToString(); //get opening " before comment starts
                        ++i;
                        GetQuot(ref i, ref line);
                        tokens.Add(sourceCode);
                        comment.Add(true);
                        sourceCode = "";
                        break;

                    case '/':
                        if (i + 1 < line.Length)
                        {
                            if (line[i + 1] == '/')  // found CPlusStyle
                            {
                                tokens.Add(sourceCode);
                                comment.Add(false);
                                CPlusStyle = line.Substring(i, line.Length - i);
                                tokens.Add(CPlusStyle);
                                comment.Add(true);
                                // The rest of the line is the comment, so scanning of this line
                                // ends here.
                                i = line.Length;  // terminate loop
                                CPlusStyle = "";
                                sourceCode = "";
                            }
                            else if (line[i + 1] == '*')  // found CStyle begin
                            {
                                GetCStyle(ref i, ref line);
                                tokens.Add(CStyle);
                                comment.Add(true);
                                sourceCode = "";
                                CStyle = "";
                                if (line == null)  // file ended before comment close
                                    return;
                            }
                            else
                                sourceCode += line[i];
                        }
                        else
                            sourceCode += line[i];
                        break;

                    default:
                        sourceCode += line[i];
                        break;
                }
            }
            // Whatever follows the last comment is flushed; this can be an empty string, which
            // later yields no tokens.
            tokens.Add(sourceCode);
            comment.Add(false);
            sourceCode = "";
        }

        ///////////////////////////////////////////////////////////
        // tokenize stream
        // - addded parsing for " quotes since we want to extract
        // quoted strings as single unit.
        // - added seperation for CStyles and CPlusStyles
        // 
        // Added tagged line by line reading to identify
        // comments and parses by space the non comment lines and
        // update sortedTokens. 

        bool fillBuffer()
        {

            string line;
            if (!getLine(out line))
                return false;

            BreakApart(line);

           

            // Splitting only whitespace-separated text; comment entries bypass this so their
            // spacing survives.
            char[] delim = { ' ', '\t', '\f', '\r' };

            for (int i = 0; i < tokens.Count; i++)
            {
                if (!(bool)comment[i])
                {
                    string[] splittedTokens = ((string)tokens[i]).Split(delim);
                    for (int j = 0; j < splittedTokens.Length; j++)
                    {
                        sortedTokens.Add(splittedTokens[j]);
                        sortedComment.Add(false);
                    }
                }
                else // if its a comment just push it as it is
                {
                    sortedTokens.Add(tokens[i]);
                    sortedComment.Add(true);
                }
            }

            // Each non-comment word is cut into runs of letters and digits and single punctuation
            // or symbol characters. For example "foo(x);" gives "foo", "(", "x", ")", ";".
            for (int j = 0; j < sortedTokens.Count; j++)
            {
                if (!(bool)sortedComment[j])
                {
                    string tok = (string)sortedTokens[j];
                    // Empty words from adjacent delimiters have length zero and add nothing.
                    while (tok.Length > 0)
                    {
                        if (isPunctuationChar(tok[0]))
                        {
                            string tokPunch = eatPunctuationChar(ref tok);
                            tokBuffer.Add(tokPunch);
                        }
                        else
                        {
                            string tokAscii = eatAscii(ref tok);
                            tokBuffer.Add(tokAscii);
                        }
                    }
                    
                }
                else
                    tokBuffer.Add(sortedTokens[j]);
            }
            // The working lists are cleared so the next line starts fresh; only tokBuffer carries
            // tokens across calls.
            tokens.Clear(); comment.Clear(); sortedTokens.Clear(); sortedComment.Clear();
            // "\n" marks end of line; callers skip it when printing.
            tokBuffer.Add("\n");  // marking end of line
            return true;
        }
		///////////////////////////////////////////////////////////
		// get next token from token buffer
		// - remove it from buffer
		public string getTok()
		{
			string tok = peekNextTok();
			// An empty string means input is exhausted, so there is nothing to remove.
			if (tok != "") tokBuffer.RemoveAt(0);
			return tok;
		}
		///////////////////////////////////////////////////////////
		// peek next token from token buffer
		// - leave it there
		public string peekNextTok()
		{
			// The buffer is refilled one source line at a time, only when empty.
			if (tokBuffer.Count == 0) // nothing there
			{
				if (!fillBuffer())    // try to get something
					return "";         // nothing to get, return failed
			}
			return (string)tokBuffer[0];  // return what's there
		}
		///////////////////////////////////////////////////////////
		// pushBack token into token buffer
		public void pushBack(string tok)
		{
			// Inserted at the front so the next peekNextTok or getTok returns it first.
			tokBuffer.Insert(0, tok);
		}

		///////////////////////////////////////////////////////////
		// Test Stub
		public override bool Test()
		{
			string fileContents = null;
			string expected = null;
			while ((resourceFileName = (string)GenerateNext()) != null)
			{
				try
				{
					// The resource is opened twice: once to read its raw text, and again for
					// tokenizing, because the first reader consumes its stream.
					Assembly assembly = Assembly.GetAssembly(GetType());
					StreamReader tempSR = new StreamReader(
						assembly.GetManifestResourceStream(resourceFileName)
						);
					fileContents = tempSR.ReadToEnd();
					tempSR.Close();
					open(assembly.GetManifestResourceStream(resourceFileName));
					string temp = "";
					while ( (temp = getTok()) != "")
						if (temp != "\n")
							expected = expected + temp + "\n";
					
					// string comparison for add test
					TestComp.AddTestedData(fileContents, expected);
					Debug.WriteLine(expected);
					_Result = Status.Passed;
					fileContents = "";
					expected = "";
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "TestHarness Test Failure");
					_Result = Status.Failed;
					return false;
				}
				finally
				{
					close();
				}
			}
			return true;
		}
		public object GenerateNext()
		{
			// Hands out resource names from last to first, then null. Count is never reset, so one
			// instance runs through the resources only once.
			Count--;
			if (Count < 0)
				return null;
			return executingAssembly.GetManifestResourceNames()[Count];
		}
		///////////////////////////////////////////////////////////
		// client code
        [STAThread]
        static void Main(string[] args)
        {
            Console.Write("\n  Testing CToker - Tokenizer ");
            Console.Write("\n ============================\n");

            // run unit tests on the embedded resource files
            CToker ts = new CToker();
            // The self-test runs on every start, before the arguments are checked.
            ts.Test();

            if (args.Length == 0)
            {
                Console.Write("\n  Please enter name of file to tokenize\n\n");
                return;
            }

            // lets process each file provided. . .
            foreach (string file in args)
            {
                if (!ts.open(file))
                {
                    string messageA = "Can't open file " + file;
                    Console.Write("\n\n  {0}", messageA);
                    Console.Write("\n  {0}", new string('-', messageA.Length));
                    continue;
                }

                // process file contents, one token at a time
                string messageB = "Processing file " + file;
                Console.Write("\n\n  {0}", messageB);
                Console.Write("\n  {0}", new string('-', messageB.Length));

                string tok;
                // getTok returns "" only when the file is exhausted.
                while ((tok = ts.getTok()) != "")
                {
                    if (tok != "\n")
                        Console.Write("\n{0}", tok);
                }
                ts.close();
            }

            Console.Write("\n\n");
        }
	}
}
