/*
 * Keeps a stack of loop indices. Each Counter iterator pushes a slot when enumeration starts,
 * updates that slot as it yields, and pops it in finally when the loop ends, breaks or is
 * disposed. Nested loops can therefore read the innermost index through Count, or an outer one
 * through GetCount. LoopContext routes all calls to one shared static instance, so the top slot
 * belongs to the innermost loop only while loops end in reverse order of starting.
 */
using System.Data;
using System.Collections.Generic;

namespace Zalnodor.Utility
{

    public class LoopContextObject
    {
        public IEnumerable<T> Counter<T>(IEnumerable<T> iter)
        {
            _counts.Add(0);
            try
            {
                foreach (var o in iter)
                {
                    yield return o;
                    // The increment comes after the yield, so the loop body sees a zero-based
                    // index: 0 for the first element, 1 for the second.
                    _counts[_counts.Count - 1]++;
                }
            }
            finally
            {
                // Runs on normal end and also when a foreach exits early, because foreach disposes
                // the enumerator.
                _counts.RemoveAt(_counts.Count - 1);
            }
        }

        public IEnumerable<DataRow> Counter(DataRowCollection iter)
        {
            _counts.Add(0);
            try
            {
                foreach (DataRow rw in iter)
                {
                    yield return rw;
                    _counts[_counts.Count - 1]++;
                }
            }
            finally
            {
                _counts.RemoveAt(_counts.Count - 1);
            }
        }

        public IEnumerable<int> Counter(int count)
        {
            _counts.Add(0);
            try
            {
                for (int x = 0; x < count; x++)
                {
                    // The slot is set before each yield, so it always equals the value yielded.
                    _counts[_counts.Count - 1] = x;
                    yield return x;
                }
            }
            finally
            {
                _counts.RemoveAt(_counts.Count - 1);
            }
        }

        public IEnumerable<int> Counter(int from, int to)
        {
            // When from equals to, nothing is yielded, not even that single value, and no slot is
            // pushed.
            if (from == to) yield break;

            _counts.Add(from);
            try
            {
                // Both ends are inclusive and the direction follows the arguments: (1, 3) yields
                // 1, 2, 3 and (3, 1) yields 3, 2, 1.
                if (from < to)
                    for (int x = from; x <= to; x++)
                    {
                        _counts[_counts.Count - 1] = x;
                        yield return x;
                    }
                else
                    for (int x = from; to <= x; x--)
                    {
                        _counts[_counts.Count - 1] = x;
                        yield return x;

                    }
            }
            finally
            {
                _counts.RemoveAt(_counts.Count - 1);
            }
        }

        List<int> _counts = new List<int>();
        public int Count { get { return GetCount(0); } }
        /// <summary>
        /// The offset counts back from the top of the stack. With slots [5, 2], GetCount(0) gives 2
        /// and GetCount(-1) gives 5; an offset outside the stack, or any call while no loop runs,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public int GetCount(int idx) { return _counts[_counts.Count + idx - 1]; }
    }
    
    public class LoopContext
    {
        /// <summary>
        /// One instance serves every static call, so all code that uses LoopContext shares a single
        /// stack.
        /// </summary>
        private static LoopContextObject _ctx = new LoopContextObject();
        public static IEnumerable<T> Counter<T>(IEnumerable<T> iter) { return _ctx.Counter(iter); }
        public static IEnumerable<DataRow> Counter(DataRowCollection iter) { return _ctx.Counter(iter); }
        public static IEnumerable<int> Counter(int count) { return _ctx.Counter(count); }
        public static int Count { get { return _ctx.Count; } }
        public static int GetCount(int idx) { return _ctx.GetCount(idx); }
    }

}
