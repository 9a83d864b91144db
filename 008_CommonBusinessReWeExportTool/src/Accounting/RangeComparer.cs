/*
 * Classifies how two closed ranges of any IComparable<T> type relate: which lies before the other,
 * which contains the other, whether they overlap, and the overlapping part. Ranges are stored
 * through SetRange1 and SetRange2, which put the bounds in order and clear every result through
 * SetNeedAnalyze. Each public query first calls Analyze, which compares the four bounds, sets the
 * flags and _intersectingRange, and then the query reads one or two flags. Bounds are inclusive,
 * so ranges that only touch count as overlapping. TestRangeComparer runs fixed double, int and
 * DateTime cases and throws on the first failing check.
 */
using System;

namespace Common.Business.ReWe.ExportTool.Accounting
{
    /// <summary>
    /// T only needs CompareTo, and bounds count as equal when CompareTo returns 0; Equals plays no
    /// part in the comparisons.
    /// </summary>
    public class RangeComparer<T> where T : IComparable<T>
    {
        /// <summary>
        /// Once set through SetRange1/SetRange2 each range holds Start &lt;= End, and Analyze
        /// depends on that order. The default constructor leaves both ranges at default(T) bounds,
        /// so with a reference type T a query before any setter call would call CompareTo on a null
        /// Start.
        /// </summary>
        private Range _range1;
        private Range _range2;
        /// <summary>
        /// Overlap found by Analyze; it stays at default(T) bounds when the ranges do not overlap,
        /// so GetIntersectingRanges reads it only after AreRangesIntersecting.
        /// </summary>
        private Range _intersectingRange;


        /// <summary>
        /// Set by SetNeedAnalyze whenever a range changes; Analyze computes the flags only while it
        /// is true.
        /// </summary>
        private bool _needAnalyze;

        /// <summary>
        /// Naming rule for the four overlap flags: "rangeX is intersecting Y on start" means Y's
        /// start lies within X, and "on end" means Y's end lies within X. When both flags of one
        /// range are set, the other range is its subset, which is what IsRange1SubsetOf2 and
        /// IsRange2SubsetOf1 test.
        /// </summary>
        private bool _range1IsIntersecting2OnStart;
        private bool _range1IsIntersecting2OnEnd;
        private bool _range2IsIntersecting1OnStart;
        private bool _range2IsIntersecting1OnEnd;
        /// <summary>
        /// Strict separation: set only when one range ends before the other starts and no point is
        /// shared. Each Before/After query reads one of these two flags.
        /// </summary>
        private bool _range1IsBefore2;
        private bool _range2IsBefore1;
        
        /// <summary>
        /// The ranges stay at default(T) here, so results describe two default ranges until
        /// SetRange1 and SetRange2 are called.
        /// </summary>
        public RangeComparer()
        {
           SetNeedAnalyze();
        }

        /// <summary>
        /// Bounds may arrive in either order, because each setter swaps them: (10, 5) is stored as
        /// 5..10.
        /// </summary>
        public RangeComparer(T range1Start, T range1End, T range2Start, T range2End)
        {
            SetRange1(range1Start, range1End);
            SetRange2(range2Start, range2End);
        }

        /// <summary>
        /// The struct's bounds go through the four-value constructor, so a reversed Range value is
        /// put in order as well.
        /// </summary>
        public RangeComparer(Range range1, Range range2) :
            this(range1.Start, range1.End, range2.Start, range2.End) { }


        /// <summary>
        /// Swaps reversed bounds so that Start &lt;= End holds for Analyze; equal bounds give a
        /// one-point range. The results are reset even when the new bounds equal the old ones.
        /// </summary>
        public void SetRange1(T rangeStart, T rangeEnd)
        {
            if (rangeStart.CompareTo(rangeEnd) > 0)
            {
                _range1.Start = rangeEnd;
                _range1.End = rangeStart;
            }
            else
            {
                _range1.Start = rangeStart;
                _range1.End = rangeEnd;
            }

            SetNeedAnalyze();
        }

        /// <summary>
        /// Same ordering as SetRange1, applied to _range2.
        /// </summary>
        public void SetRange2(T rangeStart, T rangeEnd)
        {
            if (rangeStart.CompareTo(rangeEnd) > 0)
            {
                _range2.Start = rangeEnd;
                _range2.End = rangeStart;
            }
            else
            {
                _range2.Start = rangeStart;
                _range2.End = rangeEnd;
            }

            SetNeedAnalyze();
        }

        public void SetRange1(Range range)
        {
            SetRange1(range.Start, range.End);
        }

        public void SetRange2(Range range)
        {
            SetRange2(range.Start, range.End);
        }

        /// <summary>
        /// True when range2 holds both range1's start and end, i.e. both range2 flags are set.
        /// 5..10 inside 1..12 gives true. Identical ranges also give true, because the equal-bounds
        /// case sets all four flags.
        /// </summary>
        public bool IsRange1SubsetOf2()
        {
            bool bReturn = false;

            Analyze();

            if (_range2IsIntersecting1OnStart && _range2IsIntersecting1OnEnd)
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Mirror of IsRange1SubsetOf2 using the range1 flags: 6..8 inside 5..10 gives true.
        /// </summary>
        public bool IsRange2SubsetOf1()
        {
            bool bReturn = false;

            Analyze();

            if (_range1IsIntersecting2OnStart && _range1IsIntersecting2OnEnd)
            {
                bReturn = true;
            }

            return bReturn;
        }

        public bool IsRange1Before2()
        {
            Analyze();
            return _range1IsBefore2;
        }

        public bool IsRange2Before1()
        {
            Analyze();
            return _range2IsBefore1;
        }

        /// <summary>
        /// After is the mirror of Before, so IsRange1After2 shares _range2IsBefore1. For 5..10
        /// against 1..4, both IsRange1After2 and IsRange2Before1 are true.
        /// </summary>
        public bool IsRange1After2()
        {
            Analyze();
            return _range2IsBefore1;
        }

        public bool IsRange2After1()
        {
            Analyze();
            return _range1IsBefore2;
        }

        /// <summary>
        /// True when range2's start lies inside range1, as with 5..10 against 8..12.
        /// </summary>
        public bool IsRange1Intersecting2OnStart()
        {
            Analyze();
            return _range1IsIntersecting2OnStart;
        }

        public bool IsRange1Intersecting2OnEnd()
        {
            Analyze();
            return _range1IsIntersecting2OnEnd;
        }

        public bool IsRange2Intersecting1OnStart()
        {
            Analyze();
            return _range2IsIntersecting1OnStart;
        }

        public bool IsRange2Intersecting1OnEnd()
        {
            Analyze();
            return _range2IsIntersecting1OnEnd;
        }

        /// <summary>
        /// Every overlapping case in Analyze sets at least one of the flags read here, and the
        /// separate cases set none. So this is true exactly when the ranges share a point,
        /// including touching ends such as 5..10 and 10..12.
        /// </summary>
        public bool AreRangesIntersecting()
        {
            Analyze();
            return (_range1IsIntersecting2OnStart || _range1IsIntersecting2OnEnd || _range2IsIntersecting1OnStart || _range2IsIntersecting1OnStart);
        }

        /// <summary>
        /// Gibt die Schnittmenge der überschneidenden Ranges als Range zurück.
        /// </summary>
        public int GetIntersectingRanges(out T intersectingRangeStart, out T intersectingRangeEnd)
        {
            // Returns 0 with the overlap bounds when the ranges share a point, otherwise -1 with
            // both outputs at default(T). For 5..10 and 1..8 the outputs are 5 and 8; for 5..10
            // and 10..12 they are 10 and 10.
            int iReturn = -1;
            intersectingRangeStart=default(T);
            intersectingRangeEnd=default(T);

            if (AreRangesIntersecting())
            {
                intersectingRangeStart = _intersectingRange.Start;
                intersectingRangeEnd = _intersectingRange.End;
                iReturn = 0;
            }
            return iReturn;
        }

        /// <summary>
        /// Same result as the two-value overload, handed back as one Range.
        /// </summary>
        public int GetIntersectingRanges(out Range intersectingRange)
        {
            int iReturn = -1;
            intersectingRange = default(Range);
            
            if (AreRangesIntersecting())
            {
                intersectingRange = _intersectingRange;
                iReturn = 0;
            }
            return iReturn;
        }


        /// <summary>
        /// Clears every result so that flags from an earlier pair of ranges can't survive. Analyze
        /// only ever sets flags to true, so without this reset old true values would mix with the
        /// new ones.
        /// </summary>
        private void SetNeedAnalyze()
        {
            _needAnalyze = true;
            _range1IsIntersecting2OnStart = false;
            _range1IsIntersecting2OnEnd = false;
            _range2IsIntersecting1OnStart = false;
            _range2IsIntersecting1OnEnd = false;
            _range1IsBefore2 = false;
            _range2IsBefore1 = false;

            _intersectingRange.Start=default(T);
            _intersectingRange.End = default(T);
        }


        /// <summary>
        /// Picks one of nine cases, first by how the starts compare and then by where the ends lie,
        /// and sets the matching flags and overlap. It assumes Start &lt;= End in both ranges, as
        /// the setters ensure. It returns 0 on every path, and the callers in this class ignore the
        /// value.
        /// </summary>
        private int Analyze()
        {
            int iReturn = 0;
            if (_needAnalyze)
            {
                T range1Start = _range1.Start;
                T range1End = _range1.End;
                T range2Start = _range2.Start;
                T range2End = _range2.End;

                // Range1 starts first: it is wholly before range2, covers range2, or overlaps
                // range2's start.
                if (range1Start.CompareTo(range2Start) < 0)
                {
                    // Strictly less, so 5..8 against 10..12 is separate, while 5..10 against
                    // 10..12 falls through to the overlap case.
                    if (range1End.CompareTo(range2Start) < 0)
                    {
                        _range1IsBefore2 = true;
                    }
                    else if (range1End.CompareTo(range2End) >= 0)
                    {
                        // Range1 reaches at least to range2's end, so range2 lies inside range1
                        // and the overlap is range2: 5..10 with 6..8 gives 6..8.
                        _range1IsIntersecting2OnStart = true;
                        _range1IsIntersecting2OnEnd = true;

                        _intersectingRange.Start = range2Start;
                        _intersectingRange.End = range2End;
                    }
                    else
                    {
                        // Range1's end falls inside range2, so the overlap runs from range2's
                        // start to range1's end: 5..10 with 8..12 gives 8..10.
                        _range1IsIntersecting2OnStart = true;
                        _range2IsIntersecting1OnEnd = true;

                        _intersectingRange.Start = range2Start;
                        _intersectingRange.End = range1End;
                    }
                }
                else if (range1Start.CompareTo(range2Start) > 0)
                {
                    // Range2 starts first and the cases mirror those above, tested by the ends
                    // first. With equal ends, range1 lies inside range2 and shares its end, so the
                    // overlap is range1.
                    if (range1End.CompareTo(range2End) == 0)
                    {
                        _range1IsIntersecting2OnEnd = true;
                        _range2IsIntersecting1OnStart = true;
                        _range2IsIntersecting1OnEnd = true;

                        _intersectingRange.Start = range1Start;
                        _intersectingRange.End = range1End;
                    }
                    else if (range1End.CompareTo(range2End) < 0)
                    {
                        // Range1 also ends earlier, so it lies strictly inside range2: 5..10
                        // inside 1..12.
                        _range2IsIntersecting1OnStart = true;
                        _range2IsIntersecting1OnEnd = true;

                        _intersectingRange.Start = range1Start;
                        _intersectingRange.End = range1End;
                    }
                    else if (range1Start.CompareTo(range2End) <= 0)
                    {
                        // Range1 ends later but starts no later than range2's end, so the overlap
                        // runs from range1's start to range2's end. 5..10 with 1..8 gives 5..8,
                        // and 5..10 with 1..5 gives the single point 5.
                        _range2IsIntersecting1OnStart = true;
                        _range1IsIntersecting2OnEnd = true;

                        _intersectingRange.Start = range1Start;
                        _intersectingRange.End = range2End;
                    }
                    else
                    {
                        // Range1 starts after range2 ends, as with 5..10 against 1..4.
                        _range2IsBefore1 = true;
                    }
                }
                else
                {
                    // Equal starts: the shorter range lies inside the longer one and is the
                    // overlap. With equal ends as well, the ranges are identical and each is a
                    // subset of the other.
                    if (range1End.CompareTo(range2End) == 0)
                    {
                        _range1IsIntersecting2OnStart = true;
                        _range1IsIntersecting2OnEnd = true;
                        _range2IsIntersecting1OnStart = true;
                        _range2IsIntersecting1OnEnd = true;

                        _intersectingRange.Start = range1Start;
                        _intersectingRange.End = range1End;
                    }
                    else if (range1End.CompareTo(range2End) < 0)
                    {
                        // Range1 is the shorter one, so it lies inside range2.
                        _range1IsIntersecting2OnStart = true;
                        _range2IsIntersecting1OnStart = true;
                        _range2IsIntersecting1OnEnd = true;

                        _intersectingRange.Start = range1Start;
                        _intersectingRange.End = range1End;
                    }
                    else
                    {
                        // Range1 is the longer one, so range2 lies inside it.
                        _range1IsIntersecting2OnStart = true;
                        _range1IsIntersecting2OnEnd = true;
                        _range2IsIntersecting1OnStart = true;

                        _intersectingRange.Start = range2Start;
                        _intersectingRange.End = range2End;
                    }
                }

                _needAnalyze = true;
            }
            return iReturn;
        }



        /// <summary>
        /// Returns 0 when all checks pass. The first failing check throws ArgumentException through
        /// Assert, so the return value never signals a failure.
        /// </summary>
        public static int TestRangeComparer()
        {
            int iReturn = 0;

            double range1Start = 5;
            double range1End = 10;
            double range2Start = 1;
            double range2End = 8;

            RangeComparer<double> comparer1 = new RangeComparer<double>(range1Start, range1End, range2Start, range2End);

            // 5..10 against 1..8: range1 starts later and ends after range2's end but starts
            // before it, so only range1-on-end and range2-on-start are set.
            Assert(!comparer1.IsRange1After2());
            Assert(!comparer1.IsRange1Before2());
            Assert(!comparer1.IsRange2After1());
            Assert(!comparer1.IsRange2Before1());
            Assert(!comparer1.IsRange1Intersecting2OnStart());
            Assert(comparer1.IsRange1Intersecting2OnEnd());
            Assert(comparer1.IsRange2Intersecting1OnStart());
            Assert(!comparer1.IsRange2Intersecting1OnEnd());
            Assert(comparer1.AreRangesIntersecting());

            Assert(!comparer1.IsRange1SubsetOf2());
            Assert(!comparer1.IsRange2SubsetOf1());

            range1Start = 5;
            range1End = 10;
            range2Start = 1;
            range2End = 5;
            // Ranges that touch at 5 overlap because the bounds are inclusive, giving the same
            // flags as the case above.
            RangeComparer<double> comparer2 = new RangeComparer<double>(range1Start, range1End, range2Start, range2End);

            Assert(!comparer2.IsRange1After2());
            Assert(!comparer2.IsRange1Before2());
            Assert(!comparer2.IsRange2After1());
            Assert(!comparer2.IsRange2Before1());
            Assert(!comparer2.IsRange1Intersecting2OnStart());
            Assert(comparer2.IsRange1Intersecting2OnEnd());
            Assert(comparer2.IsRange2Intersecting1OnStart());
            Assert(!comparer2.IsRange2Intersecting1OnEnd());
            Assert(comparer2.AreRangesIntersecting());

            Assert(!comparer2.IsRange1SubsetOf2());
            Assert(!comparer2.IsRange2SubsetOf1());

            range1Start = 5;
            range1End = 10;
            range2Start = 1;
            range2End = 4;

            RangeComparer<double> comparer3 = new RangeComparer<double>(range1Start, range1End, range2Start, range2End);

            Assert(comparer3.IsRange1After2());
            Assert(!comparer3.IsRange1Before2());
            Assert(!comparer3.IsRange2After1());
            Assert(comparer3.IsRange2Before1());
            Assert(!comparer3.IsRange1Intersecting2OnStart());
            Assert(!comparer3.IsRange1Intersecting2OnEnd());
            Assert(!comparer3.IsRange2Intersecting1OnStart());
            Assert(!comparer3.IsRange2Intersecting1OnEnd());
            Assert(!comparer3.AreRangesIntersecting());

            Assert(!comparer3.IsRange1SubsetOf2());
            Assert(!comparer3.IsRange2SubsetOf1());


            // Mirror of the first case: range2 starts inside range1 and ends after it.
            RangeComparer<double> comparer4 = new RangeComparer<double>(5, 10, 8, 12);

            Assert(!comparer4.IsRange1After2());
            Assert(!comparer4.IsRange1Before2());
            Assert(!comparer4.IsRange2After1());
            Assert(!comparer4.IsRange2Before1());
            Assert(comparer4.IsRange1Intersecting2OnStart());
            Assert(!comparer4.IsRange1Intersecting2OnEnd());
            Assert(!comparer4.IsRange2Intersecting1OnStart());
            Assert(comparer4.IsRange2Intersecting1OnEnd());
            Assert(comparer4.AreRangesIntersecting());

            Assert(!comparer4.IsRange1SubsetOf2());
            Assert(!comparer4.IsRange2SubsetOf1());


            // Touching at 10 counts as overlap, while 5..10 and 11..12 below are separate.
            RangeComparer<double> comparer5 = new RangeComparer<double>(5, 10, 10, 12);

            Assert(!comparer5.IsRange1After2());
            Assert(!comparer5.IsRange1Before2());
            Assert(!comparer5.IsRange2After1());
            Assert(!comparer5.IsRange2Before1());
            Assert(comparer5.IsRange1Intersecting2OnStart());
            Assert(!comparer5.IsRange1Intersecting2OnEnd());
            Assert(!comparer5.IsRange2Intersecting1OnStart());
            Assert(comparer5.IsRange2Intersecting1OnEnd());
            Assert(comparer5.AreRangesIntersecting());

            Assert(!comparer5.IsRange1SubsetOf2());
            Assert(!comparer5.IsRange2SubsetOf1());


            RangeComparer<double> comparer6 = new RangeComparer<double>(5, 10, 11, 12);

            Assert(!comparer6.IsRange1After2());
            Assert(comparer6.IsRange1Before2());
            Assert(comparer6.IsRange2After1());
            Assert(!comparer6.IsRange2Before1());
            Assert(!comparer6.IsRange1Intersecting2OnStart());
            Assert(!comparer6.IsRange1Intersecting2OnEnd());
            Assert(!comparer6.IsRange2Intersecting1OnStart());
            Assert(!comparer6.IsRange2Intersecting1OnEnd());
            Assert(!comparer6.AreRangesIntersecting());

            Assert(!comparer6.IsRange1SubsetOf2());
            Assert(!comparer6.IsRange2SubsetOf1());


            RangeComparer<double> comparer7 = new RangeComparer<double>(5, 10, 6, 8);

            Assert(!comparer7.IsRange1After2());
            Assert(!comparer7.IsRange1Before2());
            Assert(!comparer7.IsRange2After1());
            Assert(!comparer7.IsRange2Before1());
            Assert(comparer7.IsRange1Intersecting2OnStart());
            Assert(comparer7.IsRange1Intersecting2OnEnd());
            Assert(!comparer7.IsRange2Intersecting1OnStart());
            Assert(!comparer7.IsRange2Intersecting1OnEnd());
            Assert(comparer7.AreRangesIntersecting());

            Assert(!comparer7.IsRange1SubsetOf2());
            Assert(comparer7.IsRange2SubsetOf1());


            RangeComparer<double> comparer8 = new RangeComparer<double>(5, 10, 1, 12);

            Assert(!comparer8.IsRange1After2());
            Assert(!comparer8.IsRange1Before2());
            Assert(!comparer8.IsRange2After1());
            Assert(!comparer8.IsRange2Before1());
            Assert(!comparer8.IsRange1Intersecting2OnStart());
            Assert(!comparer8.IsRange1Intersecting2OnEnd());
            Assert(comparer8.IsRange2Intersecting1OnStart());
            Assert(comparer8.IsRange2Intersecting1OnEnd());
            Assert(comparer8.AreRangesIntersecting());

            Assert(comparer8.IsRange1SubsetOf2());
            Assert(!comparer8.IsRange2SubsetOf1());


            // The int and DateTime cases run the same logic with other IComparable<T> types.
            RangeComparer<int> comparer9 = new RangeComparer<int>(5, 8, 10, 12);

            Assert(!comparer9.IsRange1After2());
            Assert(comparer9.IsRange1Before2());
            Assert(comparer9.IsRange2After1());
            Assert(!comparer9.IsRange2Before1());
            Assert(!comparer9.IsRange1Intersecting2OnStart());
            Assert(!comparer9.IsRange1Intersecting2OnEnd());
            Assert(!comparer9.IsRange2Intersecting1OnStart());
            Assert(!comparer9.IsRange2Intersecting1OnEnd());
            Assert(!comparer9.AreRangesIntersecting());

            Assert(!comparer9.IsRange1SubsetOf2());
            Assert(!comparer9.IsRange2SubsetOf1());


            var comparer10 = new RangeComparer<DateTime>(new DateTime(2014, 5, 1), new DateTime(2014, 7, 1), new DateTime(2014, 1, 1), new DateTime(2014, 3, 1));

            Assert(comparer10.IsRange1After2());
            Assert(!comparer10.IsRange1Before2());
            Assert(!comparer10.IsRange2After1());
            Assert(comparer10.IsRange2Before1());
            Assert(!comparer10.IsRange1Intersecting2OnStart());
            Assert(!comparer10.IsRange1Intersecting2OnEnd());
            Assert(!comparer10.IsRange2Intersecting1OnStart());
            Assert(!comparer10.IsRange2Intersecting1OnEnd());
            Assert(!comparer10.AreRangesIntersecting());

            Assert(!comparer10.IsRange1SubsetOf2());
            Assert(!comparer10.IsRange2SubsetOf1());


            return iReturn;
        }


        /// <summary>
        /// Throws ArgumentException without a message, which ends the test run at the first
        /// failure.
        /// </summary>
        private static void Assert(bool boolean)
        {
            if (!boolean)
                throw new ArgumentException();
        }

        /// <summary>
        /// Plain pair of bounds. Its constructor keeps the order it is given; only SetRange1,
        /// SetRange2 or the comparer's constructors put the bounds in order.
        /// </summary>
        public struct Range
        {
            public T Start { get; set; }
            public T End { get; set; }

            public Range(T start, T end)
            {
                Start = start;
                End = end;
            }

            /// <summary>
            /// False when Start is after End; equal bounds are valid. For a value type T such as
            /// double or DateTime, Equals(null) is false, so only the order check decides.
            /// </summary>
            public bool IsValid()
            {
                bool bReturn = true;
                if (this.Start.Equals(null) || this.End.Equals(null))
                {
                    bReturn = false;
                }

                if (this.Start.CompareTo(this.End) > 0)
                {
                    bReturn = false;
                }
                return bReturn;
            }
        }
    }
}
