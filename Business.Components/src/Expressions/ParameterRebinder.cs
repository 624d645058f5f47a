/*
 * Rewrites an expression tree by swapping each parameter found in a map for its mapped
 * replacement, leaving all other nodes as they are. For example, with x mapped to y, x.Age > 5
 * becomes y.Age > 5.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Business.Components.Expressions
{
    public class ParameterRebinder :ExpressionVisitor
    {
        readonly Dictionary<ParameterExpression, ParameterExpression> map;

        public ParameterRebinder(Dictionary<ParameterExpression, ParameterExpression> map)
        {
            // A null map becomes an empty one, so Visit returns the tree with no parameters
            // replaced.
            this.map = map ?? new Dictionary<ParameterExpression, ParameterExpression>();
        }

        public static Expression ReplaceParameters(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterRebinder(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression p)
        {
            ParameterExpression replacement;

            if (map.TryGetValue(p, out replacement))
            {
                p = replacement;
            }

            return base.VisitParameter(p);
        }
    }
}
