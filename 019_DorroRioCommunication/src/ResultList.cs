using DorroRio.Communication.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a list that was returned as a string with delimiters joining the pieces of the list.
    /// </summary>
    public class ResultList : Result, IEnumerable<Result>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DorroRio.Communication.ResultList class.
        /// </summary>
        /// <param name="resultList">A delimited string that will be used as an DorroRio.Communication.ResultList instance.</param>
        public ResultList(string resultList)
        {
            // Defaults to field-delimited pieces. A null string is stored as is and makes later
            // enumeration or Piece calls throw.
            _resultList = resultList;
            Type = ResultType.Field;
        }

        /// <summary>
        /// Initializes a new instance of the DorroRio.Communication.ResultList class.
        /// </summary>
        /// <param name="resultList">A delimited string that will be used as an DorroRio.Communication.ResultList instance.</param>
        /// <param name="resultType">The type of result to be contained in the DorroRio.Communication.ResultList instance.</param>
        public ResultList(string resultList, ResultType resultType)
        {
            _resultList = resultList;
            Type = resultType;
        }

        /// <summary>
        /// Initializes a new instance of the DorroRio.Communication.ResultList class.
        /// </summary>
        /// <param name="resultList">A delimited string that will be used as an DorroRio.Communication.ResultList instance.</param>
        /// <param name="delimiter">The delimiter used to seperate each piece of the string.</param>
        public ResultList(string resultList, string delimiter)
        {
            _resultList = resultList;
            // Type is derived from this delimiter, so the field or subfield character reports
            // Field or Subfield.
            Delimiter = delimiter;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <typeparam name="TFactory">The factory that will construct the TCollectionType.</typeparam>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>()
            where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            // Zero for both bounds means from the first piece to the last.
            return this.ToObservableCollection<TCollectionType, TFactory>(0, 0);
        }

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <typeparam name="TFactory">The factory that will construct the TCollectionType.</typeparam>
        /// <param name="StartingPiece">The first piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>(int StartingPiece)
            where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            return this.ToObservableCollection<TCollectionType, TFactory>(StartingPiece, 0);
        }

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <typeparam name="TFactory">The factory that will construct the TCollectionType.</typeparam>
        /// <param name="StartingPiece">The first piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <param name="EndingPiece">The last piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType, TFactory>(int StartingPiece, int EndingPiece)
            where TFactory : IResultListClassFactory<TCollectionType>, new()
        {
            var factory = new TFactory();

            if (factory == null)
            {
                throw new ArgumentException(Resources.ResultList_NoFactorySupplied);
            }

            // The factory's Create method is used as the per-piece conversion.
            return this.ToObservableCollection<TCollectionType>(factory.Create, StartingPiece, EndingPiece);
        }

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <param name="CreateFunction">Function that constructs the TCollectionType.</param>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> CreateFunction)
        {
            return this.ToObservableCollection<TCollectionType>(CreateFunction, 0, 0);
        }

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <param name="CreateFunction">Function that constructs the TCollectionType.</param>
        /// <param name="StartingPiece">The first piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> CreateFunction, int StartingPiece)
        {
            return this.ToObservableCollection<TCollectionType>(CreateFunction, StartingPiece, 0);
        }

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <typeparam name="TCollectionType">The type to return.</typeparam>
        /// <param name="CreateFunction">Function that constructs the TCollectionType.</param>
        /// <param name="StartingPiece">The first piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <param name="EndingPiece">The last piece of the delimited DorroRio.Communication.ResultList to be returned.</param>
        /// <returns>Returns an ObservableCollection of TCollectionTypes.</returns>
        public ObservableCollection<TCollectionType> ToObservableCollection<TCollectionType>(Func<Result, TCollectionType> CreateFunction, int StartingPiece, int EndingPiece)
        {
            var collection = new ObservableCollection<TCollectionType>();

            // Checked before the piece range is changed so a bad call leaves the list untouched.
            if (CreateFunction == null)
            {
                throw new ArgumentException(Resources.ResultList_NoCreateFunction);
            }

            // StartingPiece and EndingPiece are temporarily overwritten to drive the enumerator,
            // then put back. If CreateFunction throws, the new range stays in place, and this is
            // not safe for concurrent use of one instance.
            int oldStartingPiece = this.StartingPiece;
            int oldEndingPiece = this.EndingPiece;

            this.StartingPiece = StartingPiece;
            this.EndingPiece = EndingPiece;

            // Each yielded piece is a plain Result, not a ResultList, so nested delimiters are not
            // split further here.
            foreach (Result r in this)
            {
                TCollectionType c = CreateFunction(r);
                collection.Add(c);
            }

            this.StartingPiece = oldStartingPiece;
            this.EndingPiece = oldEndingPiece;

            return collection;
        }

        #endregion

        #region Enumerator Methods

        /// <summary>
        /// Returns the delimited pieces between the range of the StartingPiece and the EndingPiece properties.
        /// </summary>
        /// <returns>An object that implements IEnumerable.</returns>
        public IEnumerator<Result> GetEnumerator()
        {
            // Enumeration is lazy; the range and delimiter are read when iteration starts, not
            // when GetEnumerator is called.
            int startIndex = 0;
            int end = 0;
            int next = 0;
            int pieces = 0;
            int delimiterLen = Delimiter.Length;
            string returnValue = string.Empty;

            // An empty string still yields exactly one empty piece, so Count-style consumers see
            // one item, not zero.
            if (_resultList.Length == 0)
            {
                yield return (Result)string.Empty;
            }

            // With no delimiter the whole string is one piece.
            if (_resultList.Length != 0 && delimiterLen == 0)
            {
                yield return (Result)_resultList;
            }

            if (_resultList.Length != 0 && delimiterLen != 0)
            {
                // Piece numbers are 1-based; 0 means start from the first piece.
                if (StartingPiece != 0)
                {
                    startIndex = FindStartIndex(StartingPiece, delimiterLen);
                    // When the start piece lies past the end, one empty piece is yielded and the
                    // loop below does not run because startIndex is -1.
                    if (startIndex == -1)
                    {
                        yield return (Result)string.Empty;
                    }
                    // pieces counts how many pieces precede the current one, so EndingPiece is
                    // compared against absolute piece numbers, e.g. start 2, end 3 yields pieces 2
                    // and 3.
                    pieces = StartingPiece - 1;
                }

                // EndingPiece 0 means no upper bound.
                while (startIndex != -1 && (EndingPiece == 0 || (EndingPiece != 0 && pieces < EndingPiece)))
                {
                    end = next = _resultList.IndexOf(Delimiter, startIndex);
                    pieces++;
                    // Last piece: it runs to the end of the string, and end is shifted so that
                    // startIndex becomes -1 below, ending the loop. Example: for "a^b", end is -1
                    // and delimiter length 1, so end becomes -2 and startIndex becomes -1.
                    if (next == -1)
                    {
                        next = _resultList.Length;
                        end -= delimiterLen;
                    }
                    // A trailing delimiter yields a final empty piece: "a^" gives "a" and "".
                    returnValue = _resultList.Substring(startIndex, next - startIndex);
                    startIndex = end + (delimiterLen);

                    yield return (Result)returnValue;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a string that delimits the pieces of the DorroRio.Communication.ResultList instance.
        /// </summary>
        public string Delimiter
        {
            get
            {
                return _delimiter;
            }
            set
            {
                _delimiter = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the type of delimiter the DorroRio.Communication.ResultList was returned as.
        /// </summary>
        public ResultType Type
        {
            get
            {
                // Recomputed from Delimiter on each read; the same control characters as
                // ParameterList keep requests and replies compatible.
                if (Delimiter == FieldDelimiter)
                {
                    return ResultType.Field;
                }
                else if (Delimiter == SubfieldDelimiter)
                {
                    return ResultType.Subfield;
                }
                else
                {
                    return ResultType.Custom;
                }
            }
            set
            {
                switch (value)
                {
                    case ResultType.Field:
                        Delimiter = FieldDelimiter;
                        break;

                    case ResultType.Subfield:
                        Delimiter = SubfieldDelimiter;
                        break;

                    case ResultType.Custom:
                        // Custom leaves the current delimiter, which is empty by default.
                        break;

                    default:
                        // Rejects enum values outside the defined members.
                        throw new ArgumentException(Resources.ResultList_InvalidResultType, "value");
                }
            }
        }

        /// <summary>
        /// Gets or sets the first piece returned when enumerating the DorroRio.Communication.ResultList instance.
        /// </summary>
        public int StartingPiece
        {
            get
            {
                return _startingPiece;
            }
            set
            {
                _startingPiece = value;
            }
        }

        /// <summary>
        /// Gets or sets the last piece returned when enumerating the DorroRio.Communication.ResultList instance.
        /// </summary>
        public int EndingPiece
        {
            get
            {
                return _endingPiece;
            }
            set
            {
                _endingPiece = value;
            }
        }

        /// <summary>
        /// Returns the delimited piece that is at the specified piece index.
        /// </summary>
        /// <returns>An DorroRio.Communication.Result instance.</returns>
        public Result Piece()
        {
            return Piece(1);
        }

        /// <summary>
        /// Returns the delimited piece that is at the specified piece index.
        /// </summary>
        /// <param name="pieceNum">The index of the piece.</param>
        /// <returns>An DorroRio.Communication.Result instance.</returns>
        public Result Piece(int pieceNum)
        {
            // Piece numbers are 1-based and independent of StartingPiece, EndingPiece and the
            // NextPiece cursor.
            int startIndex = 0, end;
            int delimiterLen = Delimiter.Length;
            string returnValue = string.Empty;

            //programmer defined conditions

            if (pieceNum < 1 || _resultList.Length == 0)
            {
                // Out-of-range or empty input gives an empty Result, never null.
                return (Result)string.Empty;
            }

            if (delimiterLen == 0)
            {
                // With no delimiter the whole string is piece 1, and any other piece number
                // returns it too.
                return (Result)_resultList;
            }

            //discover the beginning of the delimited piece
            if (pieceNum != 1)
            {
                startIndex = FindStartIndex(pieceNum, delimiterLen);
                if (startIndex == -1)
                {
                    // Asking past the last piece gives empty: "a^b" piece 3 is "".
                    return (Result)string.Empty;
                }
            }

            //discover the end of the piece
            end = _resultList.IndexOf(Delimiter, startIndex);
            if (end == -1)
            {
                end = _resultList.Length;
            }

            returnValue = _resultList.Substring(startIndex, end - startIndex);
            return (Result)returnValue;
        }

        /// <summary>
        /// Returns the index just after the (pieceNum-1)th delimiter, or -1 if there are fewer.
        /// Example: "a^b^c", piece 3 gives index 4.
        /// </summary>
        private int FindStartIndex(int pieceNum, int delimiterLen)
        {
            int startIndex = 0;
            // pieceNum 1 skips the loop and returns 0.
            for (int x = 1; x < pieceNum; x++)
            {
                startIndex = _resultList.IndexOf(Delimiter, startIndex);
                if (startIndex == -1)
                {
                    return -1;
                }
                else
                {
                    startIndex += delimiterLen;
                }
            }
            return startIndex;
        }

        /// <summary>
        /// Returns the delimited pieces while indexing from the startPieceNum and ending at the end of the string.
        /// </summary>
        /// <param name="startPieceNum">The index to start contatenating the Delimiter DorroRio.Communication.ResultList.</param>
        /// <returns>An instace of DorroRio.Communication.ResultList.</returns>
        public ResultList Pieces(int startPieceNum)
        {
            // 0 as the end means through the end of the string.
            return Pieces(startPieceNum, 0);
        }

        /// <summary>
        /// Returns the delimited pieces between a specified starting and end position.
        /// </summary>
        /// <param name="startPieceNum">The index to start contatenating the Delimiter DorroRio.Communication.ResultList.</param>
        /// <param name="endPieceNum">The index to end contatenating the Delimiter DorroRio.Communication.ResultList.</param>
        /// <returns>An instace of DorroRio.Communication.ResultList.</returns>
        public ResultList Pieces(int startPieceNum, int endPieceNum)
        {
            int startIndex = 0, end = 0;
            int delimiterLen = Delimiter.Length;

            //programmer defined conditions
            if ((_resultList.Length == 0) || (startPieceNum < 1) || (!(endPieceNum == 0) && (endPieceNum < startPieceNum)))
            {
                // Unlike Piece, invalid ranges return null, not an empty result; callers must
                // check.
                return null;
            }

            if (delimiterLen == 0)
            {
                // With no delimiter the copy reverts to the default field delimiter.
                return new ResultList(_resultList);
            }

            //discover the beginning of the delimited piece
            if (startPieceNum == 1)
            {
                startIndex = 0;
            }
            else
            {
                startIndex = FindStartIndex(startPieceNum, delimiterLen);
                if (startIndex == -1)
                {
                    // A start beyond the last piece returns null.
                    return null;
                }
            }

            //discover the end of the piece
            if (endPieceNum == 0)
            {
                end = _resultList.Length;
            }
            else
            {
                int next = startIndex;
                // Walks one delimiter per requested piece; an end past the last piece stops at the
                // string end. Example: "a^b^c", pieces 2 to 3 gives "b^c".
                for (int x = startPieceNum; next != -1 && x <= endPieceNum; x++)
                {
                    end = _resultList.IndexOf(Delimiter, next);
                    if (end != -1)
                    {
                        next = end + delimiterLen;
                    }
                    else
                    {
                        end = _resultList.Length;
                        next = -1;
                    }
                }
            }

            // The result keeps the source delimiter, so its own piece numbers restart at 1.
            return new ResultList(_resultList.Substring(startIndex, end - startIndex), Delimiter);
        }

        /// <summary>
        /// Resets the internal pointer to the first piece in the DorroRio.Communication.ResultList.
        /// </summary>
        public void ResetNextPiece()
        {
            // Restarts the cursor used by NextPiece and NextNumPieces; Piece and the enumerator do
            // not use it.
            _startingIndex = 0;
        }

        /// <summary>
        /// Determines whether or not there are more pieces in the ResultList to retrieve.
        /// </summary>
        /// <returns>Returns true if have not reached the end of the ResultList.</returns>
        public bool MorePieces()
        {
            // The cursor is -1 only after the last piece was consumed; a fresh list, including an
            // empty one, reports true once.
            if (_startingIndex == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the next delimited piece that has not yet been returned by the Piece method.
        /// </summary>
        /// <returns>An instace of DorroRio.Communication.ResultList.</returns>
        public Result NextPiece()
        {
            int startIndex = 0, end = 0;
            int delimiterLen = Delimiter.Length;
            string returnValue = string.Empty;

            //programmer defined conditions
            if (_startingIndex == -1 || _resultList.Length == 0)
            {
                // Marks the cursor exhausted so MorePieces turns false.
                _startingIndex = -1;
                return (Result)string.Empty;
            }

            if (delimiterLen == 0)
            {
                _startingIndex = -1;
                return (Result)_resultList;
            }

            //discover the end of the delimited piece                                           
            startIndex = _startingIndex;
            end = _resultList.IndexOf(Delimiter, startIndex);
            if (end != -1)
            {
                // The cursor moves past the delimiter; a trailing delimiter leaves one more empty
                // piece to read.
                _startingIndex = end + (delimiterLen);
            }
            else
            {
                end = _resultList.Length;
                // -1 signals that the last piece was just returned.
                _startingIndex = -1;
            }

            returnValue = _resultList.Substring(startIndex, end - startIndex);
            return (Result)returnValue;
        }

        /// <summary>
        /// Returns the next delimited Number of pieces that have not yet been returned by the Pieces method.
        /// </summary>
        /// <param name="numPieces">Number of pieces to return.</param>
        /// <returns>An instace of DorroRio.Communication.ResultList.</returns>
        public ResultList NextNumPieces(int numPieces)
        {
            int startIndex = 0, end = 0, next = 0;
            int delimiterLen = Delimiter.Length;

            //programmer defined conditions
            if (_startingIndex == -1 || _resultList.Length == 0)
            {
                _startingIndex = -1;
                return null;
            }
            // A nonpositive count returns null without moving the cursor.
            if ((numPieces < 1))
            {
                return null;
            }
            if (delimiterLen == 0)
            {
                _startingIndex = -1;
                // With no delimiter the whole string is returned and the copy uses the default
                // field delimiter.
                return new ResultList(_resultList);
            }

            //discover the end of the delimited piece                                           
            startIndex = _startingIndex;
            int i = 0;
            // Stops early when the string runs out, so fewer than numPieces pieces may come back.
            while (_startingIndex != -1 && i < numPieces)
            {
                end = next = _resultList.IndexOf(Delimiter, _startingIndex);
                ++i;
                if (end != -1)
                {
                    _startingIndex = end + (delimiterLen);
                }
                else
                {
                    end = next = _resultList.Length;
                    _startingIndex = -1;
                }
            }
            // Example: "a^b^c" with cursor 0 and 2 pieces gives "a^b" and leaves the cursor at
            // "c".
            return new ResultList(_resultList.Substring(startIndex, next - startIndex), Delimiter);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Same control characters as in ParameterList; the two must stay equal.
        /// </summary>
        private static readonly string FieldDelimiter = ((char)5).ToString();
        private static readonly string SubfieldDelimiter = ((char)6).ToString();
        private string _resultList;
        /// <summary>
        /// Starts empty, so a list built with a Custom type and no delimiter treats the whole
        /// string as one piece.
        /// </summary>
        private string _delimiter = string.Empty;
        private int _startingPiece;
        private int _endingPiece;
        /// <summary>
        /// Cursor shared by NextPiece and NextNumPieces; -1 means exhausted.
        /// </summary>
        private int _startingIndex;

        #endregion
    }
}
