/*
 * Splits a command line into string tokens on spaces and tabs, keeping text inside double or
 * single quotes together as one token. Tokenize walks the trimmed input one character at a time
 * and collects the tokens in a TokenCollection. TokenCollection and UnmatchedTokens are typed
 * string lists built on CollectionBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxtaVan
{
    public class Tokenizer
    {
        private const char dash = '-';
        private const char slash = '/';
        private const char backslash = '\\';

        public Tokenizer()
        {
        }

        public TokenCollection Tokenize(string s)
        {
            string chr;
            char[] chrs;
            int i;
            bool bInQuotes;
            // Holds the quote character that opened the current quoted run; it is empty whenever
            // the scan is outside quotes.
            string sQuoteDelim;
            StringBuilder currentToken;
            TokenCollection tokens = new TokenCollection();

            bInQuotes = false;
            currentToken = new StringBuilder();
            sQuoteDelim = "";

            // Input that is blank or only whitespace skips the loop and returns an empty
            // collection.
            s = s.Trim();

            if (s != String.Empty)
            {
                chrs = s.ToCharArray();

                for (i = 0; i <= chrs.Length - 1; i++)
                {
                    chr = chrs[i].ToString();

                    switch (chr)
                    {
                        case "\"":
                        case "'":
                            // An opening quote does not end the text before it, so abc"d e" yields
                            // the single token abcd e.
                            if (sQuoteDelim == "")
                            {
                                sQuoteDelim = chr;
                                bInQuotes = !bInQuotes;
                            }
                            else if (sQuoteDelim == chr)
                            {
                                // Only the same quote character closes the run, and it flushes the
                                // token, so "a"b gives a then b, while "" adds nothing.
                                bInQuotes = !bInQuotes;
                                sQuoteDelim = "";
                                if (currentToken.Length > 0)
                                {
                                    tokens.Add(currentToken.ToString());
                                    currentToken = new StringBuilder();
                                }
                            }
                            else
                            {
                                // Inside a quoted run, the other quote character is kept as text,
                                // so "it's" becomes it's.
                                currentToken.Append(chr);
                            }
                            break;
                        case " ":
                        case "\t":
                            if (bInQuotes == false)
                            {
                                // Outside quotes, a run of several blanks flushes at most one
                                // token, because an empty builder is never added.
                                if (currentToken.Length > 0)
                                {
                                    tokens.Add(currentToken.ToString());
                                    currentToken = new StringBuilder();
                                }
                            }
                            else
                            {
                                currentToken.Append(chr);
                            }
                            break;

                        default:
                            currentToken.Append(chr);
                            break;
                    }
                }
            }

            // Flushes the last token, including the text of an unclosed quote: "a b gives a b.
            if (currentToken.Length > 0)
            {
                tokens.Add(currentToken.ToString());
            }

            return tokens;

        }
    }

    public class TokenCollection : CollectionBase
    {

        public TokenCollection()
        {
        }


        public void Add(string aToken)
        {
            List.Add(aToken);
        }

        public string this[int index]
        {
            get { return (string)List[index]; }
        }

        public void Remove(string aToken)
        {
            // Removes the first equal string through InnerList, which skips CollectionBase's
            // OnRemove hooks and does nothing when the string is absent.
            InnerList.Remove(aToken);
        }
    }

    public class UnmatchedTokens : CollectionBase
    {
        public UnmatchedTokens()
        {
        }

        public void Add(string aToken)
        {
            List.Add(aToken);
        }

        public void Remove(string aToken)
        {
            // Going through List runs CollectionBase's remove hooks and throws ArgumentException
            // when the string is not present.
            List.Remove(aToken);
        }

        public string this[int index]
        {
            get { return (string)List[index]; }
        }
    }
}
