using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio.Extensions;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    /// <summary>
    /// Splits a reply string on a delimiter into 1-based pieces without building an array. Each
    /// Piece or Pieces call rescans from the start, so reading pieces 1 to n by number costs O(n²).
    /// NextPiece, NextNumPieces and enumeration move forward through the string only once.
    /// </summary>
    public class ResultList : Result, IEnumerable<Result>
    {
        private static readonly String FieldDelimiter = Convert.ToChar(0x5).ToString();
        private static readonly String SubfieldDelimiter = Convert.ToChar(0x6).ToString();
        /// <summary>
        /// Never reassigned after construction. Every reader dereferences its Length, so the string
        /// passed in must not be null.
        /// </summary>
        private readonly String _resultList;
        private int _startingPiece;
        private int _endingPiece;
        /// <summary>
        /// Cursor shared by NextPiece and NextNumPieces. It is a character index into _resultList,
        /// and -1 means the list is exhausted.
        /// </summary>
        private int _startingIndex;
        /// <summary>
        /// Empty means no splitting: the whole string is treated as a single piece.
        /// </summary>
        private string _delimiter = string.Empty;

        /// <summary>
        /// Initializes a ResultList object given a result list string.
        /// </summary>
        /// <param name="resultList">The result list as a string.</param>
        public ResultList(string resultList)
        {
            _resultList = resultList;
            Type = ResultType.Field;
        }

        /// <summary>
        /// Initializes a ResultList object given a result list string and a result type.
        /// </summary>
        /// <param name="resultList">The result list as a string.</param>
        /// <param name="resultType">The ResultType (Field, Subfield) to parse the results by.</param>
        public ResultList(string resultList, ResultType resultType)
        {
            _resultList = resultList;
            // ResultType.Custom leaves the delimiter empty, so the whole string stays one piece
            // until Delimiter is set.
            Type = resultType;
        }

        /// <summary>
        /// Initializes a ResultList object given a result list string and a delimiter character.
        /// </summary>
        /// <param name="resultList">The result list as a string.</param>
        /// <param name="delimiter">The delimiter character to parse the results by.</param>
        public ResultList(string resultList, Char delimiter)
        {
            _resultList = resultList;
            Delimiter = delimiter.ToString();
        }

        /// <summary>
        /// Initializes a ResultList object given a result list string and a delimiter string.
        /// </summary>
        /// <param name="resultList">The result list as a string.</param>
        /// <param name="delimiter">The delimiter string to parse the results by.</param>
        public ResultList(string resultList, string delimiter)
        {
            _resultList = resultList;
            Delimiter = delimiter;
        }

        /// <summary>
        /// Sets or Gets the delimiter used to parse ResultList results.
        /// </summary>
        public string Delimiter
        {
            get { return _delimiter; }
            // Must not be set to null; Piece, Pieces, NextNumPieces and the enumerator all read
            // its Length.
            set { _delimiter = value; }
        }

        /// <summary>
        /// Sets the result type to use for the result list. Allows usage of pre-defined field or subfield delimiters. Sets the Delimiter to one of the following.
        /// <para>Field Delimiter: ASCII(5)</para>
        /// <para>Subfield Delimiter: ASCII(6)</para>
        /// </summary>
        public ResultType Type
        {
            get
            {
                if(Delimiter == FieldDelimiter)
                {
                    return ResultType.Field;
                }
                // Derived from Delimiter. A custom delimiter equal to the field or subfield
                // character therefore reads back as Field or Subfield.
                return Delimiter == SubfieldDelimiter ? ResultType.Subfield : ResultType.Custom;
            }
            set
            {
                switch(value)
                {
                    case ResultType.Field:
                        Delimiter = FieldDelimiter;
                        break;
                    case ResultType.Subfield:
                        Delimiter = SubfieldDelimiter;
                        break;
                    // Custom keeps the current delimiter.
                    case ResultType.Custom:
                        break;
                    default:
                        throw new ArgumentException(DorroRio.Communication.Properties.Resources.ResultList_InvalidResultType, "value");
                }
            }
        }

        /// <summary>
        /// Sets which piece results from the server will evaluate from. Useful for situations where you may not want the returned results subscriptable at 0 for the starting piece.
        /// </summary>
        public int StartingPiece
        {
            // Read only by the enumerator and ToObservableCollection; Piece, Pieces and the
            // NextPiece methods ignore it. Both 0 and 1 start at the first piece.
            get { return _startingPiece; }
            set { _startingPiece = value; }
        }

        /// <summary>
        /// Sets which piece results from the server will be evaluate to. Useful for situations wher e you may want to only evaluate a specific set of pieces rather than the entire list.
        /// </summary>
        public int EndingPiece
        {
            // An absolute piece number, not a count. 0 means through the last piece.
            get { return _endingPiece; }
            set { _endingPiece = value; }
        }

        /// <summary>
        /// Returns the first result (piece) in the ResultList.
        /// </summary>
        /// <returns>Result piece 1 of the ResultList</returns>
        public Result Piece()
        {
            return Piece(1);
        }

        /// <summary>
        /// Returns the specific result (piece) in the ResultList.
        /// </summary>
        /// <param name="pieceNum">Which piece (number in order of ResultList) to return</param>
        /// <returns>The specified result (piece) of the ResultList.</returns>
        public Result Piece(int pieceNum)
        {
            var delimiterLen = Delimiter.Length;
            var startIndex = 0;

            // Pieces are 1-based. Piece 0, negative numbers and an empty string all give an empty
            // result.
            if(pieceNum < 1 || _resultList.Length == 0)
            {
                return string.Empty;
            }

            // With no delimiter, every piece number maps to the whole string.
            if(delimiterLen == 0)
            {
                return _resultList;
            }

            // With | as the delimiter and "A|B|C": Piece(2) gives "B" and Piece(4) gives an empty
            // result.
            if(pieceNum != 1)
            {
                startIndex = FindStartIndex(pieceNum, delimiterLen);
                if(startIndex == -1)
                {
                    return string.Empty;
                }
            }

            // Ordinal, so delimiters are matched by exact code units and not by culture rules.
            var endIndex = _resultList.IndexOf(Delimiter, startIndex, StringComparison.Ordinal);
            // The last piece runs to the end of the string. A trailing delimiter makes one more,
            // empty, piece.
            if(endIndex == -1)
            {
                endIndex = _resultList.Length;
            }
            return _resultList.Substring(startIndex, endIndex - startIndex);
        }

        private int FindStartIndex(int pieceNum, int delimiterLen)
        {
            // Returns the index just after delimiter number pieceNum-1, or -1 if the string has
            // fewer delimiters. For "A|B|C" and piece 3, the delimiters at 1 and 3 give 4. Piece 1
            // gives 0.
            var startIndex = 0;
            for(var i = 1; i < pieceNum; i++)
            {
                startIndex = _resultList.IndexOf(Delimiter, startIndex, StringComparison.Ordinal);
                if(startIndex == -1)
                {
                    return -1;
                }
                startIndex += delimiterLen;
            }
            return startIndex;
        }

        /// <summary>
        /// Returns a ResultList object from an index piece to the end of a result list (piece).
        /// </summary>
        /// <param name="startPieceNum">Which piece to start creating the new ResultList at.</param>
        /// <returns>A new ResultList with the new starting point and ending with the end of the ResultList.</returns>
        public ResultList Pieces(int startPieceNum)
        {
            return Pieces(startPieceNum, 0);
        }

        /// <summary>
        /// Returns a ResultList object from an index piece to another specific piece index.
        /// </summary>
        /// <param name="startPieceNum">Which piece to start creating the new ResultList at.</param>
        /// <param name="endPieceNum">(Optional) Which piece to end the new ResultList at. Defaults to 0, which selects the entire ResultList.</param>
        /// <returns>A new ResultList with the new starting point and ending point specified.</returns>
        public ResultList Pieces(int startPieceNum, int endPieceNum)
        {
            var endIndex = 0;

            // Returns null, not an empty list, when the string is empty, the start is below 1, the
            // end comes before the start, or the start is past the last piece. Callers must check
            // for null.
            if(_resultList.Length == 0 || startPieceNum < 1 || (endPieceNum != 0 && endPieceNum < startPieceNum))
            {
                return null;
            }

            var delimiterLen = Delimiter.Length;
            if(delimiterLen == 0)
            {
                // Without a delimiter, the range is ignored and the whole string is returned.
                return new ResultList(_resultList, Delimiter);
            }

            int startIndex;
            if(startPieceNum == 1)
            {
                startIndex = 0;
            }
            else
            {
                startIndex = FindStartIndex(startPieceNum, delimiterLen);
                if(startIndex == -1)
                {
                    return null;
                }
            }

            // An end of 0 runs to the end of the string.
            if(endPieceNum == 0)
            {
                endIndex = _resultList.Length;
            }
            else
            {
                // Steps over one delimiter per piece from start to end. An end beyond the last
                // piece stops at the end of the string. For "A|B|C|D", Pieces(2, 3) gives "B|C".
                var curIdx = startIndex;
                var piece = startPieceNum;
                while(curIdx != -1 && (piece <= endPieceNum))
                {
                    endIndex = _resultList.IndexOf(Delimiter, curIdx, StringComparison.Ordinal);
                    piece++;
                    if(endIndex != -1)
                    {
                        curIdx = endIndex + delimiterLen;
                    }
                    else
                    {
                        endIndex = _resultList.Length;
                        curIdx = -1;
                    }
                }
            }

            // The new list gets the same delimiter, a cursor at 0, and StartingPiece and
            // EndingPiece at 0, whatever this list holds.
            return new ResultList(_resultList.Substring(startIndex, endIndex - startIndex), Delimiter);
        }

        /// <summary>
        /// Resets the starting point for calling the NextPiece function to piece 0.
        /// </summary>
        public void ResetNextPiece()
        {
            // Also rewinds NextNumPieces, which uses the same cursor.
            _startingIndex = 0;
        }

        /// <summary>
        /// Checks to see if there are more pieces to return when using the NextPiece functionality.
        /// </summary>
        /// <returns>True if there are more pieces to return, false otherwise.</returns>
        public bool MorePieces()
        {
            // Only checks that the cursor is not -1. A fresh or reset list reports true even when
            // its string is empty.
            return (_startingIndex != -1);
        }

        /// <summary>
        /// Returns the next piece from the starting point (defaulting to piece 0).
        /// </summary>
        /// <returns>The next piece (result) from the ResultList.</returns>
        public Result NextPiece()
        {
            // Hands the shared cursor to the extension by reference. A null piece comes back as an
            // empty result.
            return (_resultList.NextPiece(_delimiter, ref _startingIndex) ?? string.Empty);
        }

        /// <summary>
        /// Returns the next number of pieces from the starting point (defaulting to piece 0).
        /// </summary>
        /// <returns>A new ResultList instance of the next number of pieces from the ResultList.</returns>
        public ResultList NextNumPieces(int numPieces)
        {
            var delimiterLen = Delimiter.Length;
            // An empty string or an exhausted cursor marks the list exhausted and returns null.
            if(_startingIndex == -1 || _resultList.Length == 0)
            {
                _startingIndex = -1;
                return null;
            }

            // A count below 1 returns null and leaves the cursor where it was.
            if(numPieces < 1)
            {
                return null;
            }

            // Without a delimiter, the whole string is one piece. It is returned and the cursor is
            // marked exhausted.
            if(delimiterLen == 0)
            {
                _startingIndex = -1;
                return new ResultList(_resultList, Delimiter);
            }
            
            var startIndex = _startingIndex;
            var endIndex = 0;

            // Each step moves the cursor past one delimiter, and reaching the end sets it to -1.
            // For "A|B|C", a call with 2 gives "A|B" and leaves the cursor at 4. The next call
            // gives "C" and sets -1, and a third returns null.
            for(var i = 0; _startingIndex != -1 && i < numPieces; i++)
            {
                endIndex = _resultList.IndexOf(Delimiter, _startingIndex, StringComparison.Ordinal);
                if(endIndex != -1)
                {
                    _startingIndex = endIndex + delimiterLen;
                }
                else
                {
                    endIndex = _resultList.Length;
                    _startingIndex = -1;
                }
            }

            // Fewer pieces than requested come back when the string ends first.
            return new ResultList(_resultList.Substring(startIndex, endIndex - startIndex), Delimiter);
        }

        /// <summary>
        /// Returns an ObservableCollection from a pre-defined collection type, determined by the ResultList, IResultListClassFactory, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <typeparam name="TFactory">The type of the IResultListClassFactory that creates TCollectionType objects.</typeparam>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied TFactory is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>() where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            // Passes 0 and 0, so the whole list is used even if StartingPiece or EndingPiece was
            // set on this instance.
            return ToObservableCollection<TCollectionType, TFactory>(0);
        }

        /// <summary>
        /// Returns an ObservableCollection from a pre-defined collection type, determined by the ResultList, IResultListClassFactory, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <typeparam name="TFactory">The type of the IResultListClassFactory that creates TCollectionType objects.</typeparam>
        /// <param name="startingPiece">Starting piece for creating objects.</param>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied IResultListClassFactory is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>(int startingPiece) where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            return ToObservableCollection<TCollectionType, TFactory>(startingPiece, 0);
        }

        /// <summary>
        /// Returns an ObservableCollection from a pre-defined collection type, determined by the ResultList, IResultListClassFactory, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <typeparam name="TFactory">The type of the IResultListClassFactory that creates TCollectionType objects.</typeparam>
        /// <param name="startingPiece">Starting piece for creating objects.</param>
        /// <param name="endingPiece">Ending piece for creating objects.</param>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied IResultListClassFactory is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>(int startingPiece, int endingPiece) where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            var createFunction = (IResultListClassFactory<TCollectionType>)new TFactory();
            if (createFunction == null)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ResultList_NoFactorySupplied);
            }
            return this.ToObservableCollection<TCollectionType>(createFunction.Create, startingPiece, endingPiece);
        }

        /// <summary>
        /// Returns an ObservableCollection from a user-defined collection type, determined by the ResultList, createFunction, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <param name="createFunction">A delegate to a function that accepts a ResultList and returns a TCollectionType.<para>Example: <code>resultList.ToObservableCollection((Func<ResultList,ClassType >)ClassType.Create)</code></para></param>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied createFunction is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> createFunction)
        {
            return this.ToObservableCollection<TCollectionType>(createFunction, 0);
        }

        /// <summary>
        /// Returns an ObservableCollection from a user-defined collection type, determined by the ResultList, createFunction, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <param name="createFunction">A delegate to a function that accepts a ResultList and returns a TCollectionType.<para>Example: <code>resultList.ToObservableCollection((Func<ResultList,ClassType >)ClassType.Create)</code></para></param>
        /// <param name="startingPiece">Starting piece for creating objects.</param>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied createFunction is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> createFunction, int startingPiece)
        {
            return this.ToObservableCollection<TCollectionType>(createFunction, startingPiece, 0);
        }

        /// <summary>
        /// Returns an ObservableCollection from a user-defined collection type, determined by the ResultList, createFunction, and the range of pieces.
        /// </summary>
        /// <typeparam name="TCollectionType">The type of the collection to return.</typeparam>
        /// <param name="createFunction">A delegate to a function that accepts a ResultList and returns a TCollectionType.<para>Example: <code>resultList.ToObservableCollection((Func<ResultList,ClassType >)ClassType.Create)</code></para></param>
        /// <param name="startingPiece">Starting piece for creating objects.</param>
        /// <param name="endingPiece">Ending piece for creating objects.</param>
        /// <returns>An ObservableCollection of type TCollectionType</returns>
        /// <exception cref="ArgumentException">Thrown if the supplied createFunction is null.</exception>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> createFunction, int startingPiece, int endingPiece)
        {
            var collection = new ObservableCollection<TCollectionType>();
            // The null check runs before the range is touched, so a null delegate leaves this list
            // unchanged.
            if (createFunction == null)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ResultList_NoCreateFunction);
            }

            // The enumerator reads StartingPiece and EndingPiece. The requested range is applied
            // by overwriting them, and the caller's values are put back after the loop. They are
            // not put back if createFunction throws, and this list must not be enumerated
            // elsewhere in the meantime.
            var currentStart = this.StartingPiece;
            var currentEnd = this.EndingPiece;
            this.StartingPiece = startingPiece;
            this.EndingPiece = endingPiece;

            // An empty string still yields one empty piece, so the collection then holds one
            // object built from an empty result.
            foreach(var piece in this)
            {
                var obj = createFunction(piece);
                collection.Add(obj);
            }

            this.StartingPiece = currentStart;
            this.EndingPiece = currentEnd;

            return collection;
        }

        /// <inheritdoc />
        public IEnumerator<Result> GetEnumerator()
        {
            var startIndex = 0;
            var pieces = 0;
            var delimiterLen = Delimiter.Length;

            // An empty string yields exactly one empty piece, never zero.
            if(_resultList.Length == 0)
            {
                yield return string.Empty;
            }

            // Without a delimiter, the whole string is the only piece.
            if(_resultList.Length != 0 && delimiterLen == 0)
            {
                yield return _resultList;
            }

            if(_resultList.Length != 0 && delimiterLen != 0)
            {
                // StartingPiece 0 and 1 both begin at the first piece. pieces is preset so that
                // EndingPiece counts absolute piece numbers.
                if(StartingPiece != 0)
                {
                    startIndex = FindStartIndex(StartingPiece, delimiterLen);
                    // A start past the last piece yields one empty piece. startIndex stays -1, so
                    // the loop below does not run.
                    if(startIndex == -1)
                    {
                        yield return string.Empty;
                    }
                    pieces = StartingPiece - 1;
                }
                // EndingPiece is read again on every step. With "A|B|C|D", StartingPiece 2 and
                // EndingPiece 3 yield "B" and then "C".
                while(startIndex != -1 && (EndingPiece == 0 || (EndingPiece != 0 && pieces < EndingPiece)))
                {
                    var endIndex = _resultList.IndexOf(Delimiter, startIndex, StringComparison.Ordinal);
                    var tmpIndex = endIndex;

                    if(endIndex == -1)
                    {
                        endIndex = _resultList.Length;
                        // Makes tmpIndex plus delimiterLen equal -1 on the last piece, which ends
                        // the loop.
                        tmpIndex -= delimiterLen;
                    }
                    // A trailing delimiter yields a final empty piece.
                    string tmpPiece = _resultList.Substring(startIndex, endIndex - startIndex);
                    pieces++;

                    startIndex = tmpIndex + delimiterLen;

                    // Strings become Result through the implicit operator. The body runs lazily,
                    // so the range is read when iteration starts, not when GetEnumerator is
                    // called.
                    yield return tmpPiece;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
