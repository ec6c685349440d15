/*
 * Checks that LoopContext.Count gives the innermost counter's index and GetCount(-1) the enclosing
 * one; for "b010", Count is the inner index 0 and GetCount(-1) the outer index 1.
 */
using System.Collections.Generic;
using Zalnodor.Utility;
using Xunit;

namespace Zalnodor.Tests
{
    public class LoopContextTests
    {
        [Fact]
        public void NestedCountersGiveTheInnerAndTheOuterIndex()
        {
            List<string> seen = new List<string>();
            foreach (string outer in LoopContext.Counter(new[] { "a", "b" }))
                foreach (int inner in LoopContext.Counter(3))
                    seen.Add(outer + LoopContext.Count + LoopContext.GetCount(-1) + inner);
            Assert.Equal(new[] { "a000", "a101", "a202", "b010", "b111", "b212" }, seen);
        }
    }
}
