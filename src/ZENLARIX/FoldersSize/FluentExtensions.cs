/*
 * Null-propagating helpers for chaining calls. Each one stops when its input is null, returning
 * null or the given failure value, and otherwise runs the delegate. FindItemsControl chains With
 * and Do to act only when a selection exists.
 */
using System;

namespace ZENLARIX.FoldersSize
{
    public static class FluentExtensions
    {
        public static TResult With<TInput, TResult>(this TInput o, Func<TInput, TResult> evaluator)
            where TResult : class
        {
            // TInput is unconstrained here, so for a value type this check never fires and the
            // evaluator always runs.
            if (o == null) return null;
            return evaluator(o);
        }

        public static TInput If<TInput>(this TInput o, Func<TInput, bool> evaluator)
            where TInput : class
        {
            if (o == null) return null;
            // Passes the input on when the predicate holds; otherwise it returns null, which ends
            // the chain.
            return evaluator(o) ? o : null;
        }

        public static TResult Return<TInput, TResult>(this TInput o, Func<TInput, TResult> evaluator, TResult failureValue)
            where TInput : class
        {
            if (o == null) return failureValue;
            return evaluator(o);
        }

        public static TInput Do<TInput>(this TInput o, Action<TInput> action)
            where TInput : class
        {
            if (o == null) return null;
            action(o);
            return o;
        }
    }
}
