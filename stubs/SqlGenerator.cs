// Stand-in for an Entity Framework 4 store provider for MariaDB: turns the command trees that the
// site's pages produce into MariaDB SQL, every value a parameter. Any other tree or expression
// throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using MySqlConnector;

namespace MariaDbEntity
{
    public sealed class SqlGenerator
    {
        readonly MySqlCommand command = new MySqlCommand();

        // A Sort's rows are selected under the alias of the Project above it.
        readonly Dictionary<string, string> aliases = new Dictionary<string, string>();

        // Insert, update and delete name their columns without the table's alias.
        bool qualify = true;

        public MySqlCommand Generate(DbCommandTree tree)
        {
            foreach (var parameter in tree.Parameters)
            {
                command.Parameters.Add(new MySqlParameter { ParameterName = parameter.Key });
            }
            command.CommandText = Statement(tree);
            return command;
        }

        string Statement(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree)
            {
                return Select(((DbQueryCommandTree)tree).Query);
            }
            if (tree is DbFunctionCommandTree)
            {
                var function = ((DbFunctionCommandTree)tree).EdmFunction;
                return "CALL " + Quote(function.Name) + "(" + string.Join(", ", function.Parameters.Select(p => "@" + p.Name)) + ")";
            }
            qualify = false;
            if (tree is DbInsertCommandTree)
            {
                var insert = (DbInsertCommandTree)tree;
                var clauses = insert.SetClauses.Cast<DbSetClause>();
                string sql = "INSERT INTO " + Table(insert.Target) + " (" + string.Join(", ", clauses.Select(c => Sql(c.Property))) + ") VALUES ("
                    + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")";
                return insert.Returning == null ? sql : sql + " RETURNING " + Columns((DbNewInstanceExpression)insert.Returning);
            }
            // An update tree that has a Returning clause, one that reads store-generated values
            // back, falls through and throws here.
            if (tree is DbUpdateCommandTree && ((DbUpdateCommandTree)tree).Returning == null)
            {
                var update = (DbUpdateCommandTree)tree;
                return "UPDATE " + Table(update.Target) + " SET "
                    + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Property) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate);
            }
            if (tree is DbDeleteCommandTree)
            {
                var delete = (DbDeleteCommandTree)tree;
                return "DELETE FROM " + Table(delete.Target) + " WHERE " + Sql(delete.Predicate);
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Select(DbExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + From(expression);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)expression;
                    DbExpression source = project.Input.Expression;
                    string order = "";
                    if (source.ExpressionKind == DbExpressionKind.Sort)
                    {
                        // MariaDB drops an ORDER BY inside a derived table, so the sort goes on this SELECT.
                        var sort = (DbSortExpression)source;
                        aliases[sort.Input.VariableName] = project.Input.VariableName;
                        source = sort.Input.Expression;
                        order = OrderBy(sort);
                    }
                    return "SELECT " + Columns((DbNewInstanceExpression)project.Projection) + " FROM " + From(source)
                        + " AS " + Quote(project.Input.VariableName) + order;
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)expression;
                    return "SELECT * FROM " + From(filter.Input.Expression) + " AS " + Quote(filter.Input.VariableName) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Sort:
                    var sorted = (DbSortExpression)expression;
                    return "SELECT * FROM " + From(sorted.Input.Expression) + " AS " + Quote(sorted.Input.VariableName) + OrderBy(sorted);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)expression;
                    return Select(limit.Argument) + " LIMIT " + Sql(limit.Limit);
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        string From(DbExpression expression)
        {
            return expression.ExpressionKind == DbExpressionKind.Scan
                ? Quote(((DbScanExpression)expression).Target.Name)
                : "(" + Select(expression) + ")";
        }

        string OrderBy(DbSortExpression sort)
        {
            return " ORDER BY " + string.Join(", ", sort.SortOrder.Select(k => Sql(k.Expression) + (k.Ascending ? "" : " DESC")));
        }

        string Columns(DbNewInstanceExpression row)
        {
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((argument, i) => Sql(argument) + " AS " + Quote(names[i].Name)));
        }

        string Table(DbExpressionBinding target)
        {
            return Quote(((DbScanExpression)target.Expression).Target.Name);
        }

        string Sql(DbExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    var parameter = new MySqlParameter("p" + command.Parameters.Count, ((DbConstantExpression)expression).Value);
                    command.Parameters.Add(parameter);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)expression).ParameterName;
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)expression;
                    var instance = property.Instance as DbVariableReferenceExpression;
                    if (instance == null)
                    {
                        // A property whose instance is not a bound variable, such as a nested
                        // property path, throws below in this stub.
                        break;
                    }
                    string alias;
                    if (!aliases.TryGetValue(instance.VariableName, out alias))
                    {
                        alias = instance.VariableName;
                    }
                    return qualify ? Quote(alias) + "." + Quote(property.Property.Name) : Quote(property.Property.Name);
                // Equals is the only comparison handled, and Edm Concat is the only function. An
                // Entity Framework provider is expected to translate the other comparisons and the
                // canonical functions, which all throw NotSupportedException here.
                case DbExpressionKind.Equals:
                    var comparison = (DbComparisonExpression)expression;
                    return Sql(comparison.Left) + " = " + Sql(comparison.Right);
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)expression;
                    if (function.Function.NamespaceName == "Edm" && function.Function.Name == "Concat")
                    {
                        return "CONCAT(" + string.Join(", ", function.Arguments.Select(Sql)) + ")";
                    }
                    break;
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
    }
}
