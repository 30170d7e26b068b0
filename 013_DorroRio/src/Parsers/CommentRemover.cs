/*
 * Strips comments from a JavaScript file and hands each remaining piece of code to a callback,
 * line by line. ProcessJavascript reads the file through ProcessFile, and ProcessContent walks the
 * lines, tracking whether a block comment or a quoted string carries over into the next line.
 * FindMarker scans one line for the first comment marker that is not inside quotes, jumping only
 * between the characters listed by GetCharsOfInterest. MatchAtPosition then confirms a full marker
 * at each candidate position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DorroRio.Internationalization;

namespace DorroRio.Parsers
{
    public static class CommentRemover
    {
        /// <summary>
        /// Called once for each non-blank piece of code, so one source line can produce several
        /// calls when code sits on both sides of a block comment.
        /// </summary>
        public delegate void LineProcessor(string line);

        /// <summary>
        /// Returns false when the file cannot be read, and true after all its lines are processed.
        /// </summary>
        public static bool ProcessJavascript(LineProcessor lineProcessor, string file)
        {
            bool result;
            using (var traceBlock = Diagnostics.TraceWriter.StartBlock(typeof(CommentRemover), "ProcessJavascript"))
            {
                result = ProcessFile(lineProcessor, file, "//", "/*", "*/", true, true);
            }
            return result;
        }

        private static bool ProcessFile(LineProcessor lineProcessor, string file, string lineCommentMarker,
            string blockCommentStartMarker, string blockCommentEndMarker, bool checkDoubleQuote,
            bool checkSingleQuote)
        {
            string[] lines;
            try
            {
                // Any exception from reading, such as a missing file, becomes a false result
                // before the callback ever runs.
                lines = File.ReadAllLines(file);
            }
            catch
            {
                return false;
            }
            ProcessContent(lineProcessor, lines, lineCommentMarker, blockCommentStartMarker, blockCommentEndMarker, checkDoubleQuote, checkSingleQuote);
            return true;
        }

        private static void ProcessContent(LineProcessor lineProcessor, IEnumerable<string> lines, string lineCommentMarker,
            string blockCommentStartMarker, string blockCommentEndMarker, bool checkDoubleQuote,
            bool checkSingleQuote)
        {
            if (lineProcessor == null)
                throw new ArgumentNullException("lineProcessor");

            // A block comment needs both markers; without an end marker the start marker is
            // dropped, so no block comment is ever opened.
            if (string.IsNullOrEmpty(blockCommentEndMarker))
                blockCommentStartMarker = null;
            var charsOfInterestComment = GetCharsOfInterest(checkDoubleQuote, checkSingleQuote, lineCommentMarker, blockCommentStartMarker);
            char[] charsOfInterestBlock = null;
            // Inside a block comment only the first character of the end marker is searched for,
            // so quotes are not tracked there and a quote inside a comment cannot hide the
            // comment's end.
            if (!string.IsNullOrEmpty(blockCommentStartMarker) && !string.IsNullOrEmpty(blockCommentEndMarker))
                charsOfInterestBlock = GetCharsOfInterest(false, false, blockCommentEndMarker, null);
            bool inBlockComment = false;
            bool doubleQuotesContinued = false;
            bool singleQuotesContinued = false;
            foreach (var line in lines)
            {
                // On a line that begins inside a block comment, the search for the end marker
                // starts at column 0.
                int index = 0;
                if (!inBlockComment)
                {
                    //Find a line comment or a block comment, but either one could be in quotes, so we have to check all quotes and line comments first.
                    //Then we have to check block comments again.
                    index = FindMarker(line, 0, lineCommentMarker, blockCommentStartMarker, charsOfInterestComment, ref doubleQuotesContinued, ref singleQuotesContinued, out inBlockComment);
                    string actualLine = index >= 0 ? line.Remove(index).TrimEnd() : line.TrimEnd();
                    if (actualLine.Trim() != "")
                        lineProcessor(actualLine);
                    if (inBlockComment)
                        index += blockCommentStartMarker.Length;
                }
                // Repeats for each block comment on the same line. If no end marker is found, the
                // loop breaks and inBlockComment stays true for the next line.
                while (inBlockComment)
                {
                    int index2 = FindMarker(line, index, blockCommentEndMarker, charsOfInterestBlock, ref doubleQuotesContinued, ref singleQuotesContinued);
                    if (index2 >= 0)
                    {
                        //Found block comment end, keep iterating lines.
                        // Text after the end marker is checked for further comments on the same
                        // line, and the code in front of the next one is passed on.
                        int start = index2 + blockCommentEndMarker.Length;
                        index = FindMarker(line, start, lineCommentMarker, blockCommentStartMarker, charsOfInterestComment, ref doubleQuotesContinued, ref singleQuotesContinued, out inBlockComment);
                        var actualLine = (index >= 0 ? line.Remove(index) : line).Substring(start).TrimEnd();
                        if (actualLine.Trim() != "")
                            lineProcessor(actualLine);
                        if (inBlockComment)
                            index += blockCommentStartMarker.Length;
                    }
                    else
                        break;
                }
            }
        }

        /// <summary>
        /// Searches for a single marker and returns -1 when it is absent.
        /// </summary>
        private static int FindMarker(string line, int start, string marker, char[] charsOfInterest, ref bool doubleQuotesContinued, ref bool singleQuotesContinued)
        {
            bool marker2Found;
            return FindMarker(line, start, marker, null, charsOfInterest, ref doubleQuotesContinued, ref singleQuotesContinued, out marker2Found);
        }

        /// <summary>
        /// Returns the position of the first unquoted marker1 or marker2 at or after start, or -1
        /// if there is none, and reports through marker2Found which marker it was. At any one
        /// position marker1 is tried first. The ref flags carry an open string across lines.
        /// </summary>
        private static int FindMarker(string line, int start, string marker1, string marker2, char[] charsOfInterest, ref bool doubleQuotesContinued, ref bool singleQuotesContinued, out bool marker2Found)
        {
            bool haveMarker1 = !string.IsNullOrEmpty(marker1);
            bool haveMarker2 = !string.IsNullOrEmpty(marker2);
            if (!haveMarker1 && !haveMarker2)
                throw new ArgumentException("At least one marker must be specified.");
            // A string stays open into the next line only when the previous line ended with a
            // backslash inside it; otherwise a new line starts outside quotes.
            bool mustCheckDoubleQuotes = doubleQuotesContinued;
            bool mustCheckSingleQuotes = singleQuotesContinued;
            for (int currentPos = line.IndexOfAny(charsOfInterest, start); currentPos >= 0 && currentPos < line.Length; currentPos = line.IndexOfAny(charsOfInterest, currentPos + 1))
            {
                char c = line[currentPos];
                switch (c)
                {
                    case '"':
                        if (mustCheckDoubleQuotes)
                        {
                            //String has ended.
                            mustCheckDoubleQuotes = false;
                            doubleQuotesContinued = false;
                            continue;
                        }
                        // A double quote inside a single-quoted string, and the reverse case
                        // below, is treated as plain text.
                        if (mustCheckSingleQuotes)//In single quoted string.
                            continue;
                        mustCheckDoubleQuotes = true; //String has begun
                        continue;
                    case '\'':
                        if (mustCheckSingleQuotes)
                        {
                            //String has ended.
                            mustCheckSingleQuotes = false;
                            singleQuotesContinued = false;
                            continue;
                        }
                        if (mustCheckDoubleQuotes) //In double quoted string.
                            continue;
                        mustCheckSingleQuotes = true; //String has begun
                        continue;
                    case '\\':
                        // The escaped character is skipped by moving currentPos forward one place,
                        // and the loop then searches from the position after it, so an escaped
                        // quote does not end the string.
                        if (mustCheckDoubleQuotes || mustCheckSingleQuotes)
                        {
                            //Escaped character in string. Skip it.
                            if (currentPos < line.Length - 1)
                                currentPos++;
                            else
                            {
                                //End of line in middle of string.
                                doubleQuotesContinued = mustCheckDoubleQuotes;
                                singleQuotesContinued = mustCheckSingleQuotes;
                            }
                        }
                        continue;
                }
                if (mustCheckDoubleQuotes || mustCheckSingleQuotes)
                    continue;
                //Do not try to find markers in quoted text.
                if (haveMarker1 && MatchAtPosition(line, currentPos, marker1))
                {
                    marker2Found = false;
                    return currentPos;
                }
                if (haveMarker2 && MatchAtPosition(line, currentPos, marker2))
                {
                    marker2Found = true;
                    return currentPos;
                }
            }
            marker2Found = false;
            return -1;
        }

        private static bool MatchAtPosition(string line, int i, string marker)
        {
            // The cheap first-character test comes first. The length check keeps Substring inside
            // the line when a marker would run past its end.
            return line[i] == marker[0] && i + marker.Length <= line.Length &&
                   line.Substring(i, marker.Length) == marker;
        }

        /// <summary>
        /// Collects the characters that FindMarker stops on: the backslash when any quote is
        /// tracked, the enabled quote characters, and the first character of each marker. For the
        /// JavaScript comment search these are backslash, double quote, single quote and slash
        /// twice.
        /// </summary>
        private static char[] GetCharsOfInterest(bool checkDoubleQuote, bool checkSingleQuote, string marker1, string marker2)
        {
            List<char> charsOfInterest = new List<char>();
            if (checkDoubleQuote || checkSingleQuote)
                charsOfInterest.Add('\\');
            if (checkDoubleQuote)
                charsOfInterest.Add('"');
            if (checkSingleQuote)
                charsOfInterest.Add('\'');
            if (!string.IsNullOrEmpty(marker1))
                charsOfInterest.Add(marker1[0]);
            if (!string.IsNullOrEmpty(marker2))
                charsOfInterest.Add(marker2[0]);
            return charsOfInterest.ToArray();
        }
    }
}
