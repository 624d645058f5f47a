using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Components.Expressions
{
    /// <summary>
    /// Joins predicates into one lambda over a single parameter, using ParameterRebinder to move
    /// the right-hand side onto the left-hand side's parameter.
    /// </summary>
    public static class PredicateExtensions
    {
        /// <summary>
        /// Both conditions must hold. A null left side yields the right side alone, so a
        /// predicate can be built up starting from null.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            if (first == null)
                return second;
            var map = new Dictionary<ParameterExpression, ParameterExpression> { { second.Parameters[0], first.Parameters[0] } };
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(first.Body, secondBody), first.Parameters);
        }
    }
}
