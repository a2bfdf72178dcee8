// Stand-in for an Entity Framework 6 provider for SQLite. No EF6 provider that loads under Mono here
// is served, so this small one lets Database1Entities reach its SQLite database through Mono's own
// ADO.NET provider, Mono.Data.Sqlite: it knows the store types that Model1's store schema uses and
// writes SQL for the command trees that this program's queries, lazy loading and saves produce.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;

namespace Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "sqlite";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            command.CommandText = new SqliteSqlGenerator(command).Generate(commandTree);
            // Entity Framework sets the values of the tree's own parameters by these names.
            foreach (string name in commandTree.Parameters.Select(p => p.Key))
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = name;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }
    }

    public class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        public SqliteProviderManifest()
            : base(XmlReader.Create(typeof(SqliteProviderManifest).Assembly.GetManifestResourceStream("Stubs.SqliteProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            PrimitiveType edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            if (edm.PrimitiveTypeKind == PrimitiveTypeKind.String) return TypeUsage.CreateStringTypeUsage(edm, true, false);
            if (edm.PrimitiveTypeKind == PrimitiveTypeKind.Binary) return TypeUsage.CreateBinaryTypeUsage(edm, false);
            return TypeUsage.CreateDefaultTypeUsage(edm);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type throws here. A full EF6 provider manifest returns the store
            // schema definition and mapping XML it is asked for.
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>
    /// Writes SQLite SQL for one command tree. Each relational node becomes a SELECT over the SQL of
    /// its input, named after the node's variable; every constant goes in as a command parameter.
    /// </summary>
    class SqliteSqlGenerator
    {
        private static readonly Dictionary<DbExpressionKind, string> operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.NotEquals, " <> " },
            { DbExpressionKind.LessThan, " < " }, { DbExpressionKind.LessThanOrEquals, " <= " },
            { DbExpressionKind.GreaterThan, " > " }, { DbExpressionKind.GreaterThanOrEquals, " >= " },
            { DbExpressionKind.And, " AND " }, { DbExpressionKind.Or, " OR " }
        };

        private readonly DbCommand command;
        // Variables whose properties are columns named directly: a join's row and a modified table.
        private readonly HashSet<string> bare = new HashSet<string>();

        public SqliteSqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree) return Select(((DbQueryCommandTree)tree).Query);

            var modification = (DbModificationCommandTree)tree;
            bare.Add(modification.Target.VariableName);
            string table = Table(modification.Target.Expression);
            if (tree is DbUpdateCommandTree)
            {
                var update = (DbUpdateCommandTree)tree;
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>()
                    .Select(c => Sql(c.Property) + " = " + Sql(c.Value))) + " WHERE " + Sql(update.Predicate);
            }
            if (tree is DbDeleteCommandTree) return "DELETE FROM " + table + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate);

            var insert = (DbInsertCommandTree)tree;
            var set = insert.SetClauses.Cast<DbSetClause>().ToList();
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", set.Select(c => Sql(c.Property)))
                + ") VALUES (" + string.Join(", ", set.Select(c => Sql(c.Value))) + ")";
            if (insert.Returning == null) return sql;
            // The generated key takes the new row's rowid, as an identity column would number it.
            var keys = ((DbNewInstanceExpression)insert.Returning).Arguments.Select(Sql).ToList();
            return sql + "; UPDATE " + table + " SET " + string.Join(", ", keys.Select(k => k + " = rowid"))
                + " WHERE rowid = last_insert_rowid(); SELECT " + string.Join(", ", keys) + " FROM " + table + " WHERE rowid = last_insert_rowid()";
        }

        private string Select(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + Table(e);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    var row = (DbNewInstanceExpression)project.Projection;
                    var names = ((RowType)row.ResultType.EdmType).Properties;
                    return "SELECT " + string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(names[i].Name)))
                        + " FROM " + From(project.Input);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Select(limit.Argument) + ") LIMIT " + Sql(limit.Limit);
            }
            // Only scans, filters, projections and limits become SQL here. Any other node, such as
            // a sort, skip or group-by, throws NotSupportedException, whereas a full EF6 SQLite
            // provider translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private string From(DbExpressionBinding binding)
        {
            string alias = Quote(binding.VariableName);
            if (binding.Expression.ExpressionKind == DbExpressionKind.Scan) return Table(binding.Expression) + " AS " + alias;
            var join = binding.Expression as DbJoinExpression;
            if (join == null) return "(" + Select(binding.Expression) + ") AS " + alias;
            bare.Add(binding.VariableName);
            return From(join.Left) + (join.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT JOIN " : " INNER JOIN ")
                + From(join.Right) + " ON " + Sql(join.JoinCondition);
        }

        private string Sql(DbExpression e)
        {
            if (operators.ContainsKey(e.ExpressionKind))
            {
                var binary = (DbBinaryExpression)e;
                return "(" + Sql(binary.Left) + operators[e.ExpressionKind] + Sql(binary.Right) + ")";
            }
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Select(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Cast:
                    return Sql(((DbCastExpression)e).Argument);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Constant:
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "c" + command.Parameters.Count;
                    parameter.Value = ((DbConstantExpression)e).Value;
                    command.Parameters.Add(parameter);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    var variable = property.Instance as DbVariableReferenceExpression;
                    if (variable != null && bare.Contains(variable.VariableName)) return Quote(property.Property.Name);
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)e;
                    // IndexOf(search, text), 1-based and 0 when absent; case-insensitive as SQL Server's collation is.
                    if (function.Function.FullName == "Edm.IndexOf")
                        return "instr(lower(" + Sql(function.Arguments[1]) + "), lower(" + Sql(function.Arguments[0]) + "))";
                    // IndexOf is the only canonical function written out. Any other, such as
                    // ToUpper, Trim or a date part, throws NotSupportedException instead of
                    // becoming SQL as it would with a full provider.
                    throw new NotSupportedException(function.Function.FullName);
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private static string Table(DbExpression scan)
        {
            EntitySetBase set = ((DbScanExpression)scan).Target;
            return Quote(set.Table ?? set.Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
