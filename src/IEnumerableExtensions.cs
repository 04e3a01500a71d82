/*
 * Returns the first element whose selected value equals the minimum or maximum, so ties go to the
 * earliest element. An empty sequence throws, and Min or Max is recomputed for each element
 * tested.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;


public static class IEnumerableExtensions
{
	public static TSource FindMin<TSource, TResult>
	(this IEnumerable<TSource> self, Func<TSource, TResult> selector)
	{
		return self.First(c => selector(c).Equals(self.Min(selector)));
	}
	public static TSource FindMax<TSource, TResult>
	(this IEnumerable<TSource> self, Func<TSource, TResult> selector)
	{
		return self.First(c => selector(c).Equals(self.Max(selector)));
	}
}
